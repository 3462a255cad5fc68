/*
 * Rotates this object on demand with iTween: Posi is the hash key naming the axis, which is
 * tweened to Toval degrees locally over time seconds.
 */
using UnityEngine;

public class ColorPath_Rotate : MonoBehaviour {

    public float Toval, time;

    public string Posi;
	void Start () {
	
	}

    public void RotateObject()
    { 
        iTween.RotateTo(gameObject, iTween.Hash(Posi, Toval, "time", time, "islocal", true));
    }
}
