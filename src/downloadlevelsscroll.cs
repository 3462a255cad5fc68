/*
 * Builds one tile for each level name in the "ulevels" PlayerPrefs string, parents each tile to
 * downloadbuttonsholder and passes the name to its prevDonloaded component.
 */
using UnityEngine;
using System;

public class downloadlevelsscroll : MonoBehaviour {
	public GameObject downloadbuttonsholder;
	//hit area for downloadeds button
	private GUITexture hitareaforbuttons;
	//level count
	private int count;
	public Texture[] aa;
	public static downloadlevelsscroll mee;
	public float alphaa = 1;// alpha
	private int newCount = 1;
	// Use this for initialization
	void  Start(){
		mee = this;
	
	}
	public void setDownloadedItems()
	{
		// Empty pieces are dropped, so "ab_cd__" gives two names placed at x 0.01 and about 0.199.
		string[] items = PlayerPrefs.GetString("ulevels").Split(new[] { '_' }, StringSplitOptions.RemoveEmptyEntries);
		print("user player pref=="+PlayerPrefs.GetString("ulevels"));
		for(int i=0; i <items.Length ; i++)
		{
			GameObject tile = Instantiate(Resources.Load("Downloadlevelsicon"), new Vector3 (0.01f+i/5.3f,0.01f,1), Quaternion.identity)as GameObject;
			tile.name = "tile"+(i+1);
			tile.transform.parent = downloadbuttonsholder.transform;
			tile.GetComponent<prevDonloaded>().levelName = items[i];
		}
	}
	// Update is called once per frame
	void  Update(){
		
		
	}
	
}
