/*
 * Spawns one random prefab from the random array at this object's position, naming the clone after
 * its index.
 */
using UnityEngine;

public class instance_random : MonoBehaviour {

	
	public GameObject [] random;
	
	void Start () {
	
		int index = UnityEngine.Random.Range(0, random.Length);
		
		GameObject spawn = Instantiate(random[index], transform.position, Quaternion.identity) as GameObject;
		
		
		spawn.name = index.ToString();
	}
	
		// Update is called once per frame
	void Update () {
		
	}
}
