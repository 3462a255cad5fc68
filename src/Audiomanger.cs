using UnityEngine;

// In game: plays the end-of-level sound that the fail and complete screens ask for.
public class Audiomanger : MonoBehaviour {

	public static Audiomanger Obj;

	public AudioClip levelfailclip;

	void Awake()
	{
		Obj = this;
	}

	public void Levelfailsound()
	{
		if (SoundManager.ismutesound)
		{
			return;
		}
		GetComponent<AudioSource>().clip = levelfailclip;
		GetComponent<AudioSource>().Play();
	}
}
