/*
 * Applies a lighting preset at start: one index, either inlevel minus one or random within
 * collight, picks the light, fog and ambient colours from matching arrays.
 */
using UnityEngine;

public class ambiance : MonoBehaviour {

	public Color[] collight;
	public Color[] colambiance;
	public Color[] colfog;
	public Material[] mat;
	public Material[] sky;
	public Light light;
	
	public bool random;
	
	void Start () {

		int index = GameManager.me.inlevel-1;
		
		if(random)
		{
			index = Random.Range(0, collight.Length);
		}
		
		light.color = collight[index];
		RenderSettings.fogColor = colfog[index];
		RenderSettings.ambientLight = colambiance[index];

}

		// Update is called once per frame
	void Update () {
	
	}
}
