using UnityEngine;

// In game: the effect prefabs other scripts make copies of; [0] is the level-complete celebration.
public class GameEffectsControler : MonoBehaviour {

	public static GameEffectsControler instance;

	public GameObject[] particleSystems;

	void Awake()
	{
		instance = this;
	}
}
