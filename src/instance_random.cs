using UnityEngine;

public class instance_random : MonoBehaviour {

	
	public GameObject [] random;
	
	void Start () {
	
		// The int overload excludes the maximum, giving 0 to Length - 1. An empty array has
		// nothing to pick.
		int urh = UnityEngine.Random.Range(0, random.Length);
		
		GameObject tt = Instantiate(random[urh], transform.position, Quaternion.identity) as GameObject;
		
		
		tt.name = urh.ToString();
	}
	
		// Update is called once per frame
	void Update () {
		
	}
}
