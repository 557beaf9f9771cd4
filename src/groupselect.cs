/*
 * Selects a car in the CarSelect scene, or a level elsewhere, for the cars whose group matches
 * group. Start caches GameManager.me, finds the money, cost, name, speed and buy labels by object
 * name, textures image0–image3, and starts wait and wait2, which builds two numbered button grids.
 * Swipes and arrow taps move page by one and spin select_menu. While ready is false, LateUpdate
 * refreshes the labels and image from car[page], until the tween's readybis sets ready again. Buy
 * and Start branch on the loaded scene name; any other tapped object is read as a level number and
 * loads parking2.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween;
using Holoville.HOTween.Core;

public class groupselect : MonoBehaviour {

	
	public int page;
	
	public int pagecount;
	public int group;
	public bool ready = true;
	
	private GameObject bt_droite;
	
	private GameObject bt_gauche;
	


	
	
	public bool create = true;
	
	private GameManager GameManager;
	
	private GameObject BuyAll;
	private GameObject bt_start;
	
	private EasyFontTextMesh money;
	private EasyFontTextMesh cost;
	private EasyFontTextMesh buy;
	private EasyFontTextMesh name;
	private EasyFontTextMesh speed;
	

	private GameObject image;

	
	void Start()
	{

		// page indexes GameManager.me.car, so pagecount is its last index; a list of 4 cars gives
		// pages 0..3.
		pagecount = GameManager.me.car.Count - 1;
		GameManager = GameManager.me;
		bt_start = GameObject.Find("Start");
		bt_gauche = GameObject.Find(gameObject.name + "/gauche");
		bt_droite = GameObject.Find(gameObject.name + "/droite");
		buy = GameObject.Find("buy").GetComponent<EasyFontTextMesh>();
		
		
		BuyAll = GameObject.Find("BuyAll");
		money = GameObject.Find("money").GetComponent<EasyFontTextMesh>();
		cost = GameObject.Find("cost").GetComponent<EasyFontTextMesh>();
		name = GameObject.Find("name").GetComponent<EasyFontTextMesh>();
		speed = GameObject.Find("speed").GetComponent<EasyFontTextMesh>();

		for(int yt = 0; yt<4; yt++)
		{
			for(int jk = 0; jk<GameManager.me.car.Count; jk++)
			{
				if(GameManager.me.car[jk].group == group)
				{
				
					// Each slot is rewritten for every matching car, so the last car of this group
					// in list order wins. Changing sharedMaterial affects every renderer using
					// that material.
					image = GameObject.Find("image"+yt);
		
					image.renderer.sharedMaterial.mainTexture = GameManager.me.car[jk].texture;
				}
			}
		}
		
		StartCoroutine(wait());
		StartCoroutine(wait2());
	}
	
	IEnumerator wait2()
	{
		yield return new WaitForSeconds (0.01f);
	
		if(create)
		{

			createGridMenu(14, 15, 5, 10, -30, 21, 0);
			createGridMenu(14, 15, 5, 10, 60, 21, 10);
		}
	}

	void LateUpdate()
	{
		// The labels update only while ready is false, which lasts from a page change until
		// readybis runs at the end of the 0.25 s spin.
		if(!ready)
		{
			money.Text = GameManager.me.money + "$";
			name.Text = string.Empty + GameManager.me.car[page].name;
			speed.Text = "Speed :"+GameManager.me.car[page].speed;
			cost.Text = "Cost :"+GameManager.me.car[page].cost;
			image.renderer.sharedMaterial.mainTexture = GameManager.me.car[page].texture;
			
		}
		
		
		if(page == 0)
		{
			bt_gauche.SetActive(false);	
		}
		else
		{
			bt_gauche.SetActive(true);
			
		}
		
		if(page == pagecount)
		{
			bt_droite.SetActive(false);
		}
		else
		{
			bt_droite.SetActive(true);
			
		}
	}


	

	void createGridMenu(float largeurBT, float hauteurBT, float nbCol, float nbBt, float bx, float by, float page)
	{
		int k = (int)nbCol;
		
		for (int i = 0; i < nbBt; i++)  
		{		
			float x = (bx+largeurBT * (i % k));
			
			float y = (by-hauteurBT * Mathf.RoundToInt(i / k));
			
			GameObject BoutonMenu = Instantiate(Resources.Load("BtContainer"), new Vector3(x, y, 0), Quaternion.identity) as GameObject;
			
			
			float g = (i + 1+page);
			string sg = g.ToString();
			BoutonMenu.name = sg;
			
			TextMesh[] texts = BoutonMenu.GetComponentsInChildren<TextMesh>();
			TextMesh TextLevel = null;
			
			foreach (TextMesh tt in texts) {
				if (tt.gameObject.name.Contains("A_LevelText"))
				{
					TextLevel = tt;
				}
			}
			
			GameObject Lock = GameObject.Find(sg + "/Locked");
			
			GameObject Star = GameObject.Find(sg + "/Stars");
			Lock.SetActive(false);
			
			TextLevel.gameObject.SetActive(true);
			
			if(GameManager.levelStars[(int)g-1] > 0)
			{
				
			}
			
			else 
			{
				Star.SetActive(false);
			}
			
			
			GameObject BtBase =  GameObject.Find(sg + "/BtBase");
			BtBase.name = sg;
			TextLevel.text = g.ToString();
			
		}
		
		
	}
	
	
	
	void On_SwipeEnd(Gesture gesture)
	{
		
		if(ready)
		{
			
			Debug.Log(string.Empty+gesture.swipe);
			
			if(gesture.swipe.ToString()=="Left")
			{
				
				if(page != pagecount)
				{

					page++;
					
					ready = false;
					hot();
				}
			}
			else if(gesture.swipe.ToString()=="Right")
			{
					if(page != 0)
					{
		
						page--;
						
						ready = false;
						hot();
					}
			}
		}
	}
	
	
	
	void On_TouchStart(Gesture gesture)
	{
		
		if (gesture.pickObject != null && ready)
		{
			Debug.Log("Gesture"+gesture.pickObject);
			
			if(gesture.pickObject.name == "droite")
			{
				
				
				// No bounds check here; LateUpdate hides the tapped arrow at page 0 and at
				// pagecount, so it cannot be picked past the ends.
				page++;
				
				ready = false;
				hot();
			}
			else if(gesture.pickObject.name == "gauche")
			{
				
				
				page--;
				
				ready = false;
				hot();
				
			}
			
			else if(gesture.pickObject.name == "BuyAll")
			{

				Debug.Log("J'achete Tous ce qui bouge");
				// Marks every car owned without changing money.
				for(int i = 0;i<GameManager.me.car.Count;i++)
				{
					GameManager.me.car[i].igot = true;
				}
			}
			
			else if(gesture.pickObject.name == "buy")
			{
				
				
				// In CarSelect the car at page becomes owned and its cost is subtracted, so money
				// 12000 and cost 5000 leave 7000. In other scenes only igotlvl[page] is
				// subtracted.
				if(Application.loadedLevelName == "CarSelect")
				{
					GameManager.me.car[page].igot = true;
					GameManager.me.money -= GameManager.me.car[page].cost;
				}
				else
				{
					GameManager.me.money -= GameManager.igotlvl[page];

				}

			}
			
			else if(gesture.pickObject.name == "Start")
			{
				if(Application.loadedLevelName == "CarSelect")
				{
					
					GameManager.me.incar = page;
					// Only a multiplayer server goes to LevelSelect; otherwise this object moves
					// to x -5000 and "level" loads.
					if(GameManager.me.iamserver && GameManager.me.multi)
					{
						Application.LoadLevel("LevelSelect");
					}
					else
					{
						gameObject.transform.position = new Vector3(-5000, 0, 0);
						Application.LoadLevel("level");
					}
				}else
				{ 
					if(!GameManager.multi)
					{
						// page is 0-based and inlevel 1-based, like the level buttons' names.
						GameManager.inlevel = page + 1;
						Application.LoadLevel("parking2");
					}
				}
				
			}
			else
			{
				// int.Parse throws FormatException if the tapped name is not a number. LoadLevel
				// returns to this method, so the cleanup below still runs.
				GameManager.inlevel = int.Parse(gesture.pickObject.name);
				Application.LoadLevel("parking2");
				
				CancelInvoke("up");
				
				gameObject.transform.position = new Vector3(-5000, 0, 0);
				
				Destroy(bt_droite);
				Destroy(bt_gauche);
				Destroy(bt_start);
				
				
				Destroy(money.gameObject);
				Destroy(buy.gameObject);
				Destroy(cost.gameObject);
			}
			
		}
	}

	
	
	void hot()
	{
		GameObject select_menu =  GameObject.Find("select_menu");
		TweenParms parms = new TweenParms();
		// Relative 360-degree turn of select_menu over 0.25 s. Its OnComplete callback, readybis,
		// re-enables input and ends the LateUpdate refresh.
		parms.Prop("rotation", new Vector3(0, 360, 0), true); 
		parms.Ease(EaseType.EaseOutQuart);
		// Delegates are called regardless of the fact that the tween is of Sequence type or not
		parms.OnComplete(readybis);
		HOTween.To(select_menu.transform, 0.25f, parms);
		
	}
	
	void readybis()
	{
		Debug.Log("read");
		ready = true;
	}
	
	IEnumerator wait()
	{
		// Started in Start, so ready is forced true one second after the scene opens.
		yield return new WaitForSeconds (1.0f);
		ready = true;
	}
	
	
}
