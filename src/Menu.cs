/*
 * Runs the older menu's shop and level grid, drawn with GUITextures. Every mouse press is tested
 * against each named level and item button. A level press records Levelnumber and slides the buy
 * panel in. An item press shows the item on the rider (Helmetchange) and then either marks it
 * chosen or puts its price on the Cost label. The Buy button spends the saved cash through
 * Checkstatus, which writes the item's flag into its unlock string in PlayerPrefs and refreshes
 * the faded locks. Start must run first, as it finds the labels, writes missing save defaults and
 * resets the statics other scenes read.
 */
using UnityEngine;

public class Menu : MonoBehaviour {
	/// <summary>
	/// Found by name in Start. Cost shows an item's price, is empty when the item is owned, and
	/// reads NO CASH after a failed purchase.
	/// </summary>
	private GUIText Cost;
	private GUIText Earnedcash;
	private GUITexture Buy;
	
	/// <summary>
	/// The item last clicked in each group, 1-based, which Helmetchange's View methods show; a pack
	/// click also sets bikenumber.
	/// </summary>
	public static int bikenumber;
	public static int helmetcount;
	public static int jerseycount;
	public static int packcount;
	public static int paintcount;
	
	public static  int Levelnumber;
	
	/// <summary>
	/// The item last owned or bought in each group, 1-based, which Helmetchange's Change methods
	/// show; Start sets both sets of numbers to 1.
	/// </summary>
	public static int countbike;
	public static int counthelmet;
	public static int countjersey;
	public static int countpack;
	public static int countpaint;
	public static int skyboxnumber;
	public static int lvldistance;
	private string Upgradename;
	
	
	private bool islevels;
	private bool isbike;
	private bool ishelmet;
	private bool ispack;
	private bool isjersey;
	private bool ispaint;
	private bool inupgrade;
	private bool ispurchased;
	
	private bool isfreecoins;
	private bool isbuycoins;
	
	private int levelcount;
	private int camview;
	/// <summary>
	/// checkstatusnumber is the 1-based item waiting for Buy: it is set only when a locked item is
	/// clicked and goes back to 0 after a purchase, and the Buy check needs it above 1.
	/// </summary>
	private int checkstatusnumber;
	public static bool Isdialymode;
	public static bool islevelcomplete;
	
	/// <summary>
	/// Prices by 1-based item number, so clickcontrol reads indices 1 to 9; for example the third
	/// helmet costs helmetcost[3] = 400.
	/// </summary>
	private int[] helmetcost={0,500,200,400,600,1000,1200,1500,2200,2800};
	private int[] trousercost={0,500,300,500,800,1200,1500,1800,3000,4000};
	private int[] jacketcost={0,500,300,500,800,1200,1500,1800,3000,4000};
	private int[] bikecost={0,500,15000,25000,40000,50000,100000,120000,180000,200000};
	private int[] packcost={0,1000,15600,26000,41600,53000,104000,124000,186000,208000};
	private int costupgrade;
	
