/*
 * Each level button on the level slider grows to 1.5 times its size and writes its level number
 * into LevelSelection_BikeMaster.SelectedLevel whenever it sits near objToCheck, and shrinks back
 * otherwise. Its sprite comes from the creator's sprite list by level number, and it is dimmed
 * while locked.
 */
using UnityEngine;

public class LevelSObject : MonoBehaviour
{
    public Transform objToCheck;
    public Transform selected;
    public TextMesh lvlNumber;
    public SpriteRenderer skin;
    public SliderControllerNew sliderControlerRef;
    public LevelButtonsCreator_BM levelsBtnCreatorRef;

    Vector3 orgPos;
    bool canCheck = false;
    public int isLock = 0;
    Color unlockedColor;
    Color lockedColor;

    // Use this for initialization
    void Start()
    {
        orgPos = transform.localPosition;
        // LateUpdate does nothing until this half-second delay has passed.
        Invoke("ActiveChecking", 0.5f);
        UpdateSprite();
        unlockedColor = skin.color;
        unlockedColor.a = 1;
        lockedColor = skin.color;
        lockedColor.a = 0.3f;
    }

    public void UpdateSprite()
    {
        // Level text is 1-based and must parse as an integer, so "3" reads _sprits[2].
        skin.sprite = levelsBtnCreatorRef._sprits[(int.Parse(lvlNumber.text))-1];
    }

    void ActiveChecking()
    {
        canCheck = true;
    }

    // Update is called once per frame
    void LateUpdate()
    {
        if (!canCheck) { return; }
        // The distance is rounded first, so any button under 3.5 units from objToCheck counts as
        // focused.
        if (checkFocusedBtn() < 4)
        {
            iTween.ScaleTo(gameObject, iTween.Hash("Scale", Vector3.one * 1.5f, "time", 0.5));
            LevelSelection_BikeMaster.SelectedLevel=int.Parse(lvlNumber.text);
        }
        else
        {
            iTween.ScaleTo(gameObject, iTween.Hash("Scale", Vector3.one * 1f, "time", 0.5));

        }
        
        // Only the value 1 means locked; any other value shows the button fully opaque.
        if(isLock==1)
        {
            skin.color = lockedColor;
        }
        else
        {
            skin.color = unlockedColor;
        }
    }

    int checkFocusedBtn()
    {
        return Mathf.RoundToInt(Vector3.Distance(transform.position, objToCheck.position));
    }
}
