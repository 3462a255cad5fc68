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
    Color col1;
    Color col2;

    // Use this for initialization
    void Start()
    {
        orgPos = transform.localPosition;
        Invoke("ActiveChecking", 0.5f);
        UpdateSprite();
        col1 = skin.color;
        col1.a = 1;
        col2 = skin.color;
        col2.a = 0.3f;
    }

    public void UpdateSprite()
    {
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
        if (checkFocusedBtn() < 4)
        {
            iTween.ScaleTo(gameObject, iTween.Hash("Scale", Vector3.one * 1.5f, "time", 0.5));
            LevelSelection_BikeMaster.SelectedLevel=int.Parse(lvlNumber.text);
        }
        else
        {
            iTween.ScaleTo(gameObject, iTween.Hash("Scale", Vector3.one * 1f, "time", 0.5));

        }
        
        if(isLock==1)
        {
            skin.color = col2;
        }
        else
        {
            skin.color = col1;
        }
    }

    int checkFocusedBtn()
    {
        int whichFocused = 100;
        
            int Dis = Mathf.RoundToInt(Vector3.Distance(transform.position, objToCheck.position));
                whichFocused = Dis;
       
            return whichFocused;
    }
}
