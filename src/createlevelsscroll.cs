/*
 * Builds one tile for each level name saved in the "createulevels" PlayerPrefs string, parents
 * each tile to createbuttonsholder and gives its prevCreated component that name.
 */
using UnityEngine;
using System;

public class createlevelsscroll : MonoBehaviour {
	public GameObject createbuttonsholder;
	//hit area for created levels button
	private GUITexture hitareaforbuttons;
	//level count
	private int count;
	public Texture[] aaa;
	public static createlevelsscroll mee;
	public float alphaa = 1;// alpha
	private int newCount = 1;
	// Use this for initialization
	void  Start(){
		mee = this;
		
	}
	public void setCreatedItems()
	{print("creating previous level box Items"+PlayerPrefs.GetString("createulevels"));
		string[] items = PlayerPrefs.GetString("createulevels").Split('_');
		foreach(string ss in items)
		{
			
		}
		for(int i=0; i <items.Length ; i++)
		{
			// The split keeps empty pieces, so names of 2 characters or fewer are skipped here.
			// The x position still uses the raw index, so a skipped entry leaves a gap; for
			// example, index 3 sits at 0.01 + 3/5.3 ≈ 0.576.
			if(items[i].Length > 2)
			{
				
				GameObject tile = Instantiate(Resources.Load("Createlvlgroup"), new Vector3 (0.01f+i/5.3f,0.01f,1), Quaternion.identity)as GameObject;
				tile.name = "tile"+(i+1);
				tile.transform.parent = createbuttonsholder.transform;
				print(tile +"ffff"+items[i]+"iteams");
				tile.GetComponent<prevCreated>().levelName = items[i];
			}
		}
	}
	// Update is called once per frame
	void  Update(){
		
		
	}
	
}
