using UnityEngine;
	
	/// <summary>
	/// IMGUI swipe row of images with position dots, drawn through a translated and rotated GUI
	/// matrix that is shared with the swipe control.
	/// </summary>
	public class ImageDisplayXYHorizontal : MonoBehaviour {
		public SwipeControlXY swipeCtrl;
		private Texture2D[] img;
		public Rect imgRect; // This is the rectangle, in which the image(s) are drawn
		public bool centerMatrixOnScreen = true; // useful when using the matrix for extagerrating the desired effect
		public Vector3 matrixPosition = Vector3.zero;
		private Vector3 prevMatrixPosition; //only used for updating the matrix
		public float matrixAngle; //only used for updating the matrix
		private float previousAngle; //only used for updating the matrix
		private Quaternion quat = Quaternion.identity; //only used for updating the matrix
		private Matrix4x4 matrix = Matrix4x4.identity; //only used for updating the matrix
		public bool expandInputAreaToFullWidth; // used to expand the clickable and drag-able area from the size of the texture to the full screen width
		public Texture2D[] dot = new Texture2D[2]; // dot int the 0 index is the normal one and the dot int the 1 index is the current one that is highlighted
		public bool displayAll; //used to display all of the image provided and  not only the one that will come around at the moment
		public Vector2 dotRelativeCenterPos; // the position fo the dot realtive to the center of the screen
		public bool debug;
		public GUIStyle debugBoxStyle;
		GameObject tweenObject; // Empty object for tweening with the matrx
		
		private Rect rect;
		private string clickedButton;
		public GUIText tex;


		int totalTextures = 30;
		void Awake(){
			tweenObject = new GameObject(); 															//empty object creation
			// All 30 slots hold the same texture, so the first one sizes the layout for the whole
			// row.
			img = new Texture2D[totalTextures];
			for(int i = 0; i < totalTextures; i++)
				img[i] = Resources.Load("Inventory/BoxBiglThin") as Texture2D;
			if(!swipeCtrl)
				swipeCtrl = gameObject.GetComponent<SwipeControlXY>();                           			// swipe object interface connector placement
			// An all-zero rect means unset; the default centers the texture on the matrix origin,
			// so a 200x100 texture gives (-100,-50,200,100).
			if(imgRect == new Rect(0,0,0,0))
				imgRect = new Rect(-img[0].width * 0.5f, -img[0].height * 0.5f, img[0].width, img[0].height); 	// placement of image
			// One swipe step equals one image width, so smoothValue.x counts images.
			swipeCtrl.pxDistBetweenValues.x = img[0].width; 												// establishing the Spacing between the images
			swipeCtrl.pxDistBetweenValues.y = 0; 														// not in use, because the swipe area is only horizontal
			// With 30 images the swipe stops at value 29.
			swipeCtrl.maxValue.x = img.Length - 1; // establishing the max value, so the swipe can stop at the last image
			swipeCtrl.maxValue.y = 0; // set to 0, because this swipe area is only horizontal
			if(expandInputAreaToFullWidth)
				swipeCtrl.SetActiveArea(new Rect(-Screen.width * 0.5f,
				                                 imgRect.y,
				                                 Screen.width,
				                                 imgRect.height));
			else
				swipeCtrl.SetActiveArea(imgRect); 														// sets up the default imgRect as the necessary areas for interactions.
			// Edge rects come from imgRect even when the input area is widened to the full screen.
			swipeCtrl.CalculateEdgeRectsFromActiveArea(imgRect); 										// calculates the next and the prev areas for swipe locations
			swipeCtrl.Setup(); 																			// activation function for the swipe values
			// Zero means unset; the default places the dots 14 px below the image's bottom edge,
			// e.g. 50 + 14 = 64 for a 100 px tall image.
			if(dotRelativeCenterPos == Vector2.zero) 													//if the values are not setup setting up the default values
				dotRelativeCenterPos.y = imgRect.height * 0.5f + 14;
			dotRelativeCenterPos = new Vector2(imgRect.x + imgRect.width * 0.5f + dotRelativeCenterPos.x,  //relativating the position of the dots to the swiper
			                                   imgRect.y + imgRect.height * 0.5f + dotRelativeCenterPos.y);
			if(centerMatrixOnScreen){ //if centered then apply the center postition
				// Adds to any set position, so it acts as an offset from screen center; rounding
				// keeps drawing on whole pixels.
				matrixPosition.x += Mathf.Round(Screen.width * 0.5f); 
				matrixPosition.y += Mathf.Round(Screen.height * 0.5f); 
			}
		}
		
		void OnGUI(){
			// The matrix is rebuilt only when angle or position changed; with no centering and
			// zero position and angle it stays identity.
			if(matrixAngle != previousAngle || matrixPosition != prevMatrixPosition){ // to update the matrix check with the prev calualtion to see if we need to update or not
				quat.eulerAngles = new Vector3(0,0,matrixAngle);                                                            // updating the angles of the matrix
				previousAngle = matrixAngle;                                                                                // setting up the previous angle
				matrix = Matrix4x4.TRS(matrixPosition,                                                                      // recreating the matrix with the new matrix postion where the quat is its axis 
				                       quat,
				                       Vector3.one);
				prevMatrixPosition = matrixPosition;                                                                        // setup of the prev position
				swipeCtrl.matrix = matrix;                                                                                  // sending the matrix to th eswipe controll so we can have a default matrix setting
			}
			// Reassigned on every pass, because the debug block below resets GUI.matrix to
			// identity.
			GUI.matrix = matrix;
			float x = tweenObject.transform.localPosition.x;
			float y = tweenObject.transform.localPosition.y;
			if(displayAll){ // displays all of the images with the details
				for(int i = 0; i < img.Length; i++){
					// Half-size images spaced at two thirds of the width. The row scrolls by that
					// spacing per swipe step.
					rect = new Rect(x + imgRect.width/1.5f * i - swipeCtrl.smoothValue.x * imgRect.width/1.5f, y,
					                imgRect.width/2, imgRect.height/2);
					GUI.DrawTexture(rect, img[i]);
					// An empty style draws no button background over the image.
					if(GUI.Button( rect ,"sdad", new GUIStyle() ))
					{
						clickedButton = "Button" + i;
						checkClick();
					}
				}
			}
			else{ // displays only one image - the next and the prev
				// Fraction from the nearest image, -0.5..0.5; at 2.3 image 2 shifts left by 0.3
				// widths at alpha 0.7 and image 3 shows at alpha 0.3.
				float xDiff = swipeCtrl.smoothValue.x - Mathf.Round(swipeCtrl.smoothValue.x);
				float xPos = imgRect.x - xDiff * imgRect.width;
				if(Mathf.Round(swipeCtrl.smoothValue.x) >= 0 && Mathf.Round(swipeCtrl.smoothValue.x) < img.Length){
					GUI.color = new Color(1,1,1,1 - Mathf.Abs(xDiff)); // creating an alpha for the appearence, so we can make the opacity values adjustable
					GUI.DrawTexture(new Rect(xPos,
					                         imgRect.y,
					                         imgRect.width,
					                         imgRect.height),
					                img[(int)Mathf.Round(swipeCtrl.smoothValue.x)]);
				}
				// Positive only while moving toward the previous image; a negative alpha skips the
				// draw.
				GUI.color = new Color(1,1,1, -xDiff);
				if(GUI.color.a > 0 && Mathf.Round(swipeCtrl.smoothValue.x) - 1 >= 0 && Mathf.Round(swipeCtrl.smoothValue.x) - 1 < img.Length)
					GUI.DrawTexture(new Rect(xPos - imgRect.width,
					                         imgRect.y,
					                         imgRect.width,
					                         imgRect.height),
					                img[(int)Mathf.Round(swipeCtrl.smoothValue.x) - 1]);
				GUI.color = new Color(1,1,1, xDiff);
				if(GUI.color.a > 0 && Mathf.Round(swipeCtrl.smoothValue.x) + 1 < img.Length && Mathf.Round(swipeCtrl.smoothValue.x) + 1 >= 0)
					GUI.DrawTexture(new Rect(xPos + imgRect.width,
					                         imgRect.y,
					                         imgRect.width,
					                         imgRect.height),
					                img[(int)Mathf.Round(swipeCtrl.smoothValue.x) + 1]);
				GUI.color = new Color(1,1,1, 1);
				
			}
			// When dot is non-empty, both the normal and the highlighted slot must be filled.
			if(dot.Length > 0){ // dots that indicate the position where we are.
				for(int i = 0; i < img.Length; i++){
					bool isCurrent = false;
					if(i == Mathf.Round(swipeCtrl.smoothValue.x))
						isCurrent = true;
					if(!isCurrent){
						// The row is centered on dotRelativeCenterPos; 30 dots of width 10 start
						// 150 px left of it.
						GUI.DrawTexture(new Rect(dotRelativeCenterPos.x - img.Length * dot[0].width * 0.5f + i*dot[0].width,
						                         Mathf.Round(dotRelativeCenterPos.y - dot[0].height * 0.5f),
						                         dot[0].width,
						                         dot[0].height),
						                dot[0]);
					}
					else{
						GUI.DrawTexture(new Rect(Mathf.Round(dotRelativeCenterPos.x - img.Length * dot[0].width * 0.5f + i*dot[0].width),
						                         Mathf.Round(dotRelativeCenterPos.y - dot[0].height * 0.5f),
						                         dot[0].width,
						                         dot[0].height),
						                dot[1]);
					}
				}
			}
			
			if(debug){
				GUI.Box(new Rect(-2,-2,4,4), GUIContent.none, debugBoxStyle);
				GUI.Box(imgRect,"imgRect with matrix",debugBoxStyle);
				GUI.Box(swipeCtrl.leftEdgeRectForClickSwitch,"<<",debugBoxStyle);
				GUI.Box(swipeCtrl.rightEdgeRectForClickSwitch,">>",debugBoxStyle);
				GUI.Box(swipeCtrl.activeArea, "activeArea",debugBoxStyle);
				// Back to screen space so the debug labels follow the mouse.
				GUI.matrix = Matrix4x4.identity;
				GUI.Label(new Rect(Input.mousePosition.x + 15,Screen.height - Input.mousePosition.y - 15,200,100), 
				          "screen-mouse: " + Input.mousePosition.x + ", " + Input.mousePosition.y 
				          +"\nscreen-touch + gui: " + Input.mousePosition.x + ", " + (Screen.height - Input.mousePosition.y));
				// Mouse relative to screen center, then mapped through the swipe matrix.
				Vector3 mp = new Vector3(Input.mousePosition.x - Screen.width*0.5f, Input.mousePosition.y - Screen.height*0.5f,0);
				Vector3 mp2 = swipeCtrl.matrix.MultiplyPoint3x4(mp);
				Vector2 mp3 = new Vector2(mp2.x - Screen.width*0.5f, mp2.y - Screen.height*0.5f);
				Vector2 mp4 = new Vector2(mp2.x - Screen.width*0.5f, Screen.height - mp2.y - Screen.height*0.5f);
				GUI.Label(new Rect(Input.mousePosition.x + 15,Screen.height - Input.mousePosition.y + 15,200,100), 
				          "matrix-mouse: "+Mathf.Round(mp3.x)+", "+Mathf.Round(mp3.y)
				          +"\nmatrix-touch + gui: "+Mathf.Round(mp4.x)+", "+Mathf.Round(mp4.y));
			}
		}
		
		void checkClick() {
			if(SwipeControlXY.canClickable)
			{
				print ("Clicked On "+clickedButton);
				tex.text = "Clicked On "+clickedButton;
			}
		}

	}
