/*
 * Drives the main menu scene. Start fills the best-score label from GameManager.me.money, looks up
 * the named panel objects, hides the multiplayer panel and starts the promo-picture coroutine on
 * GameManager.me. Touch input is ignored until the go coroutine sets ready a tenth of a second
 * later. After that, On_TouchStart maps the tapped object's name to an action: loading a scene,
 * opening a URL, calling a GameManager.me method, or swapping the solo and multi panels.
 */
using UnityEngine;
using System.Collections;

public class Menu : MonoBehaviour {
	
	public EasyFontTextMesh title;
	GameObject unibill;
	public EasyFontTextMesh Score;
	
		
	GameObject [] bouton;
	private string urlmarket;
	
	private bool ready;

	
	private GameObject join;
	private GameObject info;
	private GameObject create;
	private GameObject multi;
	private GameObject solo;
	
	void Start()
	{
		Score.Text = "Best: "+ GameManager.me.money.ToString();
		
		// Every object tagged "Player" goes into bouton, which menuintro walks.
		bouton = GameObject.FindGameObjectsWithTag("Player");

		
		join = GameObject.Find("join");
		info = GameObject.Find("info");
		create = GameObject.Find("create");
		multi = GameObject.Find("multimenu");
		solo = GameObject.Find("solo");
		
		multi.SetActive(false);
		
		urlmarket = GameManager.me.AutoPromoMarketUrl;
		
		
		
		StartCoroutine(go());
		
		if(GameManager.me.chart)
		{
		}
		
		
		GameObject light = GameObject.Find("light");
		
		
		// Started through GameManager.me's own StartCoroutine, so the coroutine belongs to that
		// object rather than this menu.
		GameManager.me.StartCoroutine("loadDistantPromoPic");
	}
	
	IEnumerator go()
	{
		yield return new WaitForSeconds(0.1f);
		Debug.Log("ok");
		ready = true;
	}
	
	void menuintro()
	{
		for(int i = 0;i<bouton.Length;i++)
		{
			
			GameObject p = bouton[i];
			
			
			// Integer Random.Range excludes its upper bound, so x and y fall in -10..19.
			int x = Random.Range(-10,20);
			int y = Random.Range(-10,20);
			
		}
	}
	
	
	void On_TouchStart(Gesture gesture)
	{
		
		// Names are compared exactly. The "1" test is a separate if, so only the chain from
		// "start" onward is mutually exclusive.
		if (gesture.pickObject != null && ready)
		{
			
			
			if(gesture.pickObject.name == "1")
			{
				
			}
			
			
			if(gesture.pickObject.name == "start")
			{
				// "start" only acts in the "Menu" scene. LoadLevel returns normally, so chart is
				// still set here.
				if(Application.loadedLevelName == "Menu"){
					Application.LoadLevel("CarSelect");
					GameManager.me.chart = true;
				}
				else
				{
					
				}
				
			}
			else if(gesture.pickObject.name =="Match")
			{
				// Hiding the tapped button means it can no longer be picked while CarSelect loads.
				gesture.pickObject.gameObject.SetActive(false);
				title.Text = ("Loading");
				GameManager.me.coupe = 0;
				Application.LoadLevel("CarSelect");
			}
			
			else if(gesture.pickObject.name =="matchfinal")
			{
				GameManager.me.inlevel = 0;
				GameManager.me.coupe = 1;
				
				GameManager.me.seize.Clear();
				GameManager.me.huit.Clear();
				GameManager.me.quatre.Clear();
				GameManager.me.demi.Clear();
				
				
				GameManager.me.list_match = 	GameManager.me.list_matchbase; 
				
				
				Application.LoadLevel("Select");
				
				
				
				
				
			}
			else if(gesture.pickObject.name =="rank")
			{
				Application.LoadLevel("Ranking");
			}
			else if(gesture.pickObject.name =="facebook")
			{
				Application.OpenURL("https://www.facebook.com/pages/ExampleGames/100000000000000");
			}
			else if(gesture.pickObject.name =="twiter")
			{
				Application.OpenURL("https://twitter.com/ExampleGames");
			}
			else if(gesture.pickObject.name =="chart")
			{
				
				GameManager.me.chartshow();
			}
			else if(gesture.pickObject.name =="admob")
			{
				
				GameManager.me.admobshow();
			}
			
			else if(gesture.pickObject.name =="skill")
			{
			
				Application.LoadLevel("Player_Select");
			}
			else if(gesture.pickObject.name =="more")
			{
				
				GameManager.me.ShowAppWall();
			}
			
			else if(gesture.pickObject.name == "promo")
			{
				
				Application.OpenURL(GameManager.me.AutoPromoMarketUrl);
			}
			else if(gesture.pickObject.name == "info")
			{
				EasyFontTextMesh infoText = GameObject.Find("info").GetComponent<EasyFontTextMesh>();
				
				Debug.Log("ready");
				
			}
			else if(gesture.pickObject.name == "blue")
			{
				
				multi.SetActive(true);
				solo.SetActive(false);


			}
			else if(gesture.pickObject.name == "rate")
			{
				Application.OpenURL("http://www.examplegames.example");
		
			}
			
			else if(gesture.pickObject.name == "heyzap")
			{
		
			}
		}
	}
}
