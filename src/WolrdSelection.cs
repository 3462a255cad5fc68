/*
 * Runs a menu page that scales two effect objects in each time it is enabled. Open activates the
 * page and registers it with BackNavController. backClose shrinks the effects, waits, deactivates
 * the page and reopens the BS_Menu and Menu_BikeMaster menus. The static obj refers to whichever
 * instance last ran Awake.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class WolrdSelection : MonoBehaviour
{

    public Menu_BikeMaster ReffMenu;
    public static WolrdSelection obj;
  
    public GameObject ScaleEffect1, ScaleEffect2;

    void Awake()
    {
        obj = this;
    }
    void Start()
    {

        // Unity calls Start only on an active object, so the page must start active for Awake to
        // set obj and for this hide to happen at load. If Start first ran after an Open, it would
        // hide the page again.
        gameObject.SetActive(false);
        

    }

    void Update()
    {
      
    }

    void OnEnable()
    {
        ScaleIn();

    }
    public void ScaleIn()
    {
        iTween.ScaleTo(ScaleEffect1, iTween.Hash("x", 1f, "y", 1f, "time", 1f, "delay", 0.5f, "looptype", "none", "islocal", true));
        iTween.ScaleTo(ScaleEffect2, iTween.Hash("x", 1f, "y", 1f, "time", 1f, "delay", 0.5f, "looptype", "none", "islocal", true));
    }
    public void ScaleOut()
    {
        iTween.ScaleTo(ScaleEffect1, iTween.Hash("x", 0f, "y", 0f, "time", 1f, "delay", 0.5f, "looptype", "none", "islocal", true));
        iTween.ScaleTo(ScaleEffect2, iTween.Hash("x", 0f, "y", 0f, "time", 1f, "delay", 0.5f, "looptype", "none", "islocal", true));
    }

    public void Open()
    {
        gameObject.SetActive(true);
        UpdatePageStatus();

    }

    public IEnumerator closeaa()
    {
        ScaleOut();
        // The 0.7 s wait ends 0.2 s after the 0.5 s tween delay, so the page is deactivated
        // partway through the 1 s shrink.
        yield return new WaitForSeconds(0.7f);
        Close();
        BS_Menu.Obj.ShowMenu();
        ReffMenu.Open(0f);
    }
    public void Close()
    {

        gameObject.SetActive(false);

    }

    public void backClose()
    {

        StartCoroutine(closeaa());
    }

    public void UpdatePageStatus()
    {
        // The handler is subscribed once however often the page opens, and the name added to pageNavigationStr once.
        BackNavController.backfunctionEvent -= checkBack;
        BackNavController.backfunctionEvent += checkBack;
        // Contains matches substrings, so a name already found inside another recorded name counts
        // as present, and then neither the append nor Checklist happens.
        if (!BackNavController.pageNavigationStr.Contains("" + this.name))
        {

            BackNavController.pageNavigationStr += "_" + this.name;
            BackNavController.Instance.Checklist(gameObject);

        }

    }

    void checkBack()
    {
        if (gameObject.activeSelf)
        {
        }
    }
}
