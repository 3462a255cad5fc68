/*
 * Runs the level-complete screen. Start scales the child GUITexture buttons, slides panels in with
 * iTween, works out the time bonus and total score, and adds half the total to the cash saved in
 * PlayerPrefs. Score rows are LTRect areas that begin off screen and are moved in by LeanTween,
 * while OnGUI draws into whatever rect each one currently holds. Presses are ignored until Now
 * runs three seconds after Start; Update then hands each press to clickcontrol, which loads the
 * menu or reloads the scene. Daily mode swaps the score rows for bonus and time images and shows
 * the remaining time.
 */
using UnityEngine;
using System;

public class Level_User : MonoBehaviour {

	/// <summary>
	/// Stays false until Now fires three seconds after Start, so presses during the entrance
	/// animation are not handled.
	/// </summary>
	private bool nowclick;
	private Font Textfont;
	private float timebonus;
	private float cashtoassign;

	public static GameObject publishpopup;
	public static GUIText publishtext;

	private LTRect FbGui;
	private LTRect LevelboxGui;
	private LTRect LevelscoreGui;
	private LTRect FlipscoreGui;
	private LTRect TimebonusGui;
	private LTRect TotalscoreGui;
	private LTRect DailychallengeGui,TimeGui;
    public static bool Isdailychallenge=true;

	private GameObject publishpopUp;
	private GameObject succespopup;
	private GameObject Confirmpopup;

	private float w, h;
    public static string EmailString = string.Empty;

	private Texture2D Quit;
	private Texture2D Publish, NewlevelscoreGui, Editlevel;

	/// <summary>
	/// count is static, so it keeps its value across scene loads; it stops the one-time button
	/// scaling from repeating until a button press resets it to 0.
	/// </summary>
	public static int i, count;
	public static float Finalminutes, Finalseconds;
	private float Minutes, Seconds;
	private bool TermsAccepted = false;

