/*
 * Builds a horizontal row of level buttons for the world chosen in SelectWorld_BM when the object
 * is enabled, and destroys the clones when it is disabled. OnEnable fills the skin list for world
 * 1 or 2. CreateTiles then clones the template tile once per extra level, locks the levels past
 * the saved unlock count and shifts the slider toward the last unlocked level. lvlButtons holds
 * the template at index 0 followed by the clones, which DestroyLevels relies on.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class LevelButtonsCreator_BM : MonoBehaviour
{

    public SliderControllerNew sliderScriptRef;
    public GameObject tile;
    public Sprite[] _sprits;
    public Sprite[] themsSkins;
    public Sprite[] themsSkins_W2;
    private float currentLevelDistance;
    public float spaceBetween = 5.0f;
    private int total_W1 = 15;
    private int total_W2 = 15;
    public List<LevelSObject> lvlButtons = new List<LevelSObject>();
    private int[] spritesOrder_W1 = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 0, 1, 2, 3, 4, 5 };
    private int[] spritesOrder_W2 = new int[] { 4, 4, 2, 3, 2, 2, 4, 2, 2, 6, 6, 0, 2, 1, 3, 5 };
    int totalLvls = 1;
    private void OnEnable()
    {
        if (SelectWorld_BM.selectedWorld == 1)
        {
            _sprits = new Sprite[total_W1]; 
            Debug.Log("total_W1" + total_W1);
            for (int i = 0; i < total_W1; i++)
            {
                _sprits[i] = themsSkins[spritesOrder_W1[i]];
            }
            CreateTiles(total_W1);
            // The leftmost slider stop is one spacing per level after the first: with 15 levels
            // and spaceBetween 5, Round(14 * -5) = -70.
            sliderScriptRef.maxLeft = Mathf.Round(((total_W1 - 1) * (spaceBetween * -1)));
        }
        else if (SelectWorld_BM.selectedWorld == 2)
        {
            _sprits = new Sprite[total_W2];
            for (int i = 0; i < total_W2; i++)
            {
                _sprits[i] = themsSkins_W2[spritesOrder_W2[i]];
            }
            CreateTiles(total_W2);
            sliderScriptRef.maxLeft = Mathf.Round(((total_W2 - 1) * (spaceBetween * -1)));
        }
    }

    void CreateTiles(int total)
    {
        totalLvls = 1;
        // first level should be unlocked. Becasue its not a member of list so taking seperate var;
        int unlocked = PlayerPrefManager.getIntVal(PlayerPrefManager.levelsUnlocked, totalLvls);

        if (SelectWorld_BM.selectedWorld == 1)
        {
            unlocked = PlayerPrefManager.getIntVal(PlayerPrefManager.levelsUnlocked, totalLvls);
        }
        else if (SelectWorld_BM.selectedWorld == 2)
        {
            unlocked = PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wb_Unlocked, totalLvls);
        }

        //actually, refers to level_unlocked_count; starting from first so index with '0';
        lvlButtons.Add(tile.GetComponent<LevelSObject>());
        // The template itself is level one and is set unlocked; clones get their lock state in the
        // loop below.
        tile.GetComponent<LevelSObject>().isLock = 0;
        for (int i = 1; i < total; i++)
        {
            GameObject tempBtn = Instantiate(tile);
            tempBtn.transform.SetParent(this.transform);
            Vector3 tmpPos = tempBtn.transform.localPosition;
            // Each clone is shifted i spacings along local x from where the template sits, so with
            // spacing 5 the clone for level 5 (i = 4) lands 20 units further right.
            tmpPos.x += i * spaceBetween;
            tempBtn.transform.localPosition = tmpPos;
            tempBtn.GetComponent<LevelSObject>().lvlNumber.text = "" + (i + 1);
            // Clone i shows level i + 1 and is unlocked when i is below the saved count: with
            // unlocked = 3, levels 2 and 3 are open and level 4 onward is locked.
            if (i < unlocked)
            {
                tempBtn.GetComponent<LevelSObject>().isLock = 0;
            }
            else
            {
                tempBtn.GetComponent<LevelSObject>().isLock = 1;
            }
            lvlButtons.Add(tempBtn.GetComponent<LevelSObject>());
        }
        sliderScriptRef.isReady = true;
        // Moves the slider left one spacing per unlocked level after the first, e.g. unlocked = 3
        // with spacing 5 gives x = -10.
        currentLevelDistance = -spaceBetween * (unlocked - 1);
        Vector3 mVect = sliderScriptRef.Slider.transform.position;
        mVect.x = currentLevelDistance;
        sliderScriptRef.Slider.transform.position = mVect;
        lvlButtons[0].UpdateSprite();
    }


    public void DestroyLevels()
    {
        iTween.Stop(lvlButtons[0].gameObject);
        // Starting at 1 keeps the template at index 0 alive; clearing the list afterward lets the
        // next OnEnable add the template again without a duplicate entry.
        for (int i = 1; i < lvlButtons.Count; i++)
        {
            Destroy(lvlButtons[i].gameObject);
        }
        lvlButtons.Clear();
        _sprits = null;
    }

    private void OnDisable()
    {
        DestroyLevels();
    }
}
