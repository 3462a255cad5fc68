/*
 * Loads, saves and publishes user-made levels, and also runs a countdown timer and an app-version
 * check that can bring up an update popup. A level is kept as XML: a `levels` root whose `skyno`
 * attribute holds the skybox and end distance, with one `el` element per placed object. Loading
 * parses the XML, stores the `el` nodes in a static list and switches scenes. `OnLevelWasLoaded`
 * then creates the objects. Saving serialises `MainView.allobjs` into the same format. The result
 * goes either to PlayerPrefs or to `LevelsServer`, and a server result is acted on in the next
 * `Update` through the `Uploaddone`/`UploadError` flags.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.IO;
using System.Xml;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;

public class LevelParser : MonoBehaviour  {

	/// <summary>
	/// Countdown state: `sec` runs down each frame, `min` and `hou` are decremented by `Update`,
	/// and `timedis` is the "h:m:s" text written to `displaytimer`.
	/// </summary>
	string timedis;
	float sec;
    int min, hou;
	public static GUIText displaytimer;
	/// <summary>
	/// Gates the countdown in `Update`, and is recomputed at the end of every `Update` from whether
	/// `sec` is still above zero.
	/// </summary>
	public static bool startime = false; 
	
	/// <summary>
	/// Set in `Start` and kept alive across scene loads by `DontDestroyOnLoad`.
	/// </summary>
	public static LevelParser mee ;
	/// <summary>
	/// Static because the static `loadMyObjectsAfterSceneLoad` reads it after the scene change to
	/// record which level code was played.
	/// </summary>
	static   string levelpath = "";
	public GUIStyle spublishStyle;
	public static bool dialychallenge;
	public GameObject loadingscreen;
	public GUITexture  preloaderScreen;
	public GUITexture updateBtn,UpdatePopup,CloseBtn;
	public GUITexture publishpopup,publishpopupokbtn;
	public Material [] skybox;
	/// <summary>
	/// Holds the `el` nodes between parsing and the scene load, because the objects can only be
	/// created once the target scene exists.
	/// </summary>
	static XmlNodeList allnodes;
	byte[] bytes;

	/// <summary>
	/// Starts the timer at 0:0:0, so the first `Update` drives `sec` below zero and turns
	/// `startime` off until a daily challenge resets it. Also makes sure both PlayerPrefs level
	/// lists exist.
	/// </summary>
	void Start () {
		loadingscreen.gameObject.SetActive(false);
		DontDestroyOnLoad(this.gameObject);
		DontDestroyOnLoad(this);
		mee=this;
		startime = true;
		sec=0;
		min = 0;
		hou = 0;
		displaytimer = GameObject.Find("CountDowntimer").GetComponent<GUIText>();
		displaytimer.fontSize = Screen.width / 60;
		if(!PlayerPrefs.HasKey("ulevelss")){
			PlayerPrefs.SetString ("ulevelss",string.Empty);
		}
		if(!PlayerPrefs.HasKey("createulevels"))
		  {
			PlayerPrefs.SetString ("createulevels",string.Empty);
			
		}
		print("facebook Inteddd..");
			StartCoroutine("getCurrentVerion");
	}
	/// <summary>
	/// `id` is a PlayerPrefs key when `local` is true and a server level code otherwise. Objects
	/// from the previous level are destroyed first, so `MainView.allobjs` only lists the new
	/// level's objects.
	/// </summary>
	public void getLevelDataAt(string id,bool local){
		if(Application.internetReachability == NetworkReachability.NotReachable) {
			print("no internet connection Error..");
			loadingscreen.gameObject.SetActive(false);
			
		}
		print("InterNet..?"+Application.internetReachability);
		// Always removes index 0 until the list is empty, so every stored object is destroyed
		// exactly once.
		while(MainView.allobjs.Count>0){
			GameObject.Destroy(MainView.allobjs[0]);
			MainView.allobjs.RemoveAt(0);
		}
		levelpath = id;
		if(local){
            Debug.Log("started loading Locallll level xml..."+levelpath+" data="+PlayerPrefs.GetString(levelpath));
			XmlDocument xmlDoc = new XmlDocument();
			// With no resolver, the parser does not fetch external DTDs or entities named in the
			// level text.
			xmlDoc.XmlResolver = null;
			xmlDoc.LoadXml(PlayerPrefs.GetString(levelpath));
			parseLevelXMAndLCreateObjs(xmlDoc);
		}else{
			ShowLoading();
			Debug.Log("started loading Serverrrrr level xml....w8");
			readDataOneLevelready();
		}
	}
	void ShowLoading(){
		loadingscreen.gameObject.SetActive(true);
	}
	void HideLoading(){
		loadingscreen.gameObject.SetActive(false);
	}
	/// <summary>
	/// Fetches the level text for `levelpath` and hides the loading screen before checking it. A
	/// null download stops here, with no scene change and no play count.
	/// </summary>
	public  void readDataOneLevelready(){
		string xml = LevelsServer.Download(levelpath);
		HideLoading();
		if(xml == null){
			print("no level with code "+levelpath);
			return;
		}
		XmlDocument xmlDoc = new XmlDocument();
		xmlDoc.XmlResolver = null;
		xmlDoc.LoadXml(xml);
		StartCoroutine(hitCountPlay(levelpath));
		parseLevelXMAndLCreateObjs(xmlDoc);
	}   

	// The editor (editing a level) and the user-level scene are built from the parsed level.
	void OnLevelWasLoaded(int level){
		// `prevCreated.lvledit` picks the scene that `parseLevelXMAndLCreateObjs` asked for, so
		// objects are only created when that scene arrives.
		if(Application.loadedLevelName == (prevCreated.lvledit ? "LevelEditor" : "LEVEL_USERS"))
			loadMyObjectsAfterSceneLoad();
	}

	void parseLevelXMAndLCreateObjs(XmlDocument xmlDoc){
		print("level loaded and skyno before=="+Menu.skyboxnumber);
		allnodes= xmlDoc.GetElementsByTagName ("el");
		XmlNodeList levelnodes = xmlDoc.GetElementsByTagName ("levels");
		// `skyno` holds two integers joined by "_", e.g. "3_2" gives skybox 3 and end distance 2;
		// the level then continues in the editor or the user-level scene.
		string[] skyno = levelnodes[0].Attributes.GetNamedItem("skyno").Value.Split('_');
		Menu.skyboxnumber = int.Parse(skyno[0]);
		Menu.lvldistance = int.Parse(skyno[1]);
		print("level loaded and skyno=="+Menu.skyboxnumber +" end distanceis="+Menu.lvldistance);
		Debug.Log("found all objects in XMl= "+allnodes.Count);
		if(prevCreated.lvledit)
		{
			print( "rrr");
			loading.LoadTheLevel("LevelEditor");
		}else{
			loading.LoadTheLevel("LEVEL_USERS");
		}
	}
	
	
	/// <summary>
	/// Creates every stored `el` node as a prefab under `Resources/OBJECTS/&lt;name&gt;`,
	/// positioned at z = 0 and rotated only about Z. Each object is tracked in `MainView.allobjs`,
	/// and also in `RTController.InventortList` while editing.
	/// </summary>
	public static  void loadMyObjectsAfterSceneLoad(){
		
		foreach(XmlNode node in  LevelParser.allnodes){
			string	name = node.Attributes.GetNamedItem("name").Value;
			string  xx=  node.Attributes.GetNamedItem("xx").Value;
			string  yy=  node.Attributes.GetNamedItem("yy").Value;
			string  rot  =  node.Attributes.GetNamedItem("rotz").Value;
			// `name` must match a prefab path exactly; `xx`, `yy` and `rotz` are parsed as floats,
			// as written by `getallobj_str`.
			GameObject obj = Instantiate(Resources.Load("OBJECTS/"+name), new Vector3(float.Parse(xx),float.Parse(yy),0),Quaternion.identity) as GameObject;
			obj.transform.eulerAngles = new Vector3(0, 0, float.Parse(rot));
			obj.name = name;
			MainView.allobjs.Add(obj);
			if(prevCreated.lvledit)
			RTController.InventortList.Add(obj);
		}    
		Debug.Log(" before setting lvl dist "+GameObject.Find("LevelComplete_End")+" and "+GameObject.Find("Endpoint"+Menu.lvldistance));
		
		// Moves the finish object onto the marker named after the distance, e.g. distance 2 uses
		// "Endpoint2".
		if(GameObject.Find("LevelComplete_End"))
		{GameObject.Find("LevelComplete_End").transform.position = GameObject.Find("Endpoint"+Menu.lvldistance).transform.position;
		Debug.Log(" levelEndPoint position has been set to "+Menu.lvldistance);	}
		
		print(PlayerPrefs.GetString("ulevelss") + "...levelpath"+ levelpath);
		
		// `ulevelss` is an underscore-separated list of played level codes. Splitting it gives an
		// exact-match test, so each code is recorded once along with its skybox.
		if(System.Array.IndexOf(PlayerPrefs.GetString("ulevelss").Split('_'), levelpath) < 0){
			print("loadMyObjectsAfterSceneLoad saved levelcodes in local database="+PlayerPrefs.GetString("ulevelss"));
			print(PlayerPrefs.GetString("ulevelss").Length +"    Length");
			// A short list is treated as empty, so the first code is stored without a leading "_":
			// "" becomes "123456", then "123456_654321".
			if(PlayerPrefs.GetString("ulevelss").Length<2){
				PlayerPrefs.SetString ("ulevelss",PlayerPrefs.GetString("ulevelss")+ levelpath   );
			}else{
				PlayerPrefs.SetString ("ulevelss",PlayerPrefs.GetString("ulevelss")+ "_"+ levelpath   );
			}
            PlayerPrefs.SetInt(levelpath + "skyboxnumber", Menu.skyboxnumber);
        }
    }
	/// <summary>
	/// Sends the serialised level under `_FileName`, with spaces stripped from the stored user
	/// name. The outcome is only recorded in the two flags, which `Update` handles.
	/// </summary>
	public  void UploadXMLDataToParse(){
		

		string user = PlayerPrefs.GetString (PlayerPrefManager.Last_UserName).Replace (" ", string.Empty);


			user = user.Replace (" ", string.Empty);
		
		Uploaddone = LevelsServer.Publish(_FileName, XmlizedString, user);
		UploadError = !Uploaddone;

	}

	/// <summary>
	/// Polled every frame. A successful publish records the level as created and published, with
	/// its skybox, distance and user name. A failed one falls back to a local save. Each flag is
	/// cleared before it is acted on, so each result is handled once.
	/// </summary>
	void UpdateMeForUpLoadxMLParse(){   
		if(Uploaddone){
			Uploaddone=false;
			if(loadingscreen!=null)
			loadingscreen.SetActive(false);
			PlayerPrefs.SetString("lastlevel",PlayerPrefs.GetString("lastlevel")+"_"+_FileName);
			MainView.mee.checkLevels();
			print("xml saving done in server"+_FileName);
			// `Contains` tests a substring of the underscore list, so the level details are
			// written only when `_FileName` does not already appear in it.
			if(!PlayerPrefs.GetString("createulevels").Contains(_FileName)){
				print("saved level in local database="+PlayerPrefs.GetString("createulevels"));
				if(PlayerPrefs.GetString("createulevels").Length<2){
					PlayerPrefs.SetString ("createulevels",PlayerPrefs.GetString("createulevels")+ _FileName   );
				}else{
					PlayerPrefs.SetString ("createulevels",PlayerPrefs.GetString("createulevels")+ "_"+ _FileName   );
				}
				PlayerPrefs.SetInt(_FileName+"skyboxnumber",Menu.skyboxnumber);
				PlayerPrefs.SetInt(_FileName+"lvldistance",Menu.lvldistance);
				PlayerPrefs.SetString(_FileName+"uname",PlayerPrefs.GetString(PlayerPrefManager.Last_UserName));
				
			}
			
			PlayerPrefs.SetString(_FileName+"ispublished","true");
			
			print("zed allcreatedlevels stored="+PlayerPrefs.GetString("createulevels") + " ispublished data="+_FileName+"ispublished");
			print("storeToServer success...");
		}else if(UploadError){
			UploadError=false;
			if(loadingscreen!=null)
			loadingscreen.SetActive(false);
			localSaveFun();
			localSaveFun();
		}
	}
	
	
	
	/// <summary>
	/// Key of the level being saved; also the PlayerPrefs key prefix for its skybox, distance, user
	/// name and published flag.
	/// </summary>
	public static string _FileName = "";
	public bool UploadError;
	public bool Uploaddone;
     
	/// <summary>
	/// Last serialised level, shared by the local save and the upload.
	/// </summary>
	string XmlizedString = "<main></main>";
	string[] atoz  = {"A","B","C","D","E","F","G","H","I","J","k","L","M","N","O","P","Q","R","S","T","U","V","W","X","Y","Z"};
	byte[] StringToUTF8ByteArray(string pXmlString)
	{
		System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding();
		return encoding.GetBytes(pXmlString);
	}
	/// <summary>
	/// Only allowed in the LevelEditor scene. While editing an existing level, the save overwrites
	/// that name. Otherwise the level gets a new random code.
	/// </summary>
	public void saveToServer(bool local){
		if( Application.loadedLevelName != "LevelEditor"){
			print("you are not into LevelEditor saveToServer Not Works..");
			return;}
		XmlizedString = getallobj_str();
		if(prevCreated.lvledit)
		{
			_FileName = prevCreated.overwriteLevelName;
			print("Same file saving Overwrite...");
		}
		else
		{
			 _FileName = randomIDGenerator();
			print("New file saving..."+_FileName);
		}
		if(local){
			 localSaveFun();
		}else{
			if(loadingscreen!=null)
			loadingscreen.gameObject.SetActive(true);
			bytes = StringToUTF8ByteArray(XmlizedString);
			UploadXMLDataToParse(); 
		}
		
		
	}
	/// <summary>
	/// Stores the XML under `_FileName`. A level not yet in `createulevels` is added and marked
	/// unpublished, and later saves are switched to overwrite mode.
	/// </summary>
	void localSaveFun(){
		
		PlayerPrefs.SetString(_FileName,XmlizedString);
		if(!PlayerPrefs.GetString("createulevels").Contains(_FileName)){
			print("saved prev level in local database="+PlayerPrefs.GetString("createulevels"));
			if(PlayerPrefs.GetString("createulevels").Length<2){
				PlayerPrefs.SetString ("createulevels",PlayerPrefs.GetString("createulevels")+ _FileName   );
			}else{
				PlayerPrefs.SetString ("createulevels",PlayerPrefs.GetString("createulevels")+ "_"+ _FileName   );
			}
			PlayerPrefs.SetInt(_FileName+"skyboxnumber",Menu.skyboxnumber);
			PlayerPrefs.SetInt(_FileName+"lvldistance",Menu.lvldistance);
			PlayerPrefs.SetString(_FileName+"ispublished","false");
			PlayerPrefs.SetString(_FileName+"uname",PlayerPrefs.GetString(PlayerPrefManager.Last_UserName));
			// From here on, `saveToServer` reuses this name instead of generating a new one.
			prevCreated.overwriteLevelName = _FileName;
			prevCreated.lvledit = true;
			
		}
		print("saved to local ="+PlayerPrefs.GetString("createulevels") + " " +_FileName+"uname="+PlayerPrefs.GetString(_FileName+"uname") );
		
	}
	/// <summary>
	/// Unity's integer `Random.Range` excludes its upper bound, so this gives six digits each from
	/// 1 to 8, e.g. "481273".
	/// </summary>
	string randomIDGenerator(){
		return UnityEngine.Random.Range(1,9)+""+UnityEngine.Random.Range(1,9)+""+UnityEngine.Random.Range(1,9)+""+UnityEngine.Random.Range(1,9)+""+UnityEngine.Random.Range(1,9)+""+UnityEngine.Random.Range(1,9);
	}
	
	/// <summary>
	/// Builds the XML read back by `parseLevelXMAndLCreateObjs`: the skybox and distance in
	/// `skyno`, and one `el` per object that has not been destroyed, holding its position and Z
	/// rotation.
	/// </summary>
	string getallobj_str(){
		string tobesaved = "<levels skyno='"+Menu.skyboxnumber+"_"+Menu.lvldistance+"'>";
		print("getAllObjs="+MainView.allobjs+"_"+MainView.allobjs.Count);
		foreach(GameObject obj in MainView.allobjs){
			if(obj!=null)
			{
				
				tobesaved = tobesaved + "<el name='"+obj.name+"' xx='"+obj.transform.position.x +"' yy='"+obj.transform.position.y +"' rotz='"+obj.transform.eulerAngles.z+"' />";
        
			}
		}
		tobesaved = tobesaved + "</levels>";
		Debug.Log("Saving XML="+tobesaved);
		return tobesaved;
	}

	
	 /// <summary>
	 /// Runs every frame: it handles taps on the update popup, picks up upload results and steps
	 /// the countdown.
	 /// </summary>
	 void Update () {
		if(Input.GetMouseButtonDown(0)) forerrorpop(Input.mousePosition);
		UpdateMeForUpLoadxMLParse();
        // Sets 23:59:60. Because `startime` is only recomputed at the end of this method, counting
        // starts on the following frame.
        if (dialychallenge)
        {
            dialychallenge = false;
            sec = 60; 
            min = 59;
            hou = 23;
        }
		if (startime) {
		
			sec -= Time.deltaTime;
            // When the seconds floor to 0 and minutes remain, the seconds refill to 60 and a
            // minute is taken; e.g. 1:1:0.4 becomes 1:0:60.
            if (Mathf.Floor(sec) == 0 && min!=0) {
				sec = 60f;
				min = min - 1;
			}
            // Reaching zero minutes takes an hour at once. With hours left, the minutes refill to
            // 60; otherwise the hour is held at 0 and only the seconds keep falling.
            if (min == 0)
            {
                hou = hou - 1;
                if (hou <= 0){
                    hou = 0; 

                }
				else
				{  min = 60; 
                }
            }
            timedis =  hou.ToString() + ":" + min.ToString() + ":" + Mathf.Max(0, Mathf.Floor(sec));
            displaytimer.text = timedis;
		

		}
        // Once the seconds reach zero the countdown stops, and it stays stopped until something
        // sets `sec` above zero again.
        if(sec<=0)
        {
            startime = false;
        }
        else 
        {
            startime = true; 
        }
    }

	/// <summary>
	/// Tapping the update button opens the store page. Tapping close slides the popup, button and
	/// close button off-screen, then loads the Menu scene.
	/// </summary>
	void forerrorpop(Vector2 poss){
		if(updateBtn.GetComponent<GUITexture>().GetScreenRect().Contains(poss)){
			Application.OpenURL("market://details?id=com.example.ultimatebikestunts2018");
		}
		if(CloseBtn.GetComponent<GUITexture>().GetScreenRect().Contains(poss)){
			Premenu.runWithOutStop = true;
			iTween.MoveTo(UpdatePopup.gameObject, iTween.Hash("y",-0.45,"time",0.5f,"delay",0,"easetype","easeInExpo"));
			iTween.MoveTo(updateBtn.gameObject, iTween.Hash("y",-0.48,"time",0.5f,"delay",0,"easetype","easeInExpo"));
			iTween.MoveTo(CloseBtn.gameObject, iTween.Hash("y",-0.65,"time",0.5f,"delay",0,"easetype","easeInExpo"));
			// The 1 s delay lets the 0.5 s slide-out tweens finish before the scene changes.
			Invoke("gomenuf",1.0f);
			
		}
	}
    void gomenuf()
    {
        Application.LoadLevel("Menu");
    }
	/// <summary>
	/// Returns at most the first 80 characters of a 2xx response, or an empty string on any other
	/// status or on any exception.
	/// </summary>
	public string GetHtmlFromUri(string resource)
	{
		string html = string.Empty;
		HttpWebRequest req = (HttpWebRequest)WebRequest.Create(resource);
		try
		{
			using ( HttpWebResponse resp = (HttpWebResponse)req.GetResponse() )
			{
				bool isSuccess = (int)resp.StatusCode < 299 && (int)resp.StatusCode >= 200;
				if (isSuccess)
				{
					using ( StreamReader reader = new StreamReader( resp.GetResponseStream() ) )
					{
						//We are limiting the array to 80 so we don't have
						//to parse the entire html document
						char[] cs = new char[80];
						// A single `Read` may fill fewer than 80 slots; the unfilled slots stay
						// '\0' and are still appended.
						reader.Read( cs, 0, cs.Length );
						foreach(char ch in cs)
						{
							html +=ch;
						}
					}
				}
			}
		}
		catch{
			
			
			return string.Empty;
		}
		return html;
	}


	public static void shareMyLevelCode(string levelcodee){
	
			Dictionary<string, object> payload = new Dictionary<string, object>() {
				{  "link", "http://gamesite.example/apps/moregames/share.php?game_id=com.example.stuntman3d" },
				{  "name", "My Level code: "+levelcodee },
				{  "picture", "http://gamesite.example/apps/moregames/images/2697stuntman3d.jpg" },
				{  "caption", "Stunt Man 3D -New Bike Racing Game" },
				{  "description", "Can you Play my created level in stuntman 3D -New Bike Racing Game" }
					}; 
	}
	string countPlayedURL = "http://levelhost.example/levels/totalplayed.php?levelname=";
	string versioncheckurl = "http://levelhost.example/levels/currentversion.php";
	string mycurrentVerion = "21";
	/// <summary>
	/// Removes the extension before counting, e.g. "123456.xml" is counted as "123456".
	/// </summary>
	IEnumerator hitCountPlay(string lvl){
		if(lvl.Contains(".xml")){
			lvl = lvl.Split('.')[0];
		}
		int plays = LevelsServer.CountPlay(lvl);
		Debug.Log("play count incrementor"+lvl);
		
		yield return null;
		if(plays >= 0){
			print("added play count +++");
			 
		}
		
	}
	/// <summary>
	/// Asks the server for the current version number and slides the update popup onto the screen
	/// when it differs from `mycurrentVerion`.
	/// </summary>
	IEnumerator getCurrentVerion(){
		
		WWW www;
		www = new WWW(versioncheckurl);
		Debug.Log("zed getting versionr");
		yield return www;
		
		if(www.error == null){
			if(int.Parse(mycurrentVerion)!=int.Parse(www.text)){
			    print("zed got current version="+www.text+"!==?? myveriosn="+mycurrentVerion);
				
				Premenu.runWithOutStop=false;
				iTween.MoveTo(UpdatePopup.gameObject, iTween.Hash("y",0.62,"time",0.5f,"delay",0,"easetype","easeInExpo"));
				iTween.MoveTo(updateBtn.gameObject, iTween.Hash("y",0.66,"time",0.5f,"delay",0,"easetype","easeInExpo"));
				iTween.MoveTo(CloseBtn.gameObject, iTween.Hash("y",0.8,"time",0.5f,"delay",0,"easetype","easeInExpo"));
				
			}
	}
	}
	
}
