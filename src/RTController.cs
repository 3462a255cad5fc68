/*
 * Lets the user drag and turn a placed object with an on-screen controller. Each frame, Update
 * reads the left mouse button and raycasts from cameraUsing to pick an object in InventortList. It
 * then either rotates that object by the mouse's angle around the controller or moves it with the
 * mouse's world position, optionally rounded to a grid. Selection and controller state live in
 * static fields that other scripts read and set. On release, the controller's position or angle is
 * compared with fixed boxes to step the Tutorialhelp and TutorialCheck tutorials forward.
 * DeleteObject removes and destroys the selection, and OnMouseDown records the grab offset that
 * snapped dragging reuses.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// The real-time controller is for the user to rotate and move an object that have been placed inside the editor.
/// </summary>
public class RTController : MonoBehaviour
{
	/// <summary>
	/// Candidates for selection: only a raycast hit whose GameObject is in this list sets
	/// currentSelectedObject, highLightedObject and selectedObject on a press.
	/// </summary>
	public static List<GameObject> InventortList = new List<GameObject>();
	//these gameobjects are for further processing, would be set in game scene, and would not set these again in the RTcontroller script
	public static GameObject currentSelectedObject = null;
	/// <summary>
	/// The object that turning and dragging act on. It is set only by a successful pick and is not
	/// cleared when a press misses, so a later press on RotatingPlane still drives the last picked
	/// object.
	/// </summary>
	public static GameObject highLightedObject = null;
	/// <summary>
	/// True while the controller sits over an object: set when a turn or drag begins, and cleared
	/// each time the controller is moved away to (-200, 0, -3).
	/// </summary>
	public static bool ControllerOnScreen = false;
	/// <summary>
	/// Used by snapping, the dead-point check and DeleteObject; cleared on most presses before the
	/// raycast picks again.
	/// </summary>
	public static GameObject selectedObject = null;

	private float objMinY = -5.2f;
	/// <summary>
	/// Multiplier applied after rounding in the snapped drag; with 1 the rounded coordinate is used
	/// as is.
	/// </summary>
	private float gridSize = 1f;
	/// <summary>
	/// When true, dragging takes the rounded path in Update, which also uses the offset recorded by
	/// OnMouseDown.
	/// </summary>
	public static bool SnapOn = false;

	/// <summary>
	/// Set true on left-button release and false on the next counted press.
	/// </summary>
	public static bool MouseRealsedNow = false;

	private GameObject RTcontrollers;

	private bool isVisible = false;//visible when an object is selected 
	private bool isRotating = false;//RTController turning
	private bool isTranslating = false;//RTController moving
	/// <summary>
	/// Degrees added to the mouse angle while turning, so the object keeps its angle on the first
	/// frame; reset to 0 on release.
	/// </summary>
	private float rotoffset = 0f;

	/// <summary>
	/// Object position minus mouse world position at grab time, in x and y, so the object keeps its
	/// distance from the cursor while dragged.
	/// </summary>
	private Vector2 transOffset;

	//after clicking on an object, the controller is moved to the object's position and visible
	private bool thisSelected = false;

	/// <summary>
	/// rotX and rotY are not assigned in this class, so they stay 0 and turning changes only the z
	/// angle.
	/// </summary>
	private float rotX;
	private float rotY;

	private Ray ray;
	private RaycastHit rayinfo;

	private Vector3 angleVector;

	private GameObject clsoobtn;

    /// <summary>
    /// Set in Start to this component so other scripts can reach it.
    /// </summary>
    public static RTController instance;

    private Vector3 prevPosition;
    /// <summary>
    /// Used for the raycast and the screen/world conversions, except the depth in the unsnapped
    /// drag, which reads Camera.main.
    /// </summary>
    public Camera cameraUsing;

    Vector3[] SelectedObjectVertices;
    Vector3 currentObjectVertices;

    GameObject prevObject;


    // Use this for initialization
    void Start()
	{
        // The controller starts parked at x = -200 with ControllerOnScreen false, until a pick
        // brings it onto an object.
        instance = this;
        transform.position = new Vector3(-200f, 0f, 0f);
		ControllerOnScreen = false;
	}

    /// <summary>
    /// Last mouse screen point seen by the snapped drag; frames where the mouse has not moved from
    /// it are skipped.
    /// </summary>
    Vector3 prepos = new Vector3();

    /// <summary>
    /// Each is set to "Locked" by a Tutorialhelp check: Poslock on release inside a box, Rotlock
    /// while turning within an angle band.
    /// </summary>
    string Poslock, Rotlock;
    void Update()
	{
        // Two or more touches skip the whole frame, so multi-touch never selects or moves objects.
        if(Input.touchCount > 1) {
            return;
        }
        if (Poslock == "Locked" && Rotlock == "Locked") // this reset is checking the number of locks and them incrementts the tutorialhelper
        {
            if(Tutorialhelp.Obj != null)
            {
                if(Tutorialhelp.HelpMode == true)
                {
                    Tutorialhelp.Obj.HideRTController();
                
                    Tutorialhelp.Helpcount = Tutorialhelp.Helpcount + 1;
                    Tutorialhelp.Obj.Nexthelp();

                }
            }
            // With both locks set, the component disables itself, so this step runs once and no
            // later frame handles input; the return also skips the rest of this frame.
            GetComponent<RTController>().enabled = false;
            return;
        }

        // prevPosition is refreshed every frame while snapping is on and something is selected.
        if (SnapOn == true && selectedObject != null)
        { 
            prevPosition = selectedObject.transform.position;
        }
        // In test mode the controller is hidden every frame and no mouse input is handled.
        if (MainView.nowinTestMode == true) {
			transform.position = new Vector3 (-200f, 0f, -3f);
			ControllerOnScreen = false;
			return;
		}

		// Release: stops the drag sound, ends any turn or drag, and clears rotoffset before the
		// tutorial checks run.
		if (Input.GetMouseButtonUp (0)) {
            GameObject.Find("Soundmanager").SendMessage("Stopsound");
			if (isTranslating)
				thisSelected = true;

			isRotating = false;
			isTranslating = false;
			rotoffset = 0f;

			// Both planes are found by name in the whole scene and dimmed back to alpha 0.3;
			// starting a turn or drag raises the active plane to 0.8.
			GameObject planeTransObj = GameObject.Find ("TranslatingPlane");
			Color PlanColor = planeTransObj.transform.gameObject.GetComponent<Renderer> ().material.color;
			PlanColor.a = 0.3f;
			planeTransObj.transform.gameObject.GetComponent<Renderer> ().material.color = PlanColor;

			planeTransObj = GameObject.Find ("RotatingPlane");
			PlanColor = planeTransObj.transform.gameObject.GetComponent<Renderer> ().material.color;
			PlanColor.a = 0.3f;
			planeTransObj.transform.gameObject.GetComponent<Renderer> ().material.color = PlanColor;

            MouseRealsedNow = true;

           

            if (selectedObject != null)
            {

                // When the released object sits below TutorialCheck.Deadpoint, the dead point is
                // lowered to 5 units beneath it. For example, an object at y = -12 with Deadpoint
                // -10 moves Deadpoint to -17.
                if (selectedObject.transform.position.y < TutorialCheck.Deadpoint)
                {
                    TutorialCheck.Deadpoint = selectedObject.transform.position.y - 5;
                    print(selectedObject.transform.position.y + " kill point");
                }
            }
            

            if (Tutorialhelp.Obj)//LVL1 MODE  // releasing the user from moveing the X component 
            {
               
                // The controller, which follows the object while dragging, must be released inside
                // x 20..30 and y -5..-2. Then the position lock is set and Helpcount becomes 3.
                if(gameObject.transform.position.x >= 20)
                    if(gameObject.transform.position.x <= 30)
                        if(gameObject.transform.position.y <= -2)
                            if(gameObject.transform.position.y >= -5 )
                            {
                                Tutorialhelp.Helpcount = 3;
                                Poslock = "Locked";
                                print(" objectmatched  ");
                            }
                   
                
            }

            // Each tutorial step tests the controller's release point. A match raises HelpCount
            // and shows allTextures[HelpCount] in MainPopUp, so the order of these branches
            // matches the step order.
            if (TutorialCheck.inTutorialMoode)
            {
                if(TutorialCheck.HelpCount == 1)
                {
                    // Step 1 passes when the release is inside x 4.5..6.6 and y -5.7..-4.5; the
                    // arrow is then shown pointing with Arrowdirection[0].
                    if(gameObject.transform.position.x >= 4.5f)
                        if(gameObject.transform.position.x <= 6.6f)
                            if(gameObject.transform.position.y <= -4.5f)
                                if(gameObject.transform.position.y >= -5.7f)
                                {
                                    TutorialCheck.HelpCount = TutorialCheck.HelpCount + 1;
                                    TutorialCheck.mee.MainPopUp.texture = TutorialCheck.mee.allTextures[TutorialCheck.HelpCount];
                                    TutorialCheck.mee.helpArrow.GetComponent<GUITexture>().enabled = true;
                                    TutorialCheck.mee.helpArrow.GetComponent<GUITexture>().texture = TutorialCheck.mee.Arrowdirection[0];
                                    TutorialCheck.mee.helpArrow.transform.position = new Vector3(0.67f, 0.62f, 0f);
                                    print(" objectmatched  ");
                                }
                }
                else if (TutorialCheck.HelpCount == 2)
                {
                    // Step 2 advances on any release and hides the arrow.
                    TutorialCheck.mee.helpArrow.GetComponent<GUITexture>().enabled = false;
                    TutorialCheck.HelpCount = TutorialCheck.HelpCount + 1;
                    TutorialCheck.mee.MainPopUp.texture = TutorialCheck.mee.allTextures[TutorialCheck.HelpCount];

                }
                else if (TutorialCheck.HelpCount == 5)
                {
                    // Step 5 needs x at least 16, y at most -3.2 and a local z angle above 16
                    // degrees.
                    if (gameObject.transform.position.x >= 16f)
                        if (gameObject.transform.position.y <= -3.2f)
                            if (gameObject.transform.localEulerAngles.z > 16f)
                            {   
                                print("entering  ");
                                TutorialCheck.HelpCount = TutorialCheck.HelpCount + 1;
                                TutorialCheck.mee.MainPopUp.texture = TutorialCheck.mee.allTextures[TutorialCheck.HelpCount];
                            }
                }

                else if (TutorialCheck.HelpCount == 6)
                {
                    // Step 6 advances on any release straight to step 9. It hides planess[2], then
                    // removes and destroys the selected object and clears both selection fields.
                    TutorialCheck.mee.helpArrow.GetComponent<GUITexture>().enabled = true;
                    TutorialCheck.mee.helpArrow.transform.position = new Vector3(0.05f, 0.71f, 0f);
                    TutorialCheck.mee.helpArrow.transform.position = new Vector3(0.3f, -0.01f, 0f);
                    TutorialCheck.mee.helpArrow.GetComponent<GUITexture>().texture = TutorialCheck.mee.Arrowdirection[1];
                    TutorialCheck.HelpCount = 9;
                    TutorialCheck.mee.MainPopUp.texture = TutorialCheck.mee.allTextures[TutorialCheck.HelpCount];
                    TutorialCheck.mee.planess[2].SetActive(false);
                    MainView.allobjs.Remove(selectedObject);
                    Destroy(selectedObject);
                    selectedObject = null;
                    currentSelectedObject = null;
                    TutorialCheck.mee.MainPopUp.texture = TutorialCheck.mee.allTextures[TutorialCheck.HelpCount];
                }
                else if(TutorialCheck.HelpCount == 7)
                {
                    // Step 7 passes when the controller is released at x of at least 6.5 and y of
                    // at most 0, moving on to step 8.
                    if(gameObject.transform.position.x >= 6.5f)
                        if(gameObject.transform.position.y <= 0f)
                        {
                            TutorialCheck.mee.helpArrow.GetComponent<GUITexture>().enabled = true;
                            TutorialCheck.mee.helpArrow.GetComponent<GUITexture>().texture = TutorialCheck.mee.Arrowdirection[0];
                            TutorialCheck.mee.helpArrow.transform.position = new Vector3(0.9f, 0.5f, 0f);
                            TutorialCheck.HelpCount = TutorialCheck.HelpCount + 1;
                            TutorialCheck.mee.MainPopUp.texture = TutorialCheck.mee.allTextures[TutorialCheck.HelpCount];
                        }
                }
            }
        }

        if (Input.GetMouseButtonDown(0)) {
        // Presses in the bottom strip are ignored, and MouseRealsedNow stays true. Screen.height -
        // Screen.height / 1.05 is about 4.8% of the height, for example about 47.6 px on a 1000 px
        // tall screen, measured from the bottom.
        if (Input.mousePosition.y < Screen.height - (Screen.height / 1.05f))return;


            MouseRealsedNow = false;
			// The close-button box starts at MainView.closeBtnBox and spans 20% of the screen
			// width to the right and 15% of the height downward. mousePos flips y so it is
			// measured from the top, like the box.
			float Yv = MainView.closeBtnBox.y + Screen.height * 0.15f;
			float Xv = MainView.closeBtnBox.x + Screen.width * 0.2f;
			Vector2 mousePos = new Vector2 (Input.mousePosition.x, Screen.height - Input.mousePosition.y);
            //clicking the close button
            if (Input.mousePosition.x >= MainView.closeBtnBox.x)
            {
                if (Input.mousePosition.x <= Xv)
                {
                    if (mousePos.y >= MainView.closeBtnBox.y)
                    {
                        if (mousePos.y <= Yv)
                        {
                            // After DeleteObject the press is still processed as a normal click
                            // below.
                            DeleteObject();
                        }
                    }
                }
            }

            ray = this.cameraUsing.ScreenPointToRay(Input.mousePosition);



            // Outside the tutorial, and in tutorial steps other than 1, 5, 7 and 8, each press
            // clears the selection and Inventory.point before the raycast. In those four steps the
            // earlier selection survives a press that picks nothing.
            if (TutorialCheck.inTutorialMoode && TutorialCheck.HelpCount != 1 && TutorialCheck.HelpCount != 5 && TutorialCheck.HelpCount != 7 && TutorialCheck.HelpCount != 8)
            {
                currentSelectedObject = null;
                selectedObject = null;
                Inventory.point = new Vector2(0, 0);
            }
            else if (!TutorialCheck.inTutorialMoode)
            {
                currentSelectedObject = null;
                selectedObject = null;
                Inventory.point = new Vector2(0, 0);
            }

            // A hit on a controller plane is not in the list, so the selection stays as cleared
            // above while highLightedObject keeps the last pick.
            if (Physics.Raycast(ray, out rayinfo, Mathf.Infinity))
            {
                for (int i = 0; i < InventortList.Count; ++i)
                {
                    if (InventortList[i] == rayinfo.transform.gameObject)
                    {

                        currentSelectedObject = InventortList[i];
                        highLightedObject = currentSelectedObject;
                        selectedObject = currentSelectedObject;
                        break;
                    }
                }
            }

			// A miss leaves rayinfo.transform null. A miss, or a hit on Plane003 or Crash, hides
			// the controller and gives input back to the camera slider and the Playarecontrols
			// textures. Tutorial steps 1, 5, 7 and 8 ignore such presses instead.
			if (rayinfo.transform == null || rayinfo.transform.name  == "Plane003" || rayinfo.transform.name == "Crash") {
                
                if (TutorialCheck.inTutorialMoode)
                {
                    if (TutorialCheck.HelpCount == 1 || TutorialCheck.HelpCount == 5 || TutorialCheck.HelpCount == 8 || TutorialCheck.HelpCount == 7)
                        return;
                }


                transform.position = new Vector3 (-200f, 0f, -3f);
				ControllerOnScreen = false;
				isRotating = false;
				isTranslating = false;
				RTCameraController.me.cameraSliderOnn = true;
				foreach ( Transform chil in GameObject.Find("Playarecontrols").transform) {
					chil.gameObject.GetComponent<GUITexture> ().enabled = true;
				}
			} else {
                // In the tutorial only a named piece may be picked: Curve90 at step 1,
                // One4CircleSmall at step 5, BoxBiglThin at step 7. Step 8 ignores the press, and
                // any other step above 1 stops here.
                if (TutorialCheck.inTutorialMoode)
                {
                    if (TutorialCheck.HelpCount == 1)
                    {
                        if (!selectedObject || selectedObject.name != "Curve90")
                        {
                            return;
                        }
                    }
                    else if (TutorialCheck.HelpCount == 5)
                    {
                        print((selectedObject ? selectedObject.name : "") + " aaaaaaaaaa");
                        if (!selectedObject || selectedObject.name != "One4CircleSmall")
                        {
                            return;
                        }
                    }
                    else if (TutorialCheck.HelpCount == 7)
                    {
                        if (!selectedObject || selectedObject.name != "BoxBiglThin")
                        {
                            currentSelectedObject = null;
                            selectedObject = null;
                            return;
                        }
                    }
                    else
                    {
                        if (TutorialCheck.HelpCount == 8)
                        {
                            return;
                        }
                     
                        if (TutorialCheck.HelpCount > 1)
                        {
                            currentSelectedObject = null;
                            selectedObject = null;
                            return;
                        }
                    }


                }
                // The press landed on an object or plane, so the camera slider is switched off
                // while the controller is in use.
                RTCameraController.me.cameraSliderOnn = false;

                if (highLightedObject && rayinfo.transform.name == "RotatingPlane")
                {
                    selectedObject = highLightedObject;
                    Color PlanColor = rayinfo.transform.gameObject.GetComponent<Renderer> ().material.color;
					PlanColor.a = 0.8f;
					rayinfo.transform.gameObject.GetComponent<Renderer> ().material.color = PlanColor;

					Vector3 PosodObj = cameraUsing.WorldToScreenPoint (gameObject.transform.position);
					Vector3 Posodmouse = Input.mousePosition;

					float initangle = Mathf.Atan2 ((Posodmouse.y - PosodObj.y), (Posodmouse.x - PosodObj.x));
					initangle *= Mathf.Rad2Deg;
					// Worked example: the mouse 30 degrees above the controller's screen point
					// gives sign 330; with the object at z = 10, rotoffset is 340. On the first
					// turning frame Update computes 30 + 340 = 370, the same as 10. At -30
					// degrees, sign is 30 and rotoffset 40, and Update maps the angle to 330, so
					// 330 + 40 = 370 again. The object then follows the change in mouse angle.
					float sign = 0f;

					if (initangle < 0) {
						sign = initangle * -1;
					} else {
						sign = (360 - initangle);
					}


					rotoffset = sign + highLightedObject.transform.eulerAngles.z;
					ControllerOnScreen = true;
					isRotating = true;
				}
                else if (highLightedObject)
                {
                    // A press on the highlighted object itself or on TranslatingPlane starts a
                    // drag.
                    if (rayinfo.transform == highLightedObject.transform || rayinfo.transform.name == "TranslatingPlane")
                    {
                        GameObject.Find("Soundmanager").SendMessage("Checksoundloop", 2);
                        selectedObject = highLightedObject;

                        // The depth is the object's z minus the camera's z, so the mouse point is
                        // projected to the object's depth before transOffset is taken.
                        float distanced = highLightedObject.transform.position.z - (cameraUsing.transform.position.z);
                        Vector3 mouseScreenPos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, distanced);
                        Vector3 mouseWorldPos = cameraUsing.ScreenToWorldPoint(mouseScreenPos);
                        transOffset.x = highLightedObject.transform.position.x - mouseWorldPos.x;
                        transOffset.y = highLightedObject.transform.position.y - mouseWorldPos.y;
                        prepos = mouseScreenPos;

                        isTranslating = true;
                        // The controller takes the object's angles plus the camera's angles, as
                        // the turning path also does.
                        transform.eulerAngles = highLightedObject.transform.eulerAngles + cameraUsing.transform.eulerAngles;

                        Transform planeTransObjd = transform.Find("TranslatingPlane");
                        Color PlanColor = planeTransObjd.gameObject.GetComponent<Renderer>().material.color;
                        PlanColor.a = 0.8f;
                        planeTransObjd.gameObject.GetComponent<Renderer>().material.color = PlanColor;

                        ControllerOnScreen = true;
                    }
                    else if (ControllerOnScreen)
                    {
                        // A hit on anything else hides the controller if it is shown.
                        transform.position = new Vector3(-200f, 0f, -3f);
                        ControllerOnScreen = false;
                        isRotating = false;
                        isTranslating = false;
                        RTCameraController.me.cameraSliderOnn = true;
                    }
                }
                else if (ControllerOnScreen)
                {
                    transform.position = new Vector3(-200f, 0f, -3f);
                    ControllerOnScreen = false;
                    isRotating = false;
                    isTranslating = false;
                    RTCameraController.me.cameraSliderOnn = true;
                }
			}
		}
        // Turning runs every frame until release, using the mouse angle around the controller's
        // current screen position.
        if (isRotating)
        {
            GameObject.Find("Soundmanager").SendMessage("Checksoundloop", 3);
            Vector3 Posod = cameraUsing.WorldToScreenPoint(gameObject.transform.position);


            Vector3 mousepos = Input.mousePosition;

			float ogangle = Mathf.Atan2 ((mousepos.y - Posod.y), (mousepos.x - Posod.x));
			ogangle *= Mathf.Rad2Deg;
			float sign = 0f;

			// A negative atan2 result is moved into 0..360; for example, -30 becomes 330.
			if (ogangle < 0) {
				sign = ogangle * -1;
				ogangle = 360 - sign;
			}

            angleVector = new Vector3(rotX, rotY, ogangle);
            angleVector.z += rotoffset;
            // The controller gets the angle plus the camera's angles, while the object gets the
            // plain angle as its local rotation.
            gameObject.transform.eulerAngles = angleVector + cameraUsing.transform.eulerAngles;
            highLightedObject.transform.localEulerAngles = angleVector;

            if (Tutorialhelp.Obj)
            {
                Vector3 angles = transform.eulerAngles;
                // The rotation lock needs the controller's z angle strictly between 20 and 25
                // degrees.
                if (angles.z > 20 && angles.z < 25)
                {
                    Rotlock = "Locked";
                    Tutorialhelp.Helpcount = 2;
                }
            }
        }

		if (isTranslating) {

            if (TutorialCheck.inTutorialMoode)
            {
                TutorialCheck.mee.helpArrow.enabled = false;
            }

            // Below y = -2205 the controller and object are held at that height, and no mouse
            // movement is applied that frame.
            if (gameObject.transform.position.y < -2205)
            {
                gameObject.transform.position = new Vector3(gameObject.transform.position.x, -2205, gameObject.transform.position.z);
                highLightedObject.transform.position = gameObject.transform.position;
            }
            else
            {


                // Reading a destroyed highLightedObject throws MissingReferenceException, for
                // example after DeleteObject or tutorial step 6. The catch then hides the
                // controller and ends the drag.
                try
                {

                    float distanced = highLightedObject.transform.position.z - Camera.main.transform.position.z;
                    Vector3 mouseScreenPos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, distanced);
                    if (SnapOn == false)
                    {
                        Vector3 mouseWorldPos = cameraUsing.ScreenToWorldPoint(mouseScreenPos);
                        // Unsnapped: the object goes to the mouse world point plus transOffset
                        // with z forced to 0, and the controller follows it.
                        highLightedObject.transform.position = new Vector3(transOffset.x + mouseWorldPos.x, transOffset.y + mouseWorldPos.y, 0);
                        gameObject.transform.position = highLightedObject.transform.position;
                    }
                    else
                    {
                        // Snapped: nothing moves until the mouse leaves prepos. Then the mouse is
                        // projected using the depth and offset from OnMouseDown, each axis is
                        // rounded and multiplied by gridSize, and transOffset is added. For
                        // example, 3.4 + 0.3 = 3.7 rounds to 4, and with transOffset.x 0.5 the
                        // object lands at 4.5. Mathf.Round sends exact halves to the even number.
                        if (prepos == mouseScreenPos)
                        {
                            return;
                        }
                        curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z - cameraUsing.transform.position.z);
                        curPosition = cameraUsing.ScreenToWorldPoint(curScreenPoint) + offset;
                        curPosition.x = Mathf.Round(curPosition.x) * gridSize;
                        curPosition.y = Mathf.Round(curPosition.y) * gridSize;
                        highLightedObject.transform.position = new Vector3(transOffset.x + curPosition.x, transOffset.y + curPosition.y, 0);
                        transform.position = highLightedObject.transform.position;
                        prepos = mouseScreenPos;
                    }
                }
                catch (MissingReferenceException)
                {
                    transform.position = new Vector3(-200f, 0f, -3f);
                    ControllerOnScreen = false;
                    isRotating = false;
                    isTranslating = false;
                    RTCameraController.me.cameraSliderOnn = true;
                
                }
            }
        }
    }

    /// <summary>
    /// Outside the tutorial, removes selectedObject from MainView.allobjs, destroys it and clears
    /// selectedObject. In the tutorial it does this only at step 8, where it also moves to step 9,
    /// repositions the arrow, hides planess[2] and clears currentSelectedObject; other steps only
    /// play the sound.
    /// </summary>
    public void DeleteObject()
    {
        GameObject.Find("Soundmanager").SendMessage("Checksound", 1);
        if (TutorialCheck.inTutorialMoode)
        {
            if (TutorialCheck.HelpCount == 8)
            {
                TutorialCheck.mee.helpArrow.transform.position = new Vector3(0.29f,-0.01f,0f);
                TutorialCheck.mee.helpArrow.GetComponent<GUITexture>().texture = TutorialCheck.mee.Arrowdirection[1];
                TutorialCheck.HelpCount += 1;
                TutorialCheck.mee.MainPopUp.texture = TutorialCheck.mee.allTextures[TutorialCheck.HelpCount];
                TutorialCheck.mee.planess[2].SetActive(false);
                MainView.allobjs.Remove(selectedObject);
                Destroy(selectedObject);
                selectedObject = null;
                currentSelectedObject = null;
            }
        }
        else
        {
        MainView.allobjs.Remove(selectedObject);
        Destroy(selectedObject);
        selectedObject = null;
        }
    }
    /// <summary>
    /// These fields are set by OnMouseDown and read by the snapped drag; before any such click they
    /// are zero vectors.
    /// </summary>
    Vector3 screenPoint;
    Vector3 offset;
    Vector3 scanPos;
    Vector3 curPosition;
    Vector3 curScreenPoint;
    /// <summary>
    /// Runs when this controller's own collider is clicked. It stores the controller's position,
    /// its screen point, and the offset from the mouse's world point to it.
    /// </summary>
    void OnMouseDown()
    {
        scanPos = gameObject.transform.position;
        screenPoint = cameraUsing.WorldToScreenPoint(scanPos);
        offset = scanPos - cameraUsing.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z - cameraUsing.transform.position.z));
    }
}
