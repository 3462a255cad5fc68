using UnityEngine;

public class Menu : MonoBehaviour {
	private GUIText Cost;
	private GUIText Earnedcash;
	private GUITexture Buy;
	
	public static int bikenumber;
	public static int helmetcount;
	public static int jerseycount;
	public static int packcount;
	public static int paintcount;
	
	public static  int Levelnumber;
	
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
	private int checkstatusnumber;
	public static bool Isdialymode;
	public static bool islevelcomplete;
	
	private int[] helmetcost={0,500,200,400,600,1000,1200,1500,2200,2800};
	private int[] trousercost={0,500,300,500,800,1200,1500,1800,3000,4000};
	private int[] jacketcost={0,500,300,500,800,1200,1500,1800,3000,4000};
	private int[] bikecost={0,500,15000,25000,40000,50000,100000,120000,180000,200000};
	private int[] packcost={0,1000,15600,26000,41600,53000,104000,124000,186000,208000};
	private int costupgrade;
	// The upgrade page's rows: their buttons' names and the saved strings of their items ('1' owned).
	private string[] rowNames={"Bike","Helmet","Pack","Jacket","Paint"};
	private string[] rowKeys={gameEnum.Bikesunlocked,gameEnum.Helmetsunlocked,gameEnum.Packsunlocked,gameEnum.Jerseyunlocked,gameEnum.Trouserunlocked};
	
	public static bool Iscreatenew, InCrateLvl, InDownloadLvl;
	// Use this for initialization
	void Start () {
		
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
		
		Earnedcash.fontSize=Screen.width/30;
		Cost.fontSize=Screen.width/30;
		
		Cost.text=string.Empty;
		Earnedcash.text=PlayerPrefs.GetInt(gameEnum.Earnedcash).ToString();
		
		Buy=GameObject.Find("Buy").GetComponent<GUITexture>();
		Buy.GetComponent<GUITexture>().texture=Resources.Load("Available") as Texture2D;
		
		
		Checkgameenums();	
		Checklocks();
	}
	

	void Update () {
		
		if(Input.GetMouseButtonDown(0))
		{
			clickcontrol(Input.mousePosition);
			
		}	
		
			
	}
		