	public static bool Iscreatenew, InCrateLvl, InDownloadLvl;
	// Use this for initialization
	void Start () {
		
		// Clears the flags the editor and user-level scenes leave set, so nothing from a test ride
		// or a completed level carries into this menu.
		MainView.nowinTestMode=false;
		
		prevCreated.lvledit=false;
		BodyTriggerCs.EditorlevelComplete=false;
		BodyTriggerCs.Islevelcompleted=false;
		InCrateLvl=false;
		InDownloadLvl =false;
		
		Isdialymode=false;
		skyboxnumber=-1;
		lvldistance=0;
		
		Iscreatenew=false;
		
		GetComponent<AudioSource>().Play();
		
		 Levelnumber=1;
		
		 levelcount=0;
		
		
		 bikenumber=1;
		
		 helmetcount=1;
		
		 jerseycount=1;
		
		 packcount=1;
	
 		paintcount=1;
		
		
		
		  countbike=1;
		
		 counthelmet=1;
		
		 countjersey=1;
		
		 countpack=1;
		
		countpaint=1;
		
		camview=1;
		
		Cost=GameObject.Find("Cost").GetComponent<GUIText>();
		Earnedcash=GameObject.Find("Earnedcash").GetComponent<GUIText>();
		
		// Font sizes follow the screen width; for example, 1920 pixels wide gives 64.
		Earnedcash.fontSize=Screen.width/30;
		Cost.fontSize=Screen.width/30;
		
		Cost.text=string.Empty;
		Earnedcash.text=PlayerPrefs.GetInt(gameEnum.Earnedcash).ToString();
		
		// Buy starts with the Available texture, which the Buy check does not accept until a
		// locked item is clicked.
		Buy=GameObject.Find("Buy").GetComponent<GUITexture>();
		Buy.GetComponent<GUITexture>().texture=Resources.Load("Available") as Texture2D;
		
		
		// The defaults must be written before Checklocks reads the unlock strings by index.
		Checkgameenums();	
		Checklocks();
	}
	

	void Update () {
		
		// Only presses are handled; GUITexture screen rectangles and Input.mousePosition both
		// count pixels from the bottom left.
		if(Input.GetMouseButtonDown(0))
		{
			clickcontrol(Input.mousePosition);
			
		}	
		
			
	}
		
