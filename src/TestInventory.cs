/*
 * Builds a horizontal strip of inventory thumbnails under InventoryDisplay and lets the user fling
 * it sideways. Start loads one texture per name from Resources and creates an Item_i GUITexture
 * for each, placed side by side in pixels. Update moves the strip with the mouse and lets it glide
 * after release. It keeps the strip's x within -2..0, and after a steady hold logs the item under
 * the cursor.
 */
using UnityEngine;
using System.Collections.Generic;

public class TestInventory : MonoBehaviour
{
	public static bool showInventary = true;

	public float YPos;
	private float YOutPos  = -2.0f;	

	private bool inventaryPaused = false;

	private List<string>       imageName    = new List<string>(20);
	private List<Texture2D>    imageTexture = new List<Texture2D>(20);
	private List<GameObject>   Items        = new List<GameObject>(20);

	private Texture2D _bigcone, _bomb;
	private GameObject Item, mainObj;
	private float itemWidth;
		
	private bool mouseDown; 

	private float x_initPos;
	private float x_current;
	private float x_diff;
	float offset = 0.002f;
	private float outSpeed;
	private int timeCount;
	private bool clicked;

	
	// Use this for initialization
	void Start () {	
		// Item i's inset starts at i * itemWidth; on a 1000 px wide screen the items are 150 px
		// squares at x 0, 150, 300 and so on.
		itemWidth = Screen.width * 0.15f;
		mainObj = GameObject.Find("InventoryDisplay");
		#region imageName add
		imageName.Add("Inventory/BoxBiglThin");
		imageName.Add("Inventory/BoxSmallThin");
		imageName.Add("Inventory/Curve90");
		imageName.Add("Inventory/One4CircleSmall");
		imageName.Add("Inventory/One4Circle");
		imageName.Add("Inventory/Ramp");		
		imageName.Add("Inventory/InsideCurve");
		imageName.Add("Inventory/SmallCone");
		imageName.Add("Inventory/HalfCircle");
		imageName.Add("Inventory/BoxAngle");//LVL2UI
		imageName.Add("Inventory/BoxSmallThick");
		imageName.Add("Inventory/BoxBiglThick");
		imageName.Add("Inventory/HalfRamp");
		imageName.Add("Inventory/BigCone");
		imageName.Add("Inventory/CurveConeSmall");
		imageName.Add("Inventory/CurveConeLong");
		imageName.Add("Inventory/CircleRotater");
		imageName.Add("Inventory/circle");
		imageName.Add("Inventory/rocket");
		imageName.Add("Inventory/bomb");
		#endregion
		//load Textures from resource folder
		for(int i=0; i<imageName.Count; i++)
			imageTexture.Add( Resources.Load(imageName[i]) as Texture2D );	

		for(int i=0; i<imageName.Count; i++){
			Item = new GameObject("Item_"+i);
			Item.AddComponent<GUITexture>();
			Item.GetComponent<GUITexture>().texture = imageTexture[i];
			Item.GetComponent<GUITexture>().pixelInset = new Rect(i * itemWidth, 0, itemWidth, itemWidth);
			Item.transform.parent = mainObj.transform;
			// With zero scale, the GUITexture's on-screen size comes from pixelInset alone.
			Item.transform.localScale = new Vector3(0f, 0f, 0f);
			Item.transform.position = new Vector3(0f, 0.8f, 0f);
			Items.Add(Item);
		}
    }
	
	// Update is called once per frame
	void Update () {

	if(!inventaryPaused){
		if(Input.GetMouseButtonDown(0)){
			mouseDown = true;
			x_initPos = Input.mousePosition.x;
		}
		if(Input.GetMouseButtonUp(0)){
			mouseDown = false;

			timeCount = 0;
			clicked = false;
		}
		if(mouseDown){
				// In the tutorial, dragging is allowed only at step 12; the early return also
				// skips the clamping below.
				if (TutorialCheck.inTutorialMoode && TutorialCheck.HelpCount != 12)
                    return;
                
				timeCount ++;
				x_current = Input.mousePosition.x;
				// x_initPos is reset every frame, so x_diff is the movement since the last frame;
				// 50 px gives an outSpeed of 0.1.
				x_diff = x_current - x_initPos;
				x_initPos = x_current;
			
				outSpeed = x_diff * offset;
				
				mainObj.transform.position += new Vector3(outSpeed, 0f, 0f);
			
			if(!clicked){
				// After more than 5 held frames with at most 1 px of movement per frame, the first
				// item under the cursor is logged, once per press.
				if(timeCount >5){
					if(x_diff >= -1 && x_diff <= 1 ){
						clicked = true;
                        for (int i = 0; i < Items.Count; i++)
                        {
                            if (Items[i].GetComponent<GUITexture>().HitTest(Input.mousePosition))
                            {
								print("clicked obj: " + Items[i].GetComponent<GUITexture>().texture.name);
								break;
                            }
                        }
					}
				}
			}
		}else{
			// After release the speed decays by 0.89 per frame, for example 0.1, then 0.089, then
			// about 0.079.
			outSpeed = outSpeed * 0.89f;		
			mainObj.transform.position += new Vector3(outSpeed, 0f, 0f);
		}
		if(mainObj.transform.position.x > 0.0f){
			x_diff = 0;
			mainObj.transform.position = new Vector3(0.0f, mainObj.transform.position.y,mainObj.transform.position.z);
		}
		if(mainObj.transform.position.x < -2.0f){
			x_diff = 0;
			mainObj.transform.position = new Vector3(-2.0f, mainObj.transform.position.y,mainObj.transform.position.z);
		}
	}
	}
}
