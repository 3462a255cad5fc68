/*
 * One day's entry for DailyBonus_BM: a tick image and a tinted background.
 */
using UnityEngine;

public class dailyBonusObj_BM : MonoBehaviour {

	public UnityEngine.UI.Image tick;
	public UnityEngine.UI.Image thisImg;
}
