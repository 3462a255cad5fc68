/*
 * Moves a platform once with a linear local iTween when a wheel enters its trigger. If ReffObj is
 * set, the move is passed on to that object's Color_Lift instead, so one trigger can start a lift
 * elsewhere.
 */
using UnityEngine;

public class Color_Lift : MonoBehaviour {


	public float EndVal,time,delay;

    public string Posi;

    private bool isTriggered;

    public GameObject ReffObj;
	void Start () 
    {
	
	}

    public void MoveObject()
    {
        // isTriggered makes the move one-shot; later calls do nothing.
        if (!isTriggered)
        {
            isTriggered = true;
            iTween.MoveTo(gameObject, iTween.Hash(Posi, EndVal, "time", time, "delay", delay, "islocal", true, "easetype", iTween.EaseType.linear));
        }
    }

    void OnTriggerEnter2D(Collider2D coll)
    {
        // && binds tighter than ||, so either wheel moves this object only when it hasn't moved
        // yet and has no ReffObj; any other wheel hit asks ReffObj to move.
        if (coll.name == "coll_front_wheel" && !isTriggered && ReffObj == null || coll.name == "coll_rear_wheel" && !isTriggered && ReffObj == null)
        {
            MoveObject();
        }
        else if (coll.name == "coll_front_wheel" || coll.name == "coll_rear_wheel")
        {
            MoveReffObject();
        }
    }

    void MoveReffObject()
    {
        if (ReffObj != null)
        {
            if (ReffObj.GetComponent<Color_Lift>())
            {
                ReffObj.GetComponent<Color_Lift>().MoveObject();
            }
        }
    }
}