	void clickcontrol(Vector2 pos)
	{
		
		for(int i=1;i<14;i++)
		{
			if(GameObject.Find("Level"+i).GetComponent<GUITexture>().GetScreenRect().Contains(pos))
			{
				print("this is level btn"+i);
				Menu_Vallavex.levelSelectionDown();
				Menu_Vallavex.upgradePageUp();
				Levelnumber=i;
				 
				
				iTween.MoveTo(GameObject.Find("Buy"),iTween.Hash("y",0.4,"time",0.5,"delay",0,"easeType","easeInExpo"));
				iTween.MoveTo(GameObject.Find("Cost"),iTween.Hash("y",0.46,"time",0.5,"delay",0,"easeType","easeInExpo"));
				iTween.MoveTo(GameObject.Find("Bikedetails"),iTween.Hash("y",0.65,"time",0.5,"delay",0.75,"easeType","easeInExpo"));
			}
		}
		
		for(int i=0;i<9;i++)
		{
			if(GameObject.Find("Bike"+(i+1)).GetComponent<GUITexture>().GetScreenRect().Contains(pos))
			{
				Upgradename="Bike";
				ispurchased=false;
				string Bikesavesystem=PlayerPrefs.GetString(gameEnum.Bikesunlocked);
				char Testersavesystem=Bikesavesystem[i];
				
				bikenumber=i+1;
				biketexturechange.isbikeclicked =true;
				GameObject.Find("Bikedetails").GetComponent<GUITexture>().texture=Resources.Load("Bikes/Bike"+(i+1)+"details") as Texture2D;
				
				ShowBike();
				
				if(ShowPrice(Testersavesystem,i+1,bikecost))
				{
					countbike=i+1;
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
				char character=savesystem[i];
				if(ShowPrice(character,i+1,helmetcost))
				{
					counthelmet=i+1;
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
				
				if(ShowPrice(character,i+1,jacketcost))
				{
					countjersey=i+1;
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
				bikenumber=packcount;
				biketexturechange.isbikeclicked =true;
				
				
				GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Viewpacktexture();
				
				
				ShowBike();
				
				if(ShowPrice(character,i+1,packcost))
				{
					countpack=i+1;
					countbike=countpack;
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
				
				if(ShowPrice(character,i+1,trousercost))
				{
					countpaint=(i+1);
				}
				
			}
	
			if(GameObject.Find("Buy").GetComponent<GUITexture>().GetScreenRect().Contains(pos))
			{
				if(checkstatusnumber>1 && !ispurchased && GameObject.Find("Buy").GetComponent<GUITexture>().texture.name =="BUY")
				{
						if(Cost.text!="NO CASH")
						{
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
	
	// The bike drops out and springs back in with a flash.
	void ShowBike()
	{
		GameObject MainEffect=GameObject.Instantiate(
							(GameObject)Resources.Load("HelixHealing"),GameObject.Find("Bikeparticlepos").transform.position,GameObject.Find("Bikeparticlepos").transform.rotation)as GameObject;
		Destroy(MainEffect,2f);
		iTween.MoveTo(GameObject.Find("BikeBody"),iTween.Hash("y",- 1.16,"time",0.5,"delay",0,"easeType","easeInExpo"));
		iTween.MoveTo(GameObject.Find("BikeBody"),iTween.Hash("y",0.0636,"time",0.5,"delay",0.75,"easeType","easeOutElastic"));
	}

	// An owned item (saved '1') shows no price and "Available"; another is kept for Buy with its price.
	bool ShowPrice(char saved, int item, int[] costs)
	{
		bool owned=saved=='1';
		if(owned)
		{
			Cost.text=string.Empty;
		}
		else
		{
			checkstatusnumber=item;
			Cost.text=costs[item].ToString();
		}
		Buy.GetComponent<GUITexture>().texture=Resources.Load(owned ? "Available" : "Buy") as Texture2D;
		return owned;
	}

	static void Unlock(string key, int number)
	{
		char[] character=PlayerPrefs.GetString(key).ToCharArray();
		character[number-1]='1';
		PlayerPrefs.SetString(key,new string(character));
	}

	void Checkstatus(int Upgradenumber, int upgradecost, string nameofupgrade)
	{
		if(upgradecost<=PlayerPrefs.GetInt(gameEnum.Earnedcash))
		{
			ispurchased=true;
			print("num and cost"+Upgradenumber+" "+upgradecost+"name "+Upgradename);
			PlayerPrefs.SetInt(gameEnum.Earnedcash,(PlayerPrefs.GetInt(gameEnum.Earnedcash)-upgradecost));
			Earnedcash.text=PlayerPrefs.GetInt(gameEnum.Earnedcash).ToString();
			
			if(nameofupgrade=="Bike")
			{
				Unlock(gameEnum.Bikesunlocked,Upgradenumber);
				countbike=Upgradenumber;
				biketexturechange.isbikeclicked =true;
				print("In bike");
			}
			if(nameofupgrade=="Helmet")
			{
				Unlock(gameEnum.Helmetsunlocked,Upgradenumber);
				counthelmet=Upgradenumber;
		 		GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Changehelmettexture();
				print("In Helmet");
			}
			if(nameofupgrade=="Jersey")
			{
				Unlock(gameEnum.Jerseyunlocked,Upgradenumber);
				countjersey=Upgradenumber;
		 		GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Changejersytexture();
				print("In Jersey");
			}
			if(nameofupgrade=="Pack")
			{
				Unlock(gameEnum.Packsunlocked,Upgradenumber);
				countpack=Upgradenumber;
		 		GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Changepacktexture();
				print("In Pack");
			}
			if(nameofupgrade=="Trouser")
			{
				Unlock(gameEnum.Trouserunlocked,Upgradenumber);
				countpaint=Upgradenumber;
		 		GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Changepainttexture();
				string save03=PlayerPrefs.GetString(gameEnum.Trouserunlocked);
				print(save03+" "+save03+"num "+Upgradenumber);
				print("In Trouser");
			}
			
			Cost.text=string.Empty;
			Buy.GetComponent<GUITexture>().texture=Resources.Load("Available") as Texture2D;
			Checklocks();	
			checkstatusnumber=0;
			

		}
		else
		{Cost.text="NO CASH";}
	}
	
	
	
	
	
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
		
		foreach(string key in rowKeys)
		{
			if(!PlayerPrefs.HasKey(key))
			{
				PlayerPrefs.SetString(key,"100000000");
			}
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.Earnedcash))
		{
			PlayerPrefs.SetInt(gameEnum.Earnedcash,0000);
		}
		
		foreach(string key in new string[]{gameEnum.Likeus,gameEnum.Share,gameEnum.Download,gameEnum.Booster,gameEnum.Pro,gameEnum.Super,gameEnum.Mega})
		{
			if(!PlayerPrefs.HasKey(key))
			{
				PlayerPrefs.SetString(key,"false");
			}
		}
	}

	void Checklocks()
	{
		for(int i=0;i<13;i++)
		{
			FadeLock("Level"+(i+1),PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=i+1);
		}
		for(int i=0;i<9;i++)
		{
			for(int r=0;r<rowKeys.Length;r++)
			{
				FadeLock(rowNames[r]+(i+1),PlayerPrefs.GetString(rowKeys[r])[i]!='0');
			}
		}
	}

	// An open level or owned item shows whole, a locked one faded.
	static void FadeLock(string name, bool open)
	{
		iTween.FadeTo(GameObject.Find(name).gameObject,iTween.Hash("alpha",open ? 1 : 0.3,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
	}
}
