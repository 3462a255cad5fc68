/*
 * Controls the user-levels pop-up and its links to the menu, world selection, created levels and
 * downloaded levels. Open shows the pop-up and animates three object groups: the first drops in
 * from moveValue above, the second scales up from zero one after another, and the third rises from
 * below in sequence. Open also clears the multiplayer flag. Each of the other Open methods closes
 * this pop-up first.
 */
using UnityEngine;
using UnityEngine.UI;

public class UserLevels_BM : MonoBehaviour
{
    public Menu_BikeMaster menuScriptRef;

    public SelectWorld_BM woldselectionRef;

    public GameObject[] objectsType1;

    public GameObject[] objectsType2;

    public GameObject[] objectsType3;

    public GameObject userLevelsPop;

    public GameObject createPop1;

    public GameObject createPop2;

    public GameObject downloadPop;

    public Scrollbar scroll;

    public Scrollbar scroll2;

    public SlidercreatelvlControlHorizontal userCreatedLvlsScriptRef;

    private float moveValue = 1000f;

    private void OnEnable()
    {
        // Leaves level-edit mode whenever this object is enabled.
        prevCreated.lvledit = false;
    }

    private void SetScrolValToStart()
    {
        scroll.value = 0f;
        scroll2.value = 0f;
    }

    public void Close()
    {
        userLevelsPop.SetActive(false);
    }

    public void Open()
    {
        userLevelsPop.SetActive(true);
        foreach (GameObject obj in objectsType1)
        {
            iTween.Stop(obj);
            iTween.MoveFrom(obj, iTween.Hash(new object[]
            {
             "y",
             obj.transform.position.y + moveValue,
             "time",
             1f,
             "delay",
             0f
            }));
        }
        // The second group starts at 0.3 s, with each next object 0.2 s later, so a third object
        // starts at 0.7 s.
        float delay = 0.3f;
        foreach (GameObject obj in objectsType2)
        {
            iTween.Stop(obj);
            iTween.ScaleFrom(obj, iTween.Hash(new object[]
            {
             "Scale",
             Vector3.zero,
             "time",
             0.5f,
             "delay",
             delay
            }));
            delay += 0.2f;
        }
        // The third group restarts from no delay and steps by 0.3 s.
        delay = 0f;
        foreach (GameObject obj in objectsType3)
        {
            iTween.Stop(obj);
            iTween.MoveFrom(obj, iTween.Hash(new object[]
            {
             "y",
             obj.transform.position.y - moveValue,
             "time",
             0.5f,
             "delay",
             delay
            }));
            delay += 0.3f;
        }
        // Scrollbars are reset after half a second.
        Invoke("SetScrolValToStart", 0.5f);
        Menu_BikeMaster.IsMultiPlayer = false;
    }

    public void OpenMenu()
    {
        Close();
        menuScriptRef.Open(0f);
    }

    public void OpenWorldSelection()
    {
        Close();
        woldselectionRef.Open();
    }

    public void OpenCreatedLvlPop()
    {
        Close();
        createPop1.SetActive(true);
        SlidercreatelvlControlHorizontal.mee.setCreatedItems();
    }

    public void OpenDownloadedLevels()
    {
        Close();
        downloadPop.SetActive(true);
        SliderControlHorizontal.mee.setDownloadedItems();
    }
}
