/*
 * Lays out level tiles in a row under this object and points the slider at the selected level.
 * Start runs CreateTiles, which offsets and labels each clone and then moves the slider, and
 * afterwards Start sets the slider's left limit from the level count.
 */
using UnityEngine;

public class CreateLevelButtons_BM : MonoBehaviour {

	public SliderControllerNew sliderScriptRef;
	public static int totalLevelsInGame = 15;
	public static int totalLevelsInGameW1 = 15;
	public static int totalLevelsInGameW2 = 15;
	public GameObject tile;
	public Sprite[] _sprits;
	public float spaceBetween = 5f;
	private float currentLevelDistance;

	void Start()
	{
		CreateTiles (totalLevelsInGameW1);
		// With 15 levels and a spacing of 5, this gives round(14 * -5) = -70.
		sliderScriptRef.maxLeft = Mathf.Round((totalLevelsInGameW1-1)*(spaceBetween*-1f));
	}
	void CreateTiles(int total)
	{
		for (int i = 1; i < total; i++) {
			GameObject g = Instantiate(tile);
			g.transform.SetParent(transform);
			Vector3 p = g.transform.localPosition;
			p.x +=  i * spaceBetween;
			g.transform.localPosition = p;

			g.GetComponent<LevelSObject>().lvlNumber.text = "" + (i+1);

		}
		sliderScriptRef.isReady = true;
		currentLevelDistance = -spaceBetween * LevelSelection_BikeMaster.SelectedLevel;
		Vector3 pos = sliderScriptRef.Slider.transform.position;
		pos.x = currentLevelDistance;
		sliderScriptRef.Slider.transform.position = pos;
	}
}