	void clickcontrol(Vector2 pos)
	{
		
		// Level1 to Level13 must all exist, because each GameObject.Find result is used at once.
		for(int i=1;i<14;i++)
		{
			if(GameObject.Find("Level"+i).GetComponent<GUITexture>().GetScreenRect().Contains(pos))
			{
				print("this is level btn"+i);
				Menu_Vallavex.levelSelectionDown();
				Menu_Vallavex.upgradePageUp();
				// Keeps the last level pressed; Start sets it back to 1.
				Levelnumber=i;
				 
				
				iTween.MoveTo(GameObject.Find("Buy"),iTween.Hash("y",0.4,"time",0.5,"delay",0,"easeType","easeInExpo"));
				iTween.MoveTo(GameObject.Find("Cost"),iTween.Hash("y",0.46,"time",0.5,"delay",0,"easeType","easeInExpo"));
				iTween.MoveTo(GameObject.Find("Bikedetails"),iTween.Hash("y",0.65,"time",0.5,"delay",0.75,"easeType","easeInExpo"));
			}
		}
		
		// One pass per item number 1 to 9 checks all five item groups and then the Buy button, so
		// every button from Bike1 to Paint9 must exist.
		for(int i=0;i<9;i++)
		{
			if(GameObject.Find("Bike"+(i+1)).GetComponent<GUITexture>().GetScreenRect().Contains(pos))
			{
				Upgradename="Bike";
				ispurchased=false;
				string Bikesavesystem=PlayerPrefs.GetString(gameEnum.Bikesunlocked);
				// Each unlock string holds one character per item, '1' for owned and '0' for
				// locked; character i is item i+1.
				char Testersavesystem=Bikesavesystem[i];
				
				bikenumber=i+1;
				biketexturechange.isbikeclicked =true;
				GameObject.Find("Bikedetails").GetComponent<GUITexture>().texture=Resources.Load("Bikes/Bike"+(i+1)+"details") as Texture2D;
				
				GameObject MainEffect=GameObject.Instantiate(
									(GameObject)Resources.Load("HelixHealing"),GameObject.Find("Bikeparticlepos").transform.position,GameObject.Find("Bikeparticlepos").transform.rotation);
				Destroy(MainEffect,2f);
				iTween.MoveTo(GameObject.Find("BikeBody"),iTween.Hash("y",- 1.16,"time",0.5,"delay",0,"easeType","easeInExpo"));
				iTween.MoveTo(GameObject.Find("BikeBody"),iTween.Hash("y",0.0636,"time",0.5,"delay",0.75,"easeType","easeOutElastic"));
				
				// An owned bike becomes the chosen one and the label is cleared; for a locked bike
				// its number waits for Buy and its price shows, for example bike 3 shows
				// bikecost[3] = 15000.
				if(Testersavesystem=='1')
				{
					countbike=i+1;
					
					Cost.text=string.Empty;
					Buy.GetComponent<GUITexture>().texture=Resources.Load("Available") as Texture2D;
				}
				else
				{checkstatusnumber=i+1;
				
					Cost.text=bikecost[i+1].ToString();
					Buy.GetComponent<GUITexture>().texture=Resources.Load("Buy") as Texture2D;
				}
			}
			
			if(GameObject.Find("Helmet"+(i+1)).GetComponent<GUITexture>().GetScreenRect().Contains(pos))
			{
				helmetcount=(i+1);
				
				GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Viewhelmettexture();
				
				Upgradename="Helmet";
				ispurchased=false;
				print("times"+(i+1));
				string savesystem=PlayerPrefs.GetString(gameEnum.Helmetsunlocked);
				// With the default "100000000", a press on Helmet3 reads '0', so checkstatusnumber
				// becomes 3 and Cost shows 400.
				char character=savesystem[i];
				if(character=='1')
				{
					counthelmet=i+1;
					Cost.text=string.Empty;
					Buy.GetComponent<GUITexture>().texture=Resources.Load("Available") as Texture2D;
				}
				else
				{checkstatusnumber=(i+1);
			
					Cost.text=helmetcost[(i+1)].ToString();
					Buy.GetComponent<GUITexture>().texture=Resources.Load("Buy") as Texture2D;
					
				}
			}
			
			if(GameObject.Find("Jacket"+(i+1)).GetComponent<GUITexture>().GetScreenRect().Contains(pos))
			{
				Upgradename="Jersey";
				ispurchased=false;
				string savesystem=PlayerPrefs.GetString(gameEnum.Jerseyunlocked);
				char character=savesystem[i];
			
				jerseycount=i+1;
				GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Viewjersytexture();
				
				if(character=='1')
				{
					countjersey=i+1;
					Cost.text=string.Empty;
					Buy.GetComponent<GUITexture>().texture=Resources.Load("Available") as Texture2D;
				}
				else
				{checkstatusnumber=i+1;
				
					Cost.text=jacketcost[i+1].ToString();
					Buy.GetComponent<GUITexture>().texture=Resources.Load("Buy") as Texture2D;
				}
				
			}
			
			if(GameObject.Find("Pack"+(i+1)).GetComponent<GUITexture>().GetScreenRect().Contains(pos))
			{
				print(""+PlayerPrefs.GetString(gameEnum.Packsunlocked));
				
				Upgradename="Pack";
				ispurchased=false;
				string savesystem=PlayerPrefs.GetString(gameEnum.Packsunlocked);
				char character=savesystem[i];
				
				packcount=(i+1);
				// A pack dresses the rider and also picks the bike of the same number, so
				// bikenumber follows it, and an owned pack sets countbike too.
				bikenumber=packcount;
				biketexturechange.isbikeclicked =true;
				
				
				GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Viewpacktexture();
				
				
				GameObject MainEffect=GameObject.Instantiate(
									(GameObject)Resources.Load("HelixHealing"),GameObject.Find("Bikeparticlepos").transform.position,GameObject.Find("Bikeparticlepos").transform.rotation);
				Destroy(MainEffect,2f);
				iTween.MoveTo(GameObject.Find("BikeBody"),iTween.Hash("y",- 1.16,"time",0.5,"delay",0,"easeType","easeInExpo"));
				iTween.MoveTo(GameObject.Find("BikeBody"),iTween.Hash("y",0.0636,"time",0.5,"delay",0.75,"easeType","easeOutElastic"));
				
				if(character=='1')
				{
					countpack=i+1;
					countbike=countpack;
					Cost.text=string.Empty;
					Buy.GetComponent<GUITexture>().texture=Resources.Load("Available") as Texture2D;
					
					
				}
				else
				{checkstatusnumber=i+1;
				
					Cost.text=packcost[i+1].ToString();
					Buy.GetComponent<GUITexture>().texture=Resources.Load("Buy") as Texture2D;
				}
				
			}	
			
			if(GameObject.Find("Paint"+(i+1)).GetComponent<GUITexture>().GetScreenRect().Contains(pos))
			{
				Upgradename="Trouser";
				ispurchased=false;
				string savesystem=PlayerPrefs.GetString(gameEnum.Trouserunlocked);
				char character=savesystem[i];
				
				paintcount=(i+1);
				GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Viewpainttexture();
				
				if(character=='1')
				{
					countpaint=(i+1);
					Cost.text=string.Empty;
					Buy.GetComponent<GUITexture>().texture=Resources.Load("Available") as Texture2D;
				}
				else
				{checkstatusnumber=(i+1);
				
					Cost.text=trousercost[i+1].ToString();
					Buy.GetComponent<GUITexture>().texture=Resources.Load("Buy") as Texture2D;
				}
				
			}
	
			// This check sits inside the item loop, so it runs nine times per press. After a
			// purchase, ispurchased is true and checkstatusnumber is 0, so the later passes of the
			// same press buy nothing.
			if(GameObject.Find("Buy").GetComponent<GUITexture>().GetScreenRect().Contains(pos))
			{
				if(checkstatusnumber>1 && !ispurchased && GameObject.Find("Buy").GetComponent<GUITexture>().texture.name =="BUY")
				{
						if(Cost.text!="NO CASH")
						{
							// The price is read back from the Cost label; while the label reads NO
							// CASH, costupgrade keeps the last price parsed.
							costupgrade=int.Parse(Cost.text);
						}
						if(costupgrade>0)
						{
							Checkstatus(checkstatusnumber,costupgrade,Upgradename);
						}
				}
			
			}
				
		}
	}
	
