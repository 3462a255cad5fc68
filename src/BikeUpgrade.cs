using UnityEngine;

// In game: dresses the bike in the outfit chosen in the garage (UpgradeController_BM sets the
// current_* numbers, 1-based) and holds the pause flag and the start/finish distance.
public class BikeUpgrade : MonoBehaviour {

	public static BikeUpgrade Instance;

	public static int current_bike = 1;
	public static int current_jacket = 1;
	public static int current_helmet = 1;
	public static int current_pant = 1;

	// RBike skips its controls while this is set (Pause_BikeMaster).
	public static bool IsGamePaused;

	public RBike bike;
	public Renderer bikeBody;
	public Texture[] bikeTextures;
	public Texture[] jacketTextures;
	public Texture[] helmetTextures;
	public Texture[] pantTextures;

	public Vector3 StartPosition;
	public Vector3 FinalPosition;
	public float distance;

	void Awake()
	{
		Instance = this;
		IsGamePaused = false;
		StartPosition = bike.transform.position;
	}

	void Start()
	{
		bikeBody.material.mainTexture = bikeTextures[current_bike - 1];
		bike.SetCharJacketTexture(jacketTextures[current_jacket - 1]);
		bike.SetHelmetTexture(helmetTextures[current_helmet - 1]);
		bike.SetCharPantTexture(pantTextures[current_pant - 1]);
	}
}
