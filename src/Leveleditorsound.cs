/*
 * Plays clips from Sounds on this object's AudioSource, picked by index, which must be within the
 * array. Checksound plays a clip once and stops the source half a second later; Checksoundloop
 * repeats its clip until the source is stopped.
 */
using UnityEngine;

public class Leveleditorsound : MonoBehaviour {

	public AudioClip []Sounds;
	
	// Use this for initialization
	void Start () {
	
	}

	
	void Checksound(int Number){
		transform.GetComponent<AudioSource>().clip = Sounds[Number];
		// No new clip starts if the source is already playing.
		if(!transform.GetComponent<AudioSource>().isPlaying){
			transform.GetComponent<AudioSource>().PlayOneShot(Sounds[Number]);
		}
		transform.GetComponent<AudioSource>().loop = false;
		Invoke("Stopsound",0.5f);
	}

	void Checksoundloop(int Number){
		transform.GetComponent<AudioSource>().clip = Sounds[Number];
		if(!transform.GetComponent<AudioSource>().isPlaying){
			transform.GetComponent<AudioSource>().Play();
		}
		transform.GetComponent<AudioSource>().loop = true;
	}

	void Stopsound(){
		transform.GetComponent<AudioSource>().Stop();
	}
}