	/// <summary>
	/// Buys only when the saved cash covers the price. It takes the price off, sets the item's
	/// character in its group's string to '1', records the item as owned, dresses the rider and
	/// then resets the panel. Short of cash, it only writes NO CASH on the label.
	/// </summary>
	void Checkstatus(int Upgradenumber, int upgradecost, string nameofupgrade)
	{
		if(upgradecost<=PlayerPrefs.GetInt(gameEnum.Earnedcash))
		{
			ispurchased=true;
			print("num and cost"+Upgradenumber+" "+upgradecost+"name "+Upgradename);
			// For example, 1000 saved and a 400 helmet leave 600.
			PlayerPrefs.SetInt(gameEnum.Earnedcash,(PlayerPrefs.GetInt(gameEnum.Earnedcash)-upgradecost));
			Earnedcash.text=PlayerPrefs.GetInt(gameEnum.Earnedcash).ToString();
			
			if(nameofupgrade=="Bike")
			{
				string save01=PlayerPrefs.GetString(gameEnum.Bikesunlocked);
				// Strings cannot be changed in place, so the flag is set in a char array and saved
				// back; buying helmet 3 turns "100000000" into "101000000".
				char[] character=save01.ToCharArray();
				character[Upgradenumber-1]='1';
				save01=new string(character);

				
				PlayerPrefs.SetString(gameEnum.Bikesunlocked,save01);
				countbike=Upgradenumber;
				biketexturechange.isbikeclicked =true;
				
				print("In bike");
			}
			
			
			if(nameofupgrade=="Helmet")
			{
				string save02=PlayerPrefs.GetString(gameEnum.Helmetsunlocked);
				char[] character=save02.ToCharArray();
				character[Upgradenumber-1]='1';
				save02=new string(character);
				
				PlayerPrefs.SetString(gameEnum.Helmetsunlocked,save02);
				counthelmet=Upgradenumber;
			
		 		GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Changehelmettexture();
				print("In Helmet");
				
			}
			
			
			if(nameofupgrade=="Jersey")
			{
				
				string save04=PlayerPrefs.GetString(gameEnum.Jerseyunlocked);
				char[] character=save04.ToCharArray();
				character[Upgradenumber-1]='1';
				save04=new string(character);
				
				PlayerPrefs.SetString(gameEnum.Jerseyunlocked,save04);
				countjersey=Upgradenumber;
			
		 		GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Changejersytexture();
				print("In Jersey");
			}
			
			if(nameofupgrade=="Pack")
			{
				string save05=PlayerPrefs.GetString(gameEnum.Packsunlocked);
				char[] character=save05.ToCharArray();
				character[Upgradenumber-1]='1';
				save05=new string(character);
				
				PlayerPrefs.SetString(gameEnum.Packsunlocked,save05);
				countpack=Upgradenumber;
			
		 		GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Changepacktexture();
				print("In Pack");
			}
			
			if(nameofupgrade=="Trouser")
			{
				string save03=PlayerPrefs.GetString(gameEnum.Trouserunlocked);
				char[] character=save03.ToCharArray();
				character[Upgradenumber-1]='1';
				save03=new string(character);
				
				PlayerPrefs.SetString(gameEnum.Trouserunlocked,save03);
				countpaint=Upgradenumber;
				
		 		GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Changepainttexture();
				print(save03+" "+save03+"num "+Upgradenumber);
				print("In Trouser");
				
			}
			
			// The panel goes back to its owned state whichever group was bought.
			Cost.text=string.Empty;
			Buy.GetComponent<GUITexture>().texture=Resources.Load("Available") as Texture2D;
			// Checklocks runs again so that the bought item's button fades to full.
			Checklocks();	
			checkstatusnumber=0;
			

		}
		else
		{Cost.text="NO CASH";}
	}
	
	
	
	
	
