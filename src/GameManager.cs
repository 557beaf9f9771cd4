using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ChartboostSDK;

/// <summary>
/// The game's data, kept across level loads and reached through GameManager.me.
/// </summary>
public class GameManager : MonoBehaviour {

	public static GameManager me;
	
	// Score per level, indexed by level number 1 to 30.
	public int[] lvl = new int[31];
	// Stars per level, indexed from 0.
	public int[] levelStars = new int[30];
	// Price of each level group.
	public int[] igotlvl;
	public List<Car> car = new List<Car>();
	
	public int money;
	public int inlevel;
	public int incar;
	public int coupe;
	public bool chart;
	public bool multi;
	public bool iamserver;
	
	public string AutoPromoMarketUrl;
	public string AutoPromoPicUrl;
	
	// The cup: its rounds of sixteen, eight, four and two, and its matches.
	public List<int> seize = new List<int>();
	public List<int> huit = new List<int>();
	public List<int> quatre = new List<int>();
	public List<int> demi = new List<int>();
	public List<int> list_match = new List<int>();
	public List<int> list_matchbase = new List<int>();
	
	void Awake()
	{
		me = this;
		DontDestroyOnLoad(gameObject);
	}
	
	public void chartshow()
	{
		Chartboost.showInterstitial();
	}
	
	public void ShowAppWall()
	{
		Chartboost.showMoreApps();
	}
	
	public void admobshow()
	{
		AdMob.showInterstitial();
	}
	
	/// <summary>
	/// Puts the picture at AutoPromoPicUrl on the promo object; on an error promo keeps its own.
	/// </summary>
	IEnumerator loadDistantPromoPic()
	{
		WWW www = new WWW(AutoPromoPicUrl);
		yield return www;
		
		if(www.error == null)
		{
			GameObject.Find("promo").renderer.sharedMaterial.mainTexture = www.texture;
		}
	}
}

[System.Serializable]
public class Car {
	public string name;
	public int speed;
	public int cost;
	public bool igot;
	public int group;
	public Texture texture;
}
