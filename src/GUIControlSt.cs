using UnityEngine;
using System.Collections;

/// <summary>
/// The showroom's car models, one a car: only the model at current is shown. ChangeLOD shows the
/// next one and change the one before, wrapping at the ends.
/// </summary>
public class GUIControlSt : MonoBehaviour {
	
	public GameObject[] cars;
	public int current;
	
	void Start()
	{
		show();
	}
	
	IEnumerator ChangeLOD()
	{
		current = (current + 1) % cars.Length;
		show();
		yield break;
	}
	
	public void change()
	{
		current = (current + cars.Length - 1) % cars.Length;
		show();
	}
	
	void show()
	{
		for(int i = 0; i < cars.Length; i++)
		{
			cars[i].SetActive(i == current);
		}
	}
}