	/// <summary>
	/// Writes defaults only for keys not yet saved: score 0, one level unlocked, only the first
	/// item of each group owned, no cash and every bonus flag "false".
	/// </summary>
	void Checkgameenums()
	{
		if(!PlayerPrefs.HasKey(gameEnum.Score))
		{
			PlayerPrefs.SetInt(gameEnum.Score,0);
		}
		
		
		if(!PlayerPrefs.HasKey(gameEnum.LevelsUnlocked))
		{
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,1);
		}
		
		for(int i=0;i<9;i++)
		{
			if(!PlayerPrefs.HasKey(gameEnum.Bikesunlocked))
			{
				PlayerPrefs.SetString(gameEnum.Bikesunlocked,"100000000");
			}
			
			if(!PlayerPrefs.HasKey(gameEnum.Helmetsunlocked))
			{
				PlayerPrefs.SetString(gameEnum.Helmetsunlocked,"100000000");
			}
			
			if(!PlayerPrefs.HasKey(gameEnum.Packsunlocked))
			{
				PlayerPrefs.SetString(gameEnum.Packsunlocked,"100000000");
			}
			
			if(!PlayerPrefs.HasKey(gameEnum.Jerseyunlocked))
			{
				PlayerPrefs.SetString(gameEnum.Jerseyunlocked,"100000000");
			}
			
			if(!PlayerPrefs.HasKey(gameEnum.Trouserunlocked))
			{
				PlayerPrefs.SetString(gameEnum.Trouserunlocked,"100000000");
			}
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.Earnedcash))
		{
			PlayerPrefs.SetInt(gameEnum.Earnedcash,0000);
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.Likeus))
		{
			PlayerPrefs.SetString(gameEnum.Likeus,"false");
		}
		if(!PlayerPrefs.HasKey(gameEnum.Share))
		{
			PlayerPrefs.SetString(gameEnum.Share,"false");
		}
		if(!PlayerPrefs.HasKey(gameEnum.Download))
		{
			PlayerPrefs.SetString(gameEnum.Download,"false");
		}
		if(!PlayerPrefs.HasKey(gameEnum.Booster))
		{
			PlayerPrefs.SetString(gameEnum.Booster,"false");
		}
		if(!PlayerPrefs.HasKey(gameEnum.Pro))
		{
			PlayerPrefs.SetString(gameEnum.Pro,"false");
		}
		if(!PlayerPrefs.HasKey(gameEnum.Super))
		{
			PlayerPrefs.SetString(gameEnum.Super,"false");
		}
		if(!PlayerPrefs.HasKey(gameEnum.Mega))
		{
			PlayerPrefs.SetString(gameEnum.Mega,"false");
		}
	}

	/// <summary>
	/// Fades each button to full when it is unlocked and to 0.3 when it is locked; for example,
	/// LevelsUnlocked 3 leaves Level1 to Level3 full and Level4 to Level13 faded.
	/// </summary>
	void Checklocks()
	{
		
		for(int i=0;i<13;i++)
		{
			
				if((PlayerPrefs.GetInt(gameEnum.LevelsUnlocked))>=i+1)
				{
					iTween.FadeTo(GameObject.Find("Level"+(i+1)).gameObject,iTween.Hash("alpha",1,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
				}
				else
				{
					iTween.FadeTo(GameObject.Find("Level"+(i+1)).gameObject,iTween.Hash("alpha",0.3,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));	
				}
			
		}
		
		for(int i=0;i<9;i++)
		{
			// The strings are read again on each pass; each must hold at least nine characters, as
			// Checkgameenums writes them.
			string save1=PlayerPrefs.GetString(gameEnum.Bikesunlocked).ToString();
			string save2=PlayerPrefs.GetString(gameEnum.Helmetsunlocked).ToString();
			string save3=PlayerPrefs.GetString(gameEnum.Packsunlocked).ToString();
			string save4=PlayerPrefs.GetString(gameEnum.Jerseyunlocked).ToString();
			string save5=PlayerPrefs.GetString(gameEnum.Trouserunlocked).ToString();
			
			char character1=save1[i];
			char character2=save2[i];
			char character3=save3[i];
			char character4=save4[i];
			char character5=save5[i];
			
			// Here only '0' counts as locked, while clickcontrol counts only '1' as owned.
			if(character1=='0')
			{
				iTween.FadeTo(GameObject.Find("Bike"+(i+1)).gameObject,iTween.Hash("alpha",0.3,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));	
			}
			else
			{
				iTween.FadeTo(GameObject.Find("Bike"+(i+1)).gameObject,iTween.Hash("alpha",1,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));	
			}
			
			if(character2=='0')
			{
				iTween.FadeTo(GameObject.Find("Helmet"+(i+1)).gameObject,iTween.Hash("alpha",0.3,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));	
			}
			else
			{
				iTween.FadeTo(GameObject.Find("Helmet"+(i+1)).gameObject,iTween.Hash("alpha",1,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));	
			}
			
			if(character3=='0')
			{
				iTween.FadeTo(GameObject.Find("Pack"+(i+1)).gameObject,iTween.Hash("alpha",0.3,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));	
			}
			else
			{
				iTween.FadeTo(GameObject.Find("Pack"+(i+1)).gameObject,iTween.Hash("alpha",1,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));	
			}
			
			if(character4=='0')
			{
				iTween.FadeTo(GameObject.Find("Jacket"+(i+1)).gameObject,iTween.Hash("alpha",0.3,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));	
			}
			else
			{
				iTween.FadeTo(GameObject.Find("Jacket"+(i+1)).gameObject,iTween.Hash("alpha",1,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));	
			}
			
			if(character5=='0')
			{
				iTween.FadeTo(GameObject.Find("Paint"+(i+1)).gameObject,iTween.Hash("alpha",0.3,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));	
			}
			else
			{
				iTween.FadeTo(GameObject.Find("Paint"+(i+1)).gameObject,iTween.Hash("alpha",1,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));	
			}
			
		}
	}

	
	
}
