/*
 * Drives an opponent bike whose body eases each frame toward the shared static PositionUpdated,
 * while FixedUpdate turns the stored lean (_horizontal) and throttle (_vertical) inputs into rider
 * poses, hip pushes and drive forces. Those inputs come from PassJoyStickValues or
 * JoyStickFunction. Two short raycasts under the wheels decide which forces apply and when the
 * body may be spun directly. ConvertBodyTo3D freezes the 2D bike and schedules a level-fail
 * notice, and the coroutines add timed bursts of force while the back wheel is grounded.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class RBikeOpponent : MonoBehaviour {
/// <summary>
/// Assigned in Start, so FixedUpdate, ApplyTorqueBike and the force coroutines need Start to have
/// run first.
/// </summary>
Rigidbody2D body;
public Rigidbody2D frontwheel, backwheel, charbody;
public WheelJoint2D backwheeljoint, frontwheeljoint;
public GameObject FSuspension, BWheelRod;
public Transform COM;

/// <summary>
/// _horizontal is the lean input, where positive leans forward. _vertical is the throttle, where
/// positive drives along BikeDirection.
/// </summary>
public float _horizontal, _vertical;
Vector2 BikeDirection;
RaycastHit hit;
float angvel;

public GameObject AnChar, PhChar, bike3d_col;
GameObject fullset;
/// <summary>
/// Front wheel collider radius; it sets both the ray start offset and the ray length under each
/// wheel.
/// </summary>
float wheelradius;

public int holded;
public bool IsMobile;
public GameObject LeanJoyStick;

RaycastHit2D rayHit_front, rayHit_back;

public GameObject Hipp, rightLeg, leftleg, righthand, lefthand,BikeParent;

/// <summary>
/// Static, so every instance pulls toward the same point in Update.
/// </summary>
public static Vector3 PositionUpdated;
public Renderer oppPic;

void Awake()
{
    PositionUpdated = transform.position;
        oppPic.gameObject.SetActive(false);
}

	// Use this for initialization
	void Start () {
        LeanJoyStick =  GameObject.Find("LeanJoyStick");
		body = GetComponent<Rigidbody2D>();
        // Takes the centre of mass from COM's local x and y.
        body.centerOfMass = new Vector2(COM.localPosition.x, COM.localPosition.y);
		// Turning PhChar off and back on makes its components run their disable and enable
		// callbacks.
		PhChar.SetActive (false);
        PhChar.SetActive(true);
        wheelradius = frontwheel.transform.GetComponent<CircleCollider2D>().radius;
        holded = 0;
        // Vector3.one is treated as meaning no save point, and any other value moves the parent
        // there.
        if (GameController.savepoint != Vector3.one) {
            transform.parent.position = GameController.savepoint;
        }
		IsMobile = true;
		if(SoundManager.obj){
			SoundManager.obj.stopBikeSound();
			
			SoundManager.obj.playBikeSound(1,0f,true);}
}
	
	/// <summary>
	/// Lifts the bike 2 units and resets its rotation to upright.
	/// </summary>
	void Regenerate()
    {
        Vector3 position = transform.position;
        position.y += 2;
        transform.position = position;
        transform.rotation = Quaternion.Euler(Vector3.zero);
        isRegenerating=false;
    }
    void RemoveJoints()
    {
        // Gives the hips the bike's velocity with x tripled, so (4,1) becomes (12,1,0), then
        // disables each limb object that carries a HingeJoint.
        PhChar.transform.Find("Hips001").GetComponent<Rigidbody>().velocity = new Vector3(body.velocity.x * 3, body.velocity.y, 0);
        rightLeg.GetComponent<HingeJoint>().gameObject.SetActive(false);
        leftleg.GetComponent<HingeJoint>().gameObject.SetActive(false);
        righthand.GetComponent<HingeJoint>().gameObject.SetActive(false);
        lefthand.GetComponent<HingeJoint>().gameObject.SetActive(false);
    }
    public void ClearBikeSet()
    {
        Destroy(fullset);
        Destroy(bike3d_col);
        Destroy(PhChar);
        Destroy(AnChar);
    }
	// Convert Body to 3D
	public void ConvertBodyTo3D() {

		// In multiplayer nothing is frozen and no fail is scheduled.
		if(Menu_BikeMaster.IsMultiPlayer){return;}

		// Makes the 2D body kinematic and zeroes its velocity so the 3D collider's rigidbody takes
		// over the motion.
		GetComponent<Rigidbody2D> ().isKinematic = true;

		Rigidbody2D body = GetComponent<Rigidbody2D> ();
		body.velocity = new Vector2 (0, 0);

		bike3d_col.GetComponent<Rigidbody> ().isKinematic = false;

		frontwheel.isKinematic = backwheel.isKinematic = true;



		// The delay is 2 s in normal levels and 0.5 s in these two scenes, but NotifyLevelFail
		// only logs in those scenes.
		if (Application.loadedLevelName != "LevelEditor" && Application.loadedLevelName != "LEVEL_USERS")
        {
            Debug.Log("notify lfail to GameCOntroller");
            Invoke("NotifyLevelFail", 2);
        }
        else
        {
            Invoke("NotifyLevelFail", 0.5f);
        }

		// The crash clip plays only if the level was not already completed.
		if (SoundManager.obj && !GameController.isLevelCompleted) {SoundManager.obj.PlaySource2Clip(1,0);}


	}
    void NotifyLevelFail()
    {
        Debug.Log("Notifying level fail.. in Rbike " + Application.loadedLevelName);
        if (Application.loadedLevelName != "LevelEditor" && Application.loadedLevelName != "LEVEL_USERS")
        {
            GameController.NotifyLevelFail();
        }
        
    }
	public void PassJoyStickValues(float _horiz,float _vert)
	{
		_horizontal = _horiz;
		_vertical = _vert;
	}
    int hipPush;
    bool Isbooster;
	/// <summary>
	/// A lerp factor of 0.5 halves the remaining gap each frame: a 4 unit gap becomes 2, then 1.
	/// </summary>
	void Update () {

        transform.position = Vector3.Lerp(transform.position, PositionUpdated,0.5f);

	}
	
	
	

	// Fixed update
	void FixedUpdate(){


		// Lean input takes priority. Without it, the pose follows the z angle in the 0–360 range:
		// 60 gives LeanForward, 300 gives LeanBackWard, 20 or 357 gives RidePose, and 5 or 180
		// gives LeanNormal.
		if (_horizontal > 0.0f) {
						
			CharController.obj.LeanForward();
			
			
		} else if (_horizontal < 0.0f) {
			
			CharController.obj.LeanBackWard();
			
		}	else {
						
			
			if (body.transform.localEulerAngles.z > 45.0f && body.transform.localEulerAngles.z < 90.0f) {
				
				CharController.obj.LeanForward();
				
				
			}
			
			else if (body.transform.localEulerAngles.z > 270.0f && body.transform.localEulerAngles.z < 315.0f) {
				
				CharController.obj.LeanBackWard();
				
				
			}
			
			else if (body.transform.localEulerAngles.z > 10.0f && body.transform.localEulerAngles.z < 45.0f||body.transform.localEulerAngles.z <= 360.0f && body.transform.localEulerAngles.z > 355.0f) {
				
				CharController.obj.RidePose();
				
				
			}
			
			else  {
				
				CharController.obj.LeanNormal();
				
				
			}
			
			
		}




		//=========================///
		
		if (_vertical > 0.0f && _horizontal == 0.0f) {
		
		CharController.obj.RidePose();
		// Random.Range with ints excludes the upper bound, so the hip is pushed back by 100 to 399
		// and up by 400.
		hipPush=Random.Range(100,400);
		
		Hipp.GetComponent<Rigidbody>().AddForce(-1*hipPush,400,0);

	}
	
	else if (_vertical == 0.0f) {
		
		Hipp.GetComponent<Rigidbody>().AddForce(10,50,0);
		runOnce=true;
		SmoothFollowCs.mee.Islongview3=SmoothFollowCs.mee.Islongview2=SmoothFollowCs.mee.Islongview=false;
		
	}
	
	else if (_vertical < 0.0f) {
		
		SmoothFollowCs.mee.Islongview3=SmoothFollowCs.mee.Islongview2=SmoothFollowCs.mee.Islongview=false;
	}

		// At a forward speed of 2 or less, the long camera views are turned off whatever the
		// input.
		if (body.velocity.x <= 2) {
			SmoothFollowCs.mee.Islongview3=SmoothFollowCs.mee.Islongview2=SmoothFollowCs.mee.Islongview=false;
				}


		// Each ray starts just below its wheel along the bike's down axis and is radius plus 0.01
		// long, so a hit means ground is touching or near that wheel.
		Vector2 frontRayOrigin = (Vector2)(frontwheel.transform.position - transform.up * (wheelradius + 0.01f));
		Vector2 backRayOrigin = (Vector2)(backwheel.transform.position - transform.up * (wheelradius + 0.01f));
		
		rayHit_front = Physics2D.Raycast (frontRayOrigin, -transform.up, wheelradius + 0.01f);
		rayHit_back = Physics2D.Raycast (backRayOrigin, -transform.up, wheelradius + 0.01f);
		

		
		// Unit vector from the back wheel to the front wheel; all drive and boost forces act along
		// it.
		BikeDirection = frontwheel.position - backwheel.position;
		BikeDirection.Normalize();



		 // Leaning forward gives a negative value: _horizontal 1 gives -80.
		 angvel = (-_horizontal) * 80f;
		
		
		
		

		
		// Drive force applies only while the back wheel is grounded and the rider is not leaning
		// forward.
		if (rayHit_back.collider != null && angvel >= 0.0f) {
			
			ApplyTorqueBike(movingforce);
			
		}
		
		if (angvel != 0) {
			
			// nose up and no rider to rotate manually
			
			if (angvel > 0.0f) {
				// A backward lean sets the spin directly, whether grounded or not.
				body.angularVelocity = angvel;
			} else {
				
				
				// A forward lean spins the bike freely only while the front wheel is airborne.
				if (rayHit_front.collider == null) {
					body.angularVelocity = angvel;
				}
				
				
				if (rayHit_back.collider != null)
				{
					// With the back wheel down, a forward lean pushes with 1500 and spins the bike
					// only when it is nearly stopped (x speed 0.2 or less).
					ApplyTorqueBike(1500);
					if (body.velocity.x <=0.2)
					   body.angularVelocity = angvel;
					// to stop wheel standing
					frontwheel.AddTorque(-500 * _vertical);
				}
				else
					if (rayHit_back.collider == null)
				{
					if (body.velocity.x <= 0.2)
						body.angularVelocity = angvel;
				}

			}
		
		}
		
		if (rayHit_back.collider == null)
		{
			// An airborne back wheel still turns under throttle, with -100 torque per unit of
			// _vertical.
			backwheel.AddTorque(-100 * _vertical);
		}
		
		// Suspension and rod are visual only: they follow the wheel positions after the physics
		// step.
		FSuspension.transform.position = frontwheel.transform.position;
		
		Vector3 rodDirection = backwheel.transform.position - BWheelRod.transform.position;
		Vector3 rodAngles = BWheelRod.transform.eulerAngles;
		// Angle of the rod-to-wheel vector; for example, (1,1) gives 45 degrees.
		float angle = Mathf.Atan2(rodDirection.y,rodDirection.x);
		rodAngles.z = angle * Mathf.Rad2Deg ;
		BWheelRod.transform.eulerAngles = rodAngles;
		
		if (Speed_txt != null) {
		  	Speed_txt.text = "Speed : "+body.velocity.x+ " : "+_horizontal;
		}
		
		//  max speed 
		if(body.velocity.x >= 17)
		body.velocity = new Vector3(17,body.velocity.y,0);

	}


	private void removeForce() {

		forceAdding = 0;

	}

	public void SetBoosterForce()
	{
		// Isbooster becomes true only once a boost step finds the back wheel grounded.
		if (!Isbooster) {
			StartCoroutine (AddBForce ());
		}
	}


	float forceAdding = 200f;

	// Torqe updated
	public void ApplyTorqueBike(int force) {
		// Pushes only while x speed is within -15 to 18. With _vertical 1 and force 1500, the push
		// is 1500 along BikeDirection, and a throttle of 0 adds nothing.
		if (body.velocity.x <= 18) {
			if (body.velocity.x >= -15) {
				body.AddForce (_vertical * BikeDirection * force);
			}
		}
	}

	public float BoostSpeed = 1500f;
	IEnumerator AddBForce()
	{
		// Runs 200 steps, each waiting at least 0.01 s, and each step pushes only if the back
		// wheel touched ground on the last FixedUpdate.
		for (int i = 0; i < 200; i++) {
			
			if (rayHit_back.collider != null) {
				body.AddForce (BikeDirection * BoostSpeed);
				Isbooster = true;
			}
			yield return new WaitForSeconds (0.01f);
		}
		Isbooster = false;
	}
	
	public IEnumerator Addangularforce()
	{
		// Resets time scale to normal, then runs 100 steps of a strong upward push plus 2000
		// forward while grounded.
		Time.timeScale=1;
		for (int i = 0; i < 100; i++) {
			
			if (rayHit_back.collider != null) {
				body.AddForce (transform.up * 12000);
				body.AddForce (BikeDirection *  2000);
			}
			yield return new WaitForSeconds (0.01f);
		}
	}

	void JoyStickFunction()
	{
		if(JoyStickTest.joystickActivated)
		{
			if(onPress)
			{
				// While pressed, the offset is half the drag distance from initXpos. When
				// released, it halves on each call, so the lean decays toward zero.
				xDeff = Input.mousePosition.x - initXpos;
				offset = xDeff* 0.5f;
				
				
			}else{
				
				offset = offset * 0.5f;
				
			}
			
			offset = Mathf.Clamp(offset,-1.0f,1.0f);
			// Any offset beyond ±0.1 already gives full lean: drag 0.1 gives offset 0.05 and
			// _horizontal 0.5.
			_horizontal = offset*10;
			
			if(_horizontal < -1)
			{
				_horizontal = -1;
				
			}else if(_horizontal > 1)
			{
				_horizontal = 1;
			}
			
			
			LeanJoyStick.transform.position = new Vector3(offset+LeanJoyStick.transform.position.x,LeanJoyStick.transform.position.y,LeanJoyStick.transform.position.z);
			
			objPos = LeanJoyStick.transform.position;
			// maxRight is passed as the minimum and maxLeft as the maximum, keeping the knob's x
			// between -7 and -5.
			objPos.x = Mathf.Clamp(LeanJoyStick.transform.position.x, maxRight,maxLeft);
			
			LeanJoyStick.transform.position = objPos;
			
			if(!onPress)
			{
				if(LeanJoyStick.transform.position.x >= maxRight || LeanJoyStick.transform.position.x <= maxLeft)
				{
					// Once released at an edge, the knob eases back toward x = -6.
					LeanJoyStick.transform.position = Vector3.Lerp (LeanJoyStick.transform.position, new Vector3 (-6, LeanJoyStick.transform.position.y, LeanJoyStick.transform.position.z), 10f * Time.deltaTime);
				}
			}
			
		}

	}//JoystickFun

	private float maxRight = -7.0f;

	private float maxLeft = -5.0f;

	Vector3 objPos = Vector3.zero;

	bool runOnce = true;

	/// <summary>
	/// Drive force used by FixedUpdate. AddExtraForce raises it, and each call schedules its own
	/// reset to 1500, so the earliest pending reset ends every boost.
	/// </summary>
	private int movingforce = 1500;

	public void AddExtraForce(int totalforce, float delay)
	{
		movingforce = totalforce;
		Invoke("ResetForce", delay);
	}

	void ResetForce()
	{
		movingforce = 1500;
	}



	bool isRegenerating;

	public void SetHelmetTexture(Texture txtr)
	{
		// Each texture goes to both the animated mesh and the ragdoll mesh so the two look the
		// same.
		anim_helmet.material.mainTexture = txtr;
		ragdoll_helmet.material.mainTexture = txtr;
	}

	public void SetCharJacketTexture(Texture txtr)
	{
		anim_jacket.material.mainTexture = txtr;
		ragdoll_jacket.material.mainTexture = txtr;

	}

	public SkinnedMeshRenderer anim_helmet, ragdoll_helmet;

	public SkinnedMeshRenderer anim_jacket, ragdoll_jacket;

	public SkinnedMeshRenderer anim_pant, ragdoll_pant;

	public void SetCharPantTexture(Texture txtr)
	{
		anim_pant.material.mainTexture = txtr;
		ragdoll_pant.material.mainTexture = txtr;	
	}

	bool onPress;

	private float initXpos;

	private float xDeff;

	private float offset;

	public UnityEngine.UI.Text Speed_txt;
}