	//----published popup-------//
	GameObject publishBtn;
	GameObject pclosingBtn;
	GameObject destination;
	bool savedtoServer;
	bool publishit;
	void Start () {
		print ("Dailymode" + Menu.Isdialymode);
		Time.timeScale = 1;
		Textfont = Resources.Load ("calibrib") as Font;
		//----- Calculate Gui btns login screen addapting-->>------
		if (count == 0 && !Menu.Isdialymode) {
			// Runs only while count is 0 outside daily mode, so this rescale and the time snapshot
			// below happen once per visit to the menu; daily mode rescales on every Start.
			foreach (Transform child in transform) {
				// Each child's pixel size is measured against a 1280x720 reference, and its inset
				// is then rebuilt from Screen.width divided by the values that call leaves in
				// Guitexscale.
				Guitexscale.buttoncalculations (child.GetComponent<GUITexture> ().pixelInset.width, child.GetComponent<GUITexture> ().pixelInset.height, 1280, 720);
				child.GetComponent<GUITexture> ().pixelInset = new Rect (0, 0, Screen.width / Guitexscale.ydashval, Screen.width / Guitexscale.zval);
			}   
			count++;
			//----Mins seconds---------
			Minutes = Mathf.Abs (Leveltarget.roundedRestSeconds / 60);
			Seconds = Mathf.Abs (Leveltarget.roundedRestSeconds % 60);

			Finalminutes = Minutes;
			Finalseconds = Seconds;
		}

		if (Menu.Isdialymode) {
			foreach (Transform child in transform) {
				Guitexscale.buttoncalculations (child.GetComponent<GUITexture> ().pixelInset.width, child.GetComponent<GUITexture> ().pixelInset.height, 1280, 720);
				child.GetComponent<GUITexture> ().pixelInset = new Rect (0, 0, Screen.width / Guitexscale.ydashval, Screen.width / Guitexscale.zval);
			}  
		}
		w = Screen.width;
		h = Screen.height;

		GetComponent<AudioSource> ().Play ();
		Time.timeScale = 1;
		nowclick = false;

		iTween.FadeTo (GameObject.Find ("Bg"), iTween.Hash ("alpha", .3, "time", 1, "delay", .3, "easetype", iTween.EaseType.easeOutExpo));
		iTween.FadeTo (GameObject.Find ("Box"), iTween.Hash ("alpha", .5, "time", 1, "delay", .3, "easetype", iTween.EaseType.easeOutExpo));
		// Panels slide in at staggered delays between 1.25 and 2.5 seconds after the background
		// and box start fading.
		iTween.MoveTo (GameObject.Find ("Moregames"), iTween.Hash ("y", 0, "time", 1, "delay", 1.75, "easetype", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (GameObject.Find ("Fb"), iTween.Hash ("x", 0.17, "time", 1, "delay", 1.5, "easetype", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (GameObject.Find ("Next"), iTween.Hash ("y", 0, "time", 1, "delay", 2, "easetype", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (GameObject.Find ("Coins"), iTween.Hash ("y", 0.86, "time", 1, "delay", 1.25, "easetype", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (GameObject.Find ("Footerup"), iTween.Hash ("y", 0.86, "time", 1, "delay", 1.25, "easetype", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (GameObject.Find ("Home"), iTween.Hash ("y", 0.86, "time", 1, "delay", 1.25, "easetype", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (GameObject.Find ("Title"), iTween.Hash ("y", 0.86, "time", 1, "delay", 1.25, "easetype", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (GameObject.Find ("Cash"), iTween.Hash ("y", 0.92, "time", 1, "delay", 2.25, "easetype", iTween.EaseType.easeOutExpo));

		// Font sizes scale with screen width by integer division, e.g. 1280 / 35 = 36.
		GameObject.Find ("Scorelevel").GetComponent<GUIText> ().fontSize = Screen.width / 35;
		GameObject.Find ("Totallevelscore").GetComponent<GUIText> ().fontSize = Screen.width / 35;
		GameObject.Find ("Timebonus").GetComponent<GUIText> ().fontSize = Screen.width / 35;
		GameObject.Find ("Flipsscore").GetComponent<GUIText> ().fontSize = Screen.width / 35;
		GameObject.Find ("Cash").GetComponent<GUIText> ().fontSize = Screen.width / 35;

        print(Mathf.Abs(Leveltarget.roundedRestSeconds/60) + "  aaaaaaaaaa >>  " + Mathf.Abs(Leveltarget.roundedRestSeconds % 60));

		//----To calculate the time-----//
	   
			switch (Menu.lvldistance) {
			   
			// Case 1 gives 3000 only when the time is under one minute and its seconds part is
			// under 40, so 35 seconds earns 3000 and 45 earns 1000.
			case 1:
				if (Mathf.Abs (Leveltarget.roundedRestSeconds / 60) < 1 && Mathf.Abs (Leveltarget.roundedRestSeconds % 60) < 40) {
					GameObject.Find ("Timebonus").GetComponent<GUIText> ().text = "3000";
					timebonus = 3000;
				} else {
					GameObject.Find ("Timebonus").GetComponent<GUIText> ().text = "1000";
					timebonus = 1000;
				}
				break;
			// Case 2 compares total seconds with 110 and case 3 with 234, so 100 seconds earns
			// 3000 in both.
			case 2:
				if (Mathf.Abs (Leveltarget.roundedRestSeconds) < 1 * 60 + 50) {
					GameObject.Find ("Timebonus").GetComponent<GUIText> ().text = "3000";
					timebonus = 3000;
				} else {
					GameObject.Find ("Timebonus").GetComponent<GUIText> ().text = "1000";
					timebonus = 1000;
				}
				break;
			case 3:
				if (Mathf.Abs (Leveltarget.roundedRestSeconds) < 3 * 60 + 54) {
					GameObject.Find ("Timebonus").GetComponent<GUIText> ().text = "3000";
					timebonus = 3000;
				} else {
					GameObject.Find ("Timebonus").GetComponent<GUIText> ().text = "1000";
					timebonus = 1000;
				}
				break;
		}
		// The stored total is 1500 + flips * 10 + the bonus read back from the label text, e.g.
		// score 12 with bonus 3000 gives 4620. For an lvldistance other than 1 to 3 no case runs,
		// so timebonus keeps its previous value and this parse reads whatever text the Timebonus
		// object already holds.
		GameObject.Find ("Totallevelscore").GetComponent<GUIText> ().text = (1500 + Motorcycle_Controller.score * 10 + int.Parse (GameObject.Find ("Timebonus").GetComponent<GUIText> ().text)).ToString ();
		// Half the total is added by integer division, so a total of 4620 adds 2310 to the saved
		// Earnedcash before the Cash label shows the new sum.
		cashtoassign = PlayerPrefs.GetInt (gameEnum.Earnedcash) + int.Parse (GameObject.Find ("Totallevelscore").GetComponent<GUIText> ().text) / 2;
		PlayerPrefs.SetInt (gameEnum.Earnedcash, int.Parse (cashtoassign.ToString ()));
		GameObject.Find ("Cash").GetComponent<GUIText> ().text = PlayerPrefs.GetInt (gameEnum.Earnedcash).ToString ();

		print ("scr" + Screen.height / 5);
		triggercheck.savepos = Vector3.zero;
		Leveltarget.isreset = true;
		Invoke ("Now", 3);

		//--------GuiNew--------

		FbGui = new LTRect (-1.5f * w, w / 2.5f, (w / 7), (w / 6));
		// Each rect starts off screen, FbGui 1.5 widths to the left and the others 1.5 widths to
		// the right, and LeanTween slides it to its target; with w = 1280, LevelscoreGui moves
		// from x = 1920 to about 366 over 3 seconds.
		LevelboxGui = new LTRect (1.5f * w, w / 8, (w / 3), (w / 2.75f));
		LevelscoreGui = new LTRect (1.5f * w, w / 5.65f, (w / 3), (w / 2.75f));
		FlipscoreGui = new LTRect (1.5f * w, w / 4.3f, (w / 3), (w / 2.75f));
		TimebonusGui = new LTRect (1.5f * w, w / 3.5f, (w / 3), (w / 2.75f));
		TotalscoreGui = new LTRect (1.5f * w, w / 2.9f, (w / 3), (w / 2.75f));
       

        // In daily mode TotalscoreGui is moved under the bonus and time images so it can show the
        // time; otherwise it joins the score rows that slide in.
        if (Menu.Isdialymode) {
			iTween.FadeTo (GameObject.Find ("DailyChallenge"), iTween.Hash ("alpha", .2, "time", .2, "delay", .5, "easetype", iTween.EaseType.easeInExpo));
			iTween.FadeTo (GameObject.Find ("Congrats"), iTween.Hash ("alpha", .5f, "time", 1, "delay", 1.25, "easetype", iTween.EaseType.easeOutExpo));
			DailychallengeGui = new LTRect (1.5f * w, w / 3.5f, (w / 6), (w / 6));
            LeanTween.move(DailychallengeGui, new Vector2(w * 0.25f, w / 3.5f), 1.5f, new object[] { "ease", LeanTweenType.easeOutQuad });
            TimeGui = new LTRect(1.5f * w, w / 3.5f, (w / 6), (w / 6));
            LeanTween.move(TimeGui, new Vector2(w * 0.55f, w / 3.5f), 1.5f, new object[] { "ease", LeanTweenType.easeOutQuad });
            LeanTween.move(TotalscoreGui,new Vector2(w/1.6f,w/2.355f), 1.5f, new object[] { "ease", LeanTweenType.easeOutQuad });
        } else {
            iTween.FadeTo(GameObject.Find("DailyChallenge"), iTween.Hash("alpha", 0, "time", 1, "delay", 1.25, "easetype", iTween.EaseType.easeOutExpo));
            iTween.FadeTo(GameObject.Find("Congrats"), iTween.Hash("alpha", 0, "time", 1, "delay", 1.25, "easetype", iTween.EaseType.easeOutExpo));
            iTween.MoveTo(GameObject.Find("Replay"), iTween.Hash("y", 0, "time", .5f, "delay", 2.5, "easetype", iTween.EaseType.easeOutExpo));
            LeanTween.move(LevelscoreGui, new Vector2(w / 3.5f, w / 5.65f), 3f, new object[] { "ease", LeanTweenType.easeOutQuad });
            LeanTween.move(FlipscoreGui, new Vector2(w / 3.5f, w / 4.3f), 3f, new object[] { "ease", LeanTweenType.easeOutQuad });
            LeanTween.move(TimebonusGui, new Vector2(w / 3.5f, w / 3.5f), 3f, new object[] { "ease", LeanTweenType.easeOutQuad });
            LeanTween.move(TotalscoreGui, new Vector2(w / 3.5f, w / 2.9f), 3f, new object[] { "ease", LeanTweenType.easeOutQuad });
            LeanTween.move(FbGui, new Vector2(0.18f * w, w / 2.5f), 3f, new object[] { "ease", LeanTweenType.easeOutQuad });
            LeanTween.move(LevelboxGui, new Vector2(w / 11, w / 8), 3f, new object[] { "ease", LeanTweenType.easeOutQuad });
		}
		Invoke ("adddelay", 3);
    }


	void adddelay () {
		
	}

	void Now () {
		nowclick = true;
	}

	void Update () {
		if (Input.GetMouseButtonDown (0) && nowclick) {
			clickcontrol (Input.mousePosition);
		}
	}            

	void clickcontrol (Vector2 pos) {
		// Each button's screen rect is tested separately against the press; leaving through Next,
		// Home or Replay resets count to 0 so the next level-complete screen rescales its buttons.
		if (GameObject.Find ("Next").GetComponent<GUITexture> ().GetScreenRect ().Contains (pos)) {
			Menu.islevelcomplete = true;
			Application.LoadLevel ("Menu");
			count = 0;
		}
		if (GameObject.Find ("Home").GetComponent<GUITexture> ().GetScreenRect ().Contains (pos)) {
			Application.LoadLevel ("Menu");
			count = 0;
		}
		if (GameObject.Find ("Replay").GetComponent<GUITexture> ().GetScreenRect ().Contains (pos)) {
			Application.LoadLevel (Application.loadedLevelName);
			count = 0;
		}
		if (GameObject.Find ("Fb").GetComponent<GUITexture> ().GetScreenRect ().Contains (pos)) {
		}
	}

	void OnGUI () {

		// The style is rebuilt on every OnGUI call, and its font size follows the same width / 35
		// rule as the GUIText labels.
		GUIStyle style = new GUIStyle ();
		style.padding = new RectOffset (0, 0, 0, 0);

		style.font = Textfont;
		style.fontSize = Screen.width / 35;
		style.normal.textColor = Color.white;

        
		if (!Menu.Isdialymode) {//---Level Box
			// Drawing into the LTRect rects each frame makes the level box and score rows follow
			// their LeanTween motion.
			GUI.DrawTexture (LevelboxGui.rect, GameObject.Find ("LevelscoreGui").GetComponent<GUITexture> ().texture, ScaleMode.StretchToFill);

			if (GUI.Button (FbGui.rect, GameObject.Find ("Fb").GetComponent<GUITexture> ().texture, style)) {


			}
			GUI.Label (LevelscoreGui.rect, "1500", style);
			GUI.Label (FlipscoreGui.rect, (Motorcycle_Controller.score * 10).ToString (), style);

			GUI.Label (TimebonusGui.rect, timebonus.ToString (), style);

			// The displayed total adds Leveltarget.Scoretoassign instead of the fixed 1500 used
			// for the stored total, plus flips * 10 and the bonus.
			GUI.Label (TotalscoreGui.rect, ((Leveltarget.Scoretoassign + Motorcycle_Controller.score * 10 + timebonus)).ToString (), style);
		}
		if (Menu.Isdialymode) {

			GUI.DrawTexture (DailychallengeGui.rect, GameObject.Find ("Bonus").GetComponent<GUITexture> ().texture as Texture2D, ScaleMode.StretchToFill);
			GUI.DrawTexture (TimeGui.rect, GameObject.Find ("Time").GetComponent<GUITexture> ().texture as Texture2D, ScaleMode.StretchToFill);
			// In daily mode this row shows the remaining time as minutes : seconds taken from
			// roundedRestSeconds.
			GUI.Label (TotalscoreGui.rect, (Mathf.Abs (Leveltarget.roundedRestSeconds / 60) + " : " + Mathf.Abs (Leveltarget.roundedRestSeconds % 60)).ToString (), style);

		}
	}

	
}
