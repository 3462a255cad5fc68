/*
 * Immediate-mode entry for a level code. OnGUI draws the code field while
 * Menu_Vallavex.downloadlvlactive is set, and Update tests each mouse press against two GUITexture
 * objects found by name: one fetches the typed level and the other goes back to the user level
 * panel.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Text.RegularExpressions;

public class Downloadlvlbtn : MonoBehaviour {
	public string LevelNametext = "LEVEL CODE";
	public GUIStyle username_style;
	//text x position for downloadlvl
	public static float lvlnametext = -2.6f;
	public static Downloadlvlbtn meee;
	// Use this for initialization
	void  Start (){
		LevelNametext = "";  
		meee = this ;

	}

	void downloadslideposs(){
		
	}
	// Update is called once per frame
	void  Update (){
		
		if (Input.GetMouseButtonDown(0))
		{
			clickcontrol(Input.mousePosition);
		}
	}
	void OnGUI()
	{
		if(Menu_Vallavex.downloadlvlactive )
		{
			// The field caps input at 7 characters, and anything other than capitals, digits and
			// spaces is removed, so lowercase letters vanish rather than being upper-cased.
			LevelNametext = GUI.TextField(new Rect(Screen.width/lvlnametext,Screen.height/4.2f , Screen.width/6f , Screen.width/2.3f),LevelNametext, 7 , username_style);
			LevelNametext = Regex.Replace (LevelNametext, "[^A-Z0-9 ]", "");
			username_style.fontSize = Screen.width/50;
		}
	}
	
	void clickcontrol(Vector2 pos){
		
		
		if(GameObject.Find("Downloadlvlbtn").GetComponent<GUITexture>().GetScreenRect().Contains (pos)&& LevelNametext!="")
		{
			LevelParser.mee.getLevelDataAt(LevelNametext,false);
		}
		if(GameObject.Find("Downloadlvlback").GetComponent<GUITexture>().GetScreenRect().Contains (pos))
		{
			Menu_Vallavex.mee.DownloadlvlDown();
			Menu_Vallavex.userlvlUp();;
		}
	}
}
