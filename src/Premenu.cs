/*
 * Plays this object's audio, keeps the screen awake and fades in the "Title" object. Four seconds
 * later it loads the "Menu" scene if runWithOutStop is still set.
 */
using UnityEngine;

public class Premenu : MonoBehaviour
{
    public static bool runWithOutStop = true;

    // Use this for initialization
    void Start()
    {
        GetComponent<AudioSource>().Play();
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        iTween.FadeTo(GameObject.Find("Title").gameObject, iTween.Hash("alpha", 1, "time", .5, "delay", 1.5, "easetype", "easeInExpo"));
        Invoke("Menu", 4);
    }

    void Menu()
    {

        if (runWithOutStop)
        {
            Application.LoadLevel("Menu");
        }
    }
}
