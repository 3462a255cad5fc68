/*
 * Swings this object back and forth with iTween, either rotating about the named axis between -80
 * and 80 degrees or moving along moveaxis between movefrom and moveto. Each tween's OnComplete
 * callback starts the opposite tween, so the cycle never ends.
 */
using UnityEngine;

public class RopeJarAnimScript : MonoBehaviour
{

    public float time = 1F;
    public string axis;
    public bool ismoveto;
    public string moveaxis;
    public float movefrom;
    public float moveto;
    public float movetime;
    // Use this for initialization
    void Start()
    {
        // ismoveto picks the mode once at Start, so changing it later does not affect the running
        // chain.
        if (!ismoveto)
        {
            iTween.RotateTo(transform.gameObject, iTween.Hash(axis, -80, "time", time, "easeType", "easeInOutQuad", "OnComplete", "onComp1"));
        }
        else
        {
            iTween.MoveTo(transform.gameObject, iTween.Hash(moveaxis, movefrom, "time", movetime, "easeType", "easeInOutQuad", "OnComplete", "onComp3"));

        }
    }

    void onComp1()
    {
        iTween.RotateTo(transform.gameObject, iTween.Hash(axis, 80, "time", time, "easeType", "easeInOutQuad", "OnComplete", "onComp2"));
    }
    void onComp2()
    {
        iTween.RotateTo(transform.gameObject, iTween.Hash(axis, -80, "time", time, "easeType", "easeInOutQuad", "OnComplete", "onComp1"));

    }
    void onComp3()
    {
        iTween.MoveTo(transform.gameObject, iTween.Hash(moveaxis, movefrom, "time", movetime, "easeType", "easeInOutQuad", "OnComplete", "onComp4"));
    }
    void onComp4()
    {
        iTween.MoveTo(transform.gameObject, iTween.Hash(moveaxis, moveto, "time", movetime, "easeType", "easeInOutQuad", "OnComplete", "onComp3"));
    }


}
