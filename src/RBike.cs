/*
 * Drives a 2D physics motorbike from touch input, and turns the rider into a 3D ragdoll on a
 * crash. FixedUpdate reads touches on the UI camera into _vertical and _horizontal and picks the
 * rider's lean pose. It then raycasts under each wheel to see which is grounded, applies drive,
 * brake and spin, and caps forward speed. Exploid, ConvertBodyTo3D and ConvertAnimToPhyChar end
 * the ride: the 2D bike freezes, the 3D collider and ragdoll take over, and a level fail is
 * reported after a delay. In multiplayer the bike respawns at its start point instead.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RBike :MonoBehaviour
{
	/// <summary>
	/// Set in Start to the instance that most recently started.
	/// </summary>
	public static RBike obj;

	private Rigidbody2D body;

	public Rigidbody2D frontwheel;

	public Rigidbody2D backwheel;

	public Rigidbody2D charbody;

	public WheelJoint2D backwheeljoint;

	public WheelJoint2D frontwheeljoint;

	public GameObject FSuspension;

	public GameObject BWheelRod;

	public Transform COM;

	public Camera UICamera;

	/// <summary>
	/// Lean input in [-1, 1]. Positive leans forward and gives a negative spin target, since angvel
	/// = -_horizontal * 80.
	/// </summary>
	public float _horizontal;

	/// <summary>
	/// Throttle input in [-1, 1]. Each touch on a button moves it by 0.1 per physics step, and it
	/// resets to 0 when no finger is down.
	/// </summary>
	private float _vertical;

	private Vector2 BikeDirection;

	private RaycastHit hit;

	private float angvel;

	public GameObject AnChar;

	public GameObject PhChar;

	public GameObject bike3d_col;

	private GameObject fullset;

	private float wheelradius;

	/// <summary>
	/// 0 while riding. ConvertAnimToPhyChar sets it to 1, after which FixedUpdate returns at once.
	/// </summary>
	public int holded;

	public bool IsMobile;

	public GameObject LeanJoyStick;

	/// <summary>
	/// Base drive force. Start raises it to 2500 on later levels, AddExtraForce changes it for a
	/// while, and ResetForce sets it back to 1500.
	/// </summary>
	private int movingforce = 1500;

	private RaycastHit2D rayHit_front;

	private RaycastHit2D rayHit_back;

	/// <summary>
	/// maxRight and maxLeft are the lower and upper clamp bounds for the joystick knob's x, so the
	/// knob stays between -7 and -5.
	/// </summary>
	private float maxRight = -7f;

	private float maxLeft = -5f;

	private Vector3 objPos = Vector3.zero;

	public GameObject Hipp;

	public GameObject rightLeg;

	public GameObject leftleg;

	public GameObject righthand;

	public GameObject lefthand;

	private string horizontal_string = "Horizontal";

	private string vertical_string = "Vertical";

	public GameObject BikeParent;

	/// <summary>
	/// Respawn point for multiplayer, captured from the starting position in Start.
	/// </summary>
	public Vector3 SafePointPos_MultiPlayer;

	private bool runOnce = true;

	private GameObject UiControls;

	private float forceAdding = 200f;

	/// <summary>
	/// Stays true until a strong start in ApplyTorqueBike spends it. Reverse input sets it again.
	/// </summary>
	private bool RaceAtStart = true;

	public float BoostSpeed = 50000f;

	/// <summary>
	/// Keeps more than one Regenerate from being queued while one is pending.
	/// </summary>
	private bool isRegenerating;

	private bool onPress;

	private float initXpos;

	private float xDeff;

	private float offset;

	public UnityEngine.UI.Text Speed_txt;

	private bool isrotate;

	private float SpeedofBike;

	private int hipPush;

	/// <summary>
	/// True while AddBForce is pushing, and FixedUpdate skips its own drive meanwhile.
	/// </summary>
	private bool Isbooster;

	public SkinnedMeshRenderer anim_helmet;

	public SkinnedMeshRenderer ragdoll_helmet;

	public SkinnedMeshRenderer anim_jacket;

	public SkinnedMeshRenderer ragdoll_jacket;

	public SkinnedMeshRenderer anim_pant;

	public SkinnedMeshRenderer ragdoll_pant;

	private void Start()
	{
		Menu_BikeMaster.goingtoFail = false;
		if (Menu_BikeMaster.IsMultiPlayer)
		{
			SafePointPos_MultiPlayer = transform.position;
		}
		// The controls prefab brings its own camera, which FixedUpdate uses to raycast touches
		// onto the named button colliders.
		UiControls = Instantiate(Resources.Load("UICamera(Controls)")) as GameObject;
		UICamera = UiControls.GetComponent<Camera>();
		LeanJoyStick = GameObject.Find("LeanJoyStick");
		obj = this;
		body = GetComponent<Rigidbody2D>();
		// The centre of mass comes from the COM child's local position, which sets how easily the
		// bike pitches.
		body.centerOfMass = new Vector2(COM.localPosition.x, COM.localPosition.y);
		if (SmoothFollowCs.mee)
		{
			SmoothFollowCs.mee.player = transform;
		}
		SmoothFollowCs.mee.playerhead = Hipp.transform;
		// Turning the ragdoll off and on again makes Unity run its OnDisable and OnEnable
		// handlers.
		PhChar.SetActive(false);
		PhChar.SetActive(true);
		// The front wheel's radius is used for the ground rays under both wheels.
		wheelradius = frontwheel.transform.GetComponent<CircleCollider2D>().radius;
		holded = 0;
		// A save point equal to Vector3.one leaves the rig where it is. Any other value moves the
		// parent rig there.
		if (GameController.savepoint != Vector3.one)
		{
			transform.parent.position = GameController.savepoint;
		}
		IsMobile = true;
		if (SoundManager.obj)
		{
			SoundManager.obj.stopBikeSound();
		}
		// JointSuspension2D is a struct, so it is copied, edited and assigned back. Editing the
		// property's result directly would not reach the joint.
		JointSuspension2D backSuspension = backwheeljoint.suspension;
		backSuspension.angle = 100f;
		backwheeljoint.suspension = backSuspension;
		JointSuspension2D frontSuspension = frontwheeljoint.suspension;
		frontSuspension.angle = 125f;
		frontwheeljoint.suspension = frontSuspension;
		// Levels with levelToLoad of 5 or more get the stronger 2500 drive force.
		if (LevelsManager.levelToLoad + 1 >= 6)
		{
			movingforce = 2500;
		}
	}

    /// <summary>
    /// Puts the bike upright 2 units above the multiplayer spawn point. It then clears the pending
    /// flag so a later crash can schedule another respawn.
    /// </summary>
    private void Regenerate()
	{
		Vector3 safePointPos_MultiPlayer = this.SafePointPos_MultiPlayer;
		safePointPos_MultiPlayer.y += 2f;
		transform.position = safePointPos_MultiPlayer;
		transform.rotation = Quaternion.Euler(Vector3.zero);
		this.isRegenerating = false;
	}

	/// <summary>
	/// In multiplayer it schedules Regenerate once, one second later. Otherwise it frees the
	/// ragdoll, puts the bike under the 3D collider and gives that collider the bike's velocity
	/// with x doubled, e.g. (4, 1) becomes (8, 1, 0).
	/// </summary>
	public void ConvertAnimToPhyChar()
	{
		if (Menu_BikeMaster.IsMultiPlayer)
		{
			if (!this.isRegenerating)
			{
				this.isRegenerating = true;
				Invoke("Regenerate", 1f);
			}
		}
		else
		{
			this.RemoveJoints();
			this.fullset = transform.parent.gameObject;
			// bike3d_col is detached first, and then the bike object is placed under it, so the
			// collider carries the bike from here on.
			this.bike3d_col.transform.parent = null;
			transform.parent = this.bike3d_col.transform;
			this.PhChar.transform.parent = null;
			if (this.holded == 0)
			{
				this.holded = 1;
			}
			this.bike3d_col.GetComponent<Rigidbody>().velocity = new Vector3(this.body.velocity.x * 2f, this.body.velocity.y, 0f);
		}
	}

	/// <summary>
	/// Throws the ragdoll hips with three times the bike's x velocity, then disables the objects
	/// carrying each limb's HingeJoint.
	/// </summary>
	private void RemoveJoints()
	{
		PhChar.transform.Find("Hips001").GetComponent<Rigidbody>().velocity = new Vector3(body.velocity.x * 3f, body.velocity.y, 0f);
		rightLeg.GetComponent<HingeJoint>().gameObject.SetActive(false);
		leftleg.GetComponent<HingeJoint>().gameObject.SetActive(false);
		righthand.GetComponent<HingeJoint>().gameObject.SetActive(false);
		lefthand.GetComponent<HingeJoint>().gameObject.SetActive(false);
	}

	/// <summary>
	/// fullset is only assigned in the single-player branch of ConvertAnimToPhyChar.
	/// </summary>
	public void ClearBikeSet()
	{
		UnityEngine.Object.Destroy(fullset);
		UnityEngine.Object.Destroy(bike3d_col);
		UnityEngine.Object.Destroy(PhChar);
		UnityEngine.Object.Destroy(AnChar);
		UnityEngine.Object.Destroy(UICamera.gameObject);
	}

	public void HideControls()
	{
		UiControls.SetActive(false);
	}

    /// <summary>
    /// In single player it freezes the 2D bike and both wheels as kinematic and hands motion to the
    /// dynamic 3D collider. The fail report comes after val seconds, or after 0.5 s in LevelEditor
    /// and LEVEL_USERS, where NotifyLevelFail then reports nothing.
    /// </summary>
    public void ConvertBodyTo3D(float val = 0.5f)
	{
        if (Menu_BikeMaster.IsMultiPlayer)
		{
			return;
		}
		Menu_BikeMaster.goingtoFail = true;
		SmoothFollowCs.mee.Islongview2 = false;
		GetComponent<Rigidbody2D>().isKinematic = true;
		GetComponent<Rigidbody2D>().velocity =new Vector2 (0,0);
		bike3d_col.GetComponent<Rigidbody>().isKinematic = false;
		frontwheel.isKinematic = (backwheel.isKinematic = true);
		if (UnityEngine.Application.loadedLevelName != "LevelEditor" && UnityEngine.Application.loadedLevelName != "LEVEL_USERS")
		{
			Debug.Log("notify lfail to GameCOntroller");
			Invoke("NotifyLevelFail", val);
		}
		else
		{
			Invoke("NotifyLevelFail", 0.5f);
		}
		// The crash clip plays only if the level has not already been completed.
		if (SoundManager.obj && !GameController.isLevelCompleted)
		{
			SoundManager.obj.PlaySource2Clip(1, 0f);
		}
	}

	private void NotifyLevelFail()
	{
		Debug.Log("Notifying level fail.. in Rbike " + UnityEngine.Application.loadedLevelName);
		if (UnityEngine.Application.loadedLevelName != "LevelEditor" && UnityEngine.Application.loadedLevelName != "LEVEL_USERS")
		{
			GameController.NotifyLevelFail();
		}
	}

	/// <summary>
	/// Bikes tagged Opponent ignore this. In single player, after the conversion the collider is
	/// thrown up and right and the rider's hips up and left.
	/// </summary>
	public void Exploid()
	{
		Debug.LogError("Explod---");
		if (transform.tag == "Opponent")
		{
			return;
		}
		Debug.Log(">>>>>>>>>>>>>>>>>>>>>>>>??????..Exploid");
		this.ConvertBodyTo3D(0.5f);
		this.ConvertAnimToPhyChar();
		if (Menu_BikeMaster.IsMultiPlayer)
		{
			return;
		}
		this.bike3d_col.GetComponent<Rigidbody>().AddForce(500f, 2000f, 0f);
		this.PhChar.transform.Find("Hips001").GetComponent<Rigidbody>().AddForce(-500f, 6000f, 0f);
	}

	private void FixedUpdate()
	{
		if (BikeUpgrade.IsGamePaused)
		{
			return;
		}
		if (holded == 1)
		{
			return;
		}
		// Each touch is raycast through the UI camera, and every named button it hits nudges one
		// input by 0.1. Going from 0 to full throttle takes 10 physics steps of holding.
		if (Input.touchCount > 0)
		{
			foreach (Touch touch in Input.touches)
			{
				Ray ray = UICamera.ScreenPointToRay(touch.position);
				if (Physics.Raycast(ray, out hit))
				{
					if ((hit.transform.gameObject).name == "ForwardInput")
					{
						_vertical += 0.1f;
						if (_vertical > 1f)
						{
							_vertical = 1f;
						}
					}
					else if ((hit.transform.gameObject).name == "BackwardInput")
					{
						_vertical -= 0.1f;
						if (_vertical < -1f)
						{
							_vertical = -1f;
						}
					}
					else if ((hit.transform.gameObject).name == "LeftLean")
					{
						_horizontal -= 0.1f;
						if (_horizontal < -1f)
						{
							_horizontal = -1f;
						}
					}
					else if ((hit.transform.gameObject).name == "RightLean")
					{
						_horizontal += 0.1f;
						if (_horizontal > 1f)
						{
							_horizontal = 1f;
						}
					}
					else if ((hit.transform.gameObject).name == "LeanJoyStick")
					{
						// Stores where the drag started for JoyStickFunction. This uses the mouse
						// position, not the touch position.
						if (_horizontal > 1f)
						{
							_horizontal = 1f;
						}
						onPress = true;
						initXpos = Input.mousePosition.x;
					}
				}
			}
		} 
		else
		{ 
			_vertical = 0f;
				_horizontal = 0f;
				onPress = false;
		}
		// With no lean input, the pose follows the bike's z angle: 45 to 90 leans forward, 270 to
		// 315 leans backward, and anything else is normal.
		if (_horizontal > 0f)
		{
			if (CharController.obj)
			{
				CharController.obj.LeanForward();
			}
		}
		else if (_horizontal < 0f)
		{
			if (CharController.obj)
			{
				CharController.obj.LeanBackWard();
			}
		}
		else
		{
			if (body.transform.localEulerAngles.z > 45f && body.transform.localEulerAngles.z < 90f)
			{
				if (CharController.obj)
				{
					CharController.obj.LeanForward();
				}
			}
			else if (body.transform.localEulerAngles.z > 270f && body.transform.localEulerAngles.z < 315f)
			{
				if (CharController.obj)
				{
					CharController.obj.LeanBackWard();
				}
			}
			else if (body.transform.localEulerAngles.z > 10f && body.transform.localEulerAngles.z < 45f)
			{
				if (CharController.obj)
				{
					CharController.obj.LeanNormal();
				}
			}
			else if (body.transform.localEulerAngles.z <= 360f && body.transform.localEulerAngles.z > 355f)
			{
				if (CharController.obj)
				{
					CharController.obj.LeanNormal();
				}
			}
			else if (CharController.obj)
			{
				CharController.obj.LeanNormal();
			}
		}

		// When moving forward at 0.5 or more, or throttling without leaning, the rider takes the
		// ride pose. The hips get pushed back by a random 100 to 399 and up by 400.
		if (body.velocity.x >= 0.5f || (_vertical > 0f && _horizontal == 0))
		{
			if (CharController.obj)
			{
				CharController.obj.RidePose();
			}
			hipPush = UnityEngine.Random.Range(100, 400);
			Hipp.GetComponent<Rigidbody>().AddForce((float)(-1 * hipPush), 400f, 0f);
		}
		else if (_vertical == 0f)
		{
			Hipp.GetComponent<Rigidbody>().AddForce(10f, 50f, 0f);
			runOnce = true;
			SmoothFollowCs.mee.Islongview = (SmoothFollowCs.mee.Islongview2 = (SmoothFollowCs.mee.Islongview3 = false));
		}
		else if (_vertical <= 0f)
		{
			SmoothFollowCs.mee.Islongview = (SmoothFollowCs.mee.Islongview2 = (SmoothFollowCs.mee.Islongview3 = false));
		}
		if (body.velocity.x <= 2f)
		{
			SmoothFollowCs.mee.Islongview = (SmoothFollowCs.mee.Islongview2 = (SmoothFollowCs.mee.Islongview3 = false));
		}
		// Each ray starts one wheel radius plus 0.01 below the wheel centre along the bike's down
		// and runs that far again. A hit means ground lies just under that wheel.
		Vector2 frontRayOrigin = frontwheel.transform.position - transform.up * (wheelradius + 0.01f);
		Vector2 backRayOrigin = backwheel.transform.position - transform.up * (wheelradius + 0.01f);
		rayHit_front = Physics2D.Raycast(frontRayOrigin, -transform.up, wheelradius + 0.01f);
		rayHit_back = Physics2D.Raycast(backRayOrigin, -transform.up, wheelradius + 0.01f);
		BikeDirection = frontwheel.position - backwheel.position;
		BikeDirection.Normalize();
		// Spin target in degrees per second, e.g. _horizontal 0.5 gives -40.
		angvel = -_horizontal * 80f;
		// Drive and brake act only with the back wheel grounded, no boost running, and no forward
		// lean.
		if (rayHit_back.collider != null && !Isbooster && angvel >= 0f)
		{
			if (_vertical > 0f)
			{
				// A nearly level bike at near standstill gets a launch: spin 350 and 20 * 1500 *
				// 0.8 = 24000 along BikeDirection.
				if (body.velocity.x <= 0.15f)
				{
					if (body.transform.localEulerAngles.z > 0f && body.transform.localEulerAngles.z < 10f || (body.transform.localEulerAngles.z > 330f && body.transform.localEulerAngles.z < 360f))
					{
						body.angularVelocity = 350f;
						body.AddForce(20f * BikeDirection * ((float)movingforce * 0.8f));
					}
				}
				// With movingforce 1500 and _vertical 0.5, the push is 600 along BikeDirection.
				body.AddForce(_vertical * BikeDirection * ((float)movingforce * 0.8f));
			}
			else if (_vertical < 0f)
			{
				// Braking while rolling forward above 0.5 halves x speed each step and tips the
				// bike with -150 spin.
				Vector2 velocity = body.velocity;
				if (velocity.x > 0.5f)
				{
					velocity.x = velocity.x * 0.5f;
					body.velocity = velocity;
					body.angularVelocity = -150f;
				}
				body.AddForce(_vertical * BikeDirection * (movingforce * 0.1f));
			}
		}
		// Leaning back always sets the spin. Leaning forward sets it only when the front wheel is
		// airborne or x speed is 0.2 or less.
		if (angvel != 0f)
		{
			if (angvel > 0f)
			{
				body.angularVelocity = angvel;
			}
			else
			{
				if (rayHit_front.collider == null)
				{
					body.angularVelocity = angvel;
				}
				if (rayHit_back.collider != null)
				{
					if (body.velocity.x <= 0.2)
					{
						body.angularVelocity = angvel;
					}
					if (_vertical <= 0f)
					{
						frontwheel.AddTorque(0f);
					}
					else
					{
						frontwheel.AddTorque(-500f * _vertical);
					}
				}
				else if (rayHit_back.collider == null)
				{
					if (body.velocity.x <= 0.2)
					{
						body.angularVelocity = angvel;
					}
				}
			}
		}
		// When coasting on the back wheel at z between 330 and 360 or between 0 and 90, speed
		// decays by 2 % per step.
		if (rayHit_back.collider && _vertical == 0f)
		{
			if (body.transform.localEulerAngles.z < 360f && body.transform.localEulerAngles.z > 330f || (body.transform.localEulerAngles.z > 0f && body.transform.localEulerAngles.z < 90f))
			{
				body.velocity = body.velocity * 0.98f;
			}
		}
		// If the back wheel is airborne and throttle is held, the rear wheel gets -100 * _vertical
		// torque.
		if (rayHit_back.collider == null)
		{
			if (_vertical <= 0f)
			{
				backwheel.AddTorque(0f);
			}
			else
			{
				backwheel.AddTorque(-100f * _vertical);
			}
		}
		// These lines are visual only: the suspension follows the front wheel, and the rod is
		// turned toward the back wheel.
		FSuspension.transform.position = frontwheel.transform.position;
		Vector3 rodDirection = backwheel.transform.position - BWheelRod.transform.position;
		Vector3 rodAngles = BWheelRod.transform.eulerAngles;
		float rodAngle = Mathf.Atan2(rodDirection.y, rodDirection.x);
		rodAngles.z = rodAngle * Mathf.Rad2Deg;
		BWheelRod.transform.eulerAngles = rodAngles;
		BWheelRod.transform.LookAt(backwheel.transform.position);
		// Forward x speed is capped at 17. Reverse speed is not limited here.
		if (body.velocity.x >= 17f)
		{
			body.velocity = new Vector3(17f, body.velocity.y, 0f);
		}
	}

    private void removeForce()
	{
		forceAdding = 0f;
	}

	/// <summary>
	/// Ignored while a boost is running.
	/// </summary>
	public void SetBoosterForce()
	{
		if (!Isbooster)
		{
			StartCoroutine(AddBForce());
		}
	}

	/// <summary>
	/// Acts only while x speed is within [-15, 18]. Forward input pushes along BikeDirection, and
	/// the first press above 0.8 spends RaceAtStart for an 800 spin. A press above 0.3 with
	/// RaceAtStart still set forces x speed to 5. Reverse input pins the front wheel for 0.1 s
	/// through afterdelay.
	/// </summary>
	public void ApplyTorqueBike(int force)
    {
		if (this.GetComponent<Rigidbody2D>().velocity.x <= 18f && this.GetComponent<Rigidbody2D>().velocity.x >= -15f)
        {
            if (_vertical >= 0f)
            {
                body.AddForce(_vertical * BikeDirection * (float)force);
                if (this.RaceAtStart && this._vertical > 0.8f)
                {
                    this.RaceAtStart = false;
                    this.body.angularVelocity = 800f;
                }
                else if (this.RaceAtStart && this._vertical > 0.3f)
                {
                    this.body.velocity = new Vector3(5f, this.body.velocity.y, 0f);
                }
            }
            else
            {
                frontwheel.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezePosition;
                RaceAtStart = true;
                body.AddForce(Vector2.zero);
                Invoke("afterdelay", 0.1f);
            }
        }
	}

	private void afterdelay()
	{
		frontwheel.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.None;
	}

	/// <summary>
	/// Makes 200 passes 0.02 s apart, about 4 s of scaled time. Each pass with the back wheel
	/// grounded adds BoostSpeed along BikeDirection.
	/// </summary>
	private IEnumerator AddBForce()
	{
		int k = 0;
		while (k < 200)
		{
			if (rayHit_back.collider != null)
			{
				body.AddForce(BikeDirection * BoostSpeed);
				Isbooster = true;
			}
			yield return new WaitForSeconds(0.02f);
			k++;
		}
		Isbooster = false;
	}

	/// <summary>
	/// Restores normal time scale, then makes 100 passes at least 0.01 s apart. Each grounded pass
	/// pushes 12000 along the bike's up and 2000 forward.
	/// </summary>
	public IEnumerator Addangularforce()
	{
		Time.timeScale = 1f;
		int k = 0;
		while (k < 100)
		{
			if (rayHit_back.collider != null)
			{
				body.AddForce(transform.up * 12000f);
				body.AddForce(BikeDirection * 2000f);
			}
			yield return new WaitForSeconds(0.01f);
			k++;
		}
		yield break;
	}

	/// <summary>
	/// While pressed, offset is half the pointer's x travel. Once released, it halves on each call.
	/// Lean is offset * 10 clamped to [-1, 1], so a 1-pixel drag gives offset 0.5 and full lean.
	/// The knob moves by offset within [-7, -5], and on release it eases toward x = -6.
	/// </summary>
	private void JoyStickFunction()
	{
		if (JoyStickTest.joystickActivated)
		{
			if (onPress)
			{
				xDeff = Input.mousePosition.x - initXpos;
				offset = xDeff * 0.5f;
			}
			else
			{
				offset *= 0.5f;
			}
			offset = Mathf.Clamp(offset, -1f, 1f);
			_horizontal = offset * 10f;
			if (_horizontal < -1f)
			{
				_horizontal = -1f;
			}
			else if (_horizontal > 1f)
			{
				_horizontal = 1f;
			}
			LeanJoyStick.transform.position = new Vector3(offset + LeanJoyStick.transform.position.x, LeanJoyStick.transform.position.y, LeanJoyStick.transform.position.z);
			objPos = LeanJoyStick.transform.position;
			objPos.x = Mathf.Clamp(LeanJoyStick.transform.position.x, maxRight, maxLeft);
			LeanJoyStick.transform.position = objPos;
			if (!onPress && (LeanJoyStick.transform.position.x >= maxRight || LeanJoyStick.transform.position.x <= maxLeft))
			{
				LeanJoyStick.transform.position =Vector3.Lerp(LeanJoyStick.transform.position, new Vector3(-6f, LeanJoyStick.transform.position.y, LeanJoyStick.transform.position.z), 10f * Time.deltaTime);
			}
		}
	}

	/// <summary>
	/// Each call queues its own ResetForce, which restores 1500 even on levels where Start set
	/// 2500.
	/// </summary>
	public void AddExtraForce(int totalforce, float delay)
	{
		movingforce = totalforce;
		Invoke("ResetForce", delay);
	}

	private void ResetForce()
	{
		movingforce = 1500;
	}

	/// <summary>
	/// The same texture goes on the animated and ragdoll meshes, so the rider looks the same after
	/// a crash.
	/// </summary>
	public void SetHelmetTexture(Texture txtr)
	{
		anim_helmet.material.mainTexture = txtr;
		ragdoll_helmet.material.mainTexture = txtr;
	}

	public void SetCharJacketTexture(Texture txtr)
	{
		anim_jacket.material.mainTexture = txtr;
		ragdoll_jacket.material.mainTexture = txtr;
	}

	public void SetCharPantTexture(Texture txtr)
	{
		anim_pant.material.mainTexture = txtr;
		ragdoll_pant.material.mainTexture = txtr;
	}
}
