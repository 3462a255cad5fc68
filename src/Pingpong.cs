/*
 * Pulses this object's scale with iTween in an endless loop. After an opening scale and fade-in,
 * two methods call each other through Invoke one second apart, each starting an elastic scale
 * tween toward a different target.
 */
using UnityEngine;

public class Pingpong : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        iTween.ScaleTo(gameObject, iTween.Hash("x", -0.08, "y", -0.04, "time", 0.5, "delay", 0, "easetype", "linear"));
        iTween.FadeTo(gameObject, iTween.Hash("alpha", 1, "time", .5, "delay", 0, "easetype", "linear"));
        // The first blink begins one second after Start, by which time the 0.5-second opening
        // tweens have finished.
        Invoke("youBlink1", 1.0f);
    }
    void OnComplete()
    {
        iTween.ScaleTo(gameObject, iTween.Hash("x", 0, "y", 0, "z", 0, "time", 0.8, "delay", 1, "easetype", "easeOutElastic"));
        iTween.FadeTo(gameObject, iTween.Hash("alpha", 1, "time", .2, "delay", 1, "easetype", "easeincubic"));

    }
    void OnComplete1()
    {
        iTween.ScaleTo(gameObject, iTween.Hash("x", 0, "y", 0, "z", 0, "time", 0.8, "delay", 1, "easetype", "easeOutElastic"));
        iTween.FadeTo(gameObject, iTween.Hash("alpha", 1, "time", .2, "delay", 1, "easetype", "easeincubic"));

    }
    void youBlink1()
    {
        // This two-second tween outlasts the one-second Invoke, so youBlink2 starts its tween
        // while this one is still running.
        iTween.ScaleTo(gameObject, iTween.Hash("x", 0, "y", 0, "z", 0, "time", 2, "delay", 0, "easetype", "easeOutElastic"));
        Invoke("youBlink2", 1.0f);
    }
    void youBlink2()
    {
        iTween.ScaleTo(gameObject, iTween.Hash("x", -0.02, "y", -0.01, "z", 0, "time", 2, "delay", 0, "easetype", "easeOutElastic"));
        Invoke("youBlink1", 1.0f);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
