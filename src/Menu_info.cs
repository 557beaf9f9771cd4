/*
 * Configures one level button whose object name is its level number n. If GameManager.me.lvl[n] is
 * nonzero, obj is shown with that value as the score; otherwise obj is hidden.
 */
using UnityEngine;

public class Menu_info : MonoBehaviour {
	
	
	public GameObject obj;
	
	public EasyFontTextMesh txt_score;
	
	
	public EasyFontTextMesh txt_level;
	
	public GameObject cadena;
	
	void Start()
	{
		
		txt_score = transform.Find("txt_score").GetComponent<EasyFontTextMesh>();
		
		if(GameManager.me.lvl[int.Parse(gameObject.name)] != 0)
		{
			obj.SetActive(true);
			txt_score.Text = GameManager.me.lvl[int.Parse(gameObject.name)].ToString();
			
			
		}
		else
		{
			obj.SetActive(false);
			txt_score.Text = string.Empty;
		}
		
		transform.Find("txt_level").GetComponent<EasyFontTextMesh>().Text = "Level "+ name;
		
		// Level 1 is always tappable. Any other level unlocks, enabling its collider and hiding
		// cadena, once lvl of the level before it is nonzero.
		if(int.Parse(gameObject.name) != 1)
		{
			if(GameManager.me.lvl[int.Parse(gameObject.name)-1] != 0)
			{
				collider.enabled = true;
				cadena.SetActive(false);
			}
			else
			{
				collider.enabled = false;
				cadena.SetActive(true);
			}
		}
		else
		{
			collider.enabled = true;
			cadena.SetActive(false);
			
		}
		
		
		
	}
	
	
	
	void Update()
	{
		
	}
	
	
	
}
