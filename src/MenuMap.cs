/*
 * Shows a paged level map. Start hides the left arrow, has wait2 build three ten-button grids
 * under Map, and sets ready after 0.4 s. A swipe or arrow tap changes page by one and slides this
 * object 10 units along x with a bounce tween; swipes also spin select_menu. Ready stays false
 * until a tween or the wait coroutine restores it. LateUpdate shows or hides the arrows from page
 * each frame, and tapping any other object loads the level whose number is its name.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween;
using Holoville.HOTween.Core;
public class MenuMap : MonoBehaviour {
	
	
	
	public int page;
	
	public int pagecount;
	public GameObject bt_droite;
	
	public GameObject bt_gauche;
	
	public AudioSource  son;
	
	public bool ready = true;
	
	
	
	
	private GameObject BuyAll;
	private GameObject bt_start;
	
	public EasyFontTextMesh txt;
	
	private GameObject image;
	
	public float largeurBT;
	public float hauteurBT;
	public float nbCol;
	public float nbBt;
	public float bx;
	public float by;
	public GameObject bouton;
	public GameObject Map;
	
	public bool create = true;
	public bool ihave_select;
	IEnumerator Start()
	{

		
		bt_gauche.SetActive(false);
		
				
		StartCoroutine("wait2");
		
		yield return new WaitForSeconds (0.4f);
		
		ready = true;
		
	}
	
	
	
	IEnumerator wait2()
	{
		yield return new WaitForSeconds (0.01f);
		
		
		if(create)
		{
			
			// Grid origins are 10 units apart (-4, 6, 16), matching the 10-unit move per page.
			// Buttons within a grid sit 2 apart at y 1 and -0.5 and are named 1–10, 11–20 and
			// 21–30.
			createGridMenu(2, 1.5f, 5, 10, -4, 1, 0);
			createGridMenu(2, 1.5f, 5, 10, 6, 1, 10);
			createGridMenu(2, 1.5f, 5, 10, 16, 1, 20);
		}
	}
	
	
	void LateUpdate()
	{
		
		
		if(page != 0)
		{
			bt_gauche.SetActive(true);	
		}
		else
		{
			bt_gauche.SetActive(false);
			
		}
		
		// pagecount is only read in this class, so it holds whatever value this public field was
		// given elsewhere.
		if(pagecount <= page)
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
			
			
			GameObject BoutonMenu = Instantiate(bouton,new Vector3(x,y,0), Quaternion.identity) as GameObject;
			
			
			float g = (i + 1+page);
			string sg = g.ToString();
			BoutonMenu.name = sg;
			BoutonMenu.transform.parent = Map.transform;
			
			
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
					// hot and hot_cam both finish with readybis. The 1 s camera move ends before
					// the 1.5 s spin, so input returns after about 1 s.
					hot();
					hot_cam(10);
				}
			}
			else if(gesture.swipe.ToString()=="Right")
			{
				if(page != 0)
				{
					
					page--;
					
					ready = false;
					hot();
					hot_cam_gauche(10);
				}
			}
		}
	}
	
	
	
	void On_TouchStart(Gesture gesture)
	{
		
		if (gesture.pickObject != null && ready)
		{
			
			if(gesture.pickObject.name == "droite")
			{
				hot_cam(10);
				StartCoroutine("wait");
				
				// Arrow taps change page without a bounds check; LateUpdate hides the matching
				// arrow once page reaches 0 or pagecount.
				page++;
				
			}
			else if(gesture.pickObject.name == "gauche")
			{
				hot_cam_gauche(10);
				StartCoroutine("wait");
				
				page--;
				
			}
			else
			{
				
				
				
				
				Map.SetActive(false);
				
				txt.Text = ("Loading");
				
				// int.Parse throws FormatException for a non-numeric name. Tapping "12" sets
				// inlevel 12 and loads scene "Level12".
				GameManager.me.inlevel = int.Parse(gesture.pickObject.name);
				
				Application.LoadLevel("Level"+gesture.pickObject.name);
				
				
				
				
			}
			
			
		}
	}
	
	
	
	void hot()
	{
		
		
		GameObject select_menu =  GameObject.Find("select_menu");
		TweenParms parms = new TweenParms();
		parms.Prop("rotation", new Vector3(0, 360, 0), true); 
		parms.Ease(EaseType.EaseOutQuart);
		// Delegates are called regardless of the fact that the tween is of Sequence type or not
		parms.OnComplete(readybis);
		HOTween.To(select_menu.transform, 1.5f, parms);
		
		
	}
	
	void hot_cam(float plus)
	{
		
		
		
		TweenParms parms = new TweenParms();
		// The target is absolute (relative flag false) but computed from the current x, so each
		// call moves plus units from where the object is now.
		parms.Prop("position", new Vector3(this.transform.position.x + plus,0,-10), false); 
		parms.Ease(EaseType.EaseInOutBounce);
		// Delegates are called regardless of the fact that the tween is of Sequence type or not
		parms.OnComplete(readybis);
		HOTween.To(this.transform, 1f, parms);
		
		
	}
	
	void hot_cam_gauche(float plus)
	{
		Debug.Log("read");
		
		
		TweenParms parms = new TweenParms();
		parms.Prop("position", new Vector3(this.transform.position.x - plus,0,-10), false); 
		parms.Ease(EaseType.EaseInOutBounce);
		// Delegates are called regardless of the fact that the tween is of Sequence type or not
		parms.OnComplete(readybis);
		HOTween.To(this.transform, 1f, parms);
		
		
	}
	
	void readybis()
	{
		Debug.Log("read");
		ready = true;
	}
	
	IEnumerator wait()
	{
		ready = false;
		yield return new WaitForSeconds (1.0f);
		ready = true;
	}
	
}
