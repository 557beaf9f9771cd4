/*
 * Runs the car-selection grid. Start takes pagecount as the last index of GameManager.me.car,
 * finds the arrow and Start buttons, and starts wait, which re-enables input after 0.3 s, and
 * wait2, which builds two ten-button grids after 0.01 s. Touches count only while ready is true.
 * An arrow tap clears ready, lets gui change page, copies gui.current into page and relies on wait
 * to restore ready. Buying marks car[page] owned and charges by page index; Start loads the
 * "Level" scene.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween;
using Holoville.HOTween.Core;

public class MenuCreatorCar : MonoBehaviour {

	public GUIControlSt gui;
	public int page;
	
	public int pagecount;

	public GameObject aile;
	public bool ready = true;
	
	private GameObject bt_droite;
	
	private GameObject bt_gauche;
	
	
	public AudioSource  son;
	
	public GameObject buy;
	
	public bool create = true;
	
	private GameManager GameManager;
	
	private GameObject BuyAll;
	private GameObject bt_start;
	
	public GameObject txt;
	
	private EasyFontTextMesh money;
	private EasyFontTextMesh cost;
	private EasyFontTextMesh name;
	private EasyFontTextMesh speed;
	

	private GameObject image;
	

	
	void Start()
	{

		pagecount = GameManager.me.car.Count - 1;
		GameManager = GameManager.me;

		bt_start = GameObject.Find("Start");
		bt_gauche = GameObject.Find(gameObject.name + "/gauche");
		bt_droite = GameObject.Find(gameObject.name + "/droite");

		StartCoroutine(wait());
		StartCoroutine(wait2());
	}
	
	IEnumerator wait2()
	{
		yield return new WaitForSeconds (0.01f);
	
		if(create)
		{

			// With 5 columns, 14 wide and 15 high, the first grid puts buttons 1–5 at x -30, -16,
			// -2, 12, 26 on y 21 and buttons 6–10 at y 6; the second grid starts at x 60 and is
			// numbered 11–20.
			createGridMenu(14, 15, 5, 10, -30, 21, 0);
			createGridMenu(14, 15, 5, 10, 60, 21, 10);
		}
	}

	void LateUpdate()
	{
		if(!ready)
		{
			
			
			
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
			
			// Children are found by the path "<number>/Locked", so the clone must already carry
			// its number as its name.
			GameObject Lock = GameObject.Find(sg + "/Locked");
			
			GameObject Star = GameObject.Find(sg + "/Stars");
			Lock.SetActive(false);
			
			TextLevel.gameObject.SetActive(true);
			
			// levelStars is indexed by g-1, so the two grids need entries 0 through 19. Buttons
			// with zero stars hide their Stars child.
			if(GameManager.levelStars[(int)g-1] > 0)
			{
				
			}
			
			else 
			{
				Star.SetActive(false);
			}
			
			
			GameObject BtBase =  GameObject.Find(sg + "/BtBase");
			// Renaming BtBase to the number makes a touch on it report that number as the picked
			// name.
			BtBase.name = sg;
			TextLevel.text = g.ToString();
			
		}
		
		
	}
	
	
	
	void On_SwipeEnd(Gesture gesture)
	{
		
	}
	
	
	
	void On_TouchStart(Gesture gesture)
	{
		
		if (gesture.pickObject != null && ready)
		{
			Debug.Log("Gesture"+gesture.pickObject);
			
			if(gesture.pickObject.name == "droite")
			{

				ready = false;
				StartCoroutine(wait());
				gui.StartCoroutine("ChangeLOD");
				// StartCoroutine runs ChangeLOD up to its first yield before returning, so page
				// copies gui.current as it stands at that point.
				page = gui.current;

			}
			else if(gesture.pickObject.name == "gauche")
			{
				ready = false;
				StartCoroutine(wait());
				gui.change();
				page = gui.current;
				
			}
			
			else if(gesture.pickObject.name == "BuyAll")
			{
				
				
				
			}
			
			else if(gesture.pickObject.name == "buy")
			{
				if(son != null)
				{
				son.Play();
				}
				
				GameManager.me.car[page].igot = true;
				
				// The price is page times 100000, so page 0 costs nothing and page 2 costs 200000.
				GameManager.me.money -= page*100000;
				

			}
			
			else if(gesture.pickObject.name == "Start")
			{
				if(son != null)
				{
				son.Play();
				}
				txt.SetActive(true);
				Application.LoadLevel("Level");
			}

			else
			{
				Debug.Log("J'ai cliqué on sais pas ou");
				
			}
			
		}
	}

	
	public void unibill()
	{
		if(son != null)
		{
			son.Play();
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
		HOTween.To(select_menu.transform, 0.25f, parms);
		
	}
	
	void readybis()
	{
		Debug.Log("read");
		ready = true;
	}
	
	IEnumerator wait()
	{
		yield return new WaitForSeconds (0.3f);
		ready = true;
	}
	
}
