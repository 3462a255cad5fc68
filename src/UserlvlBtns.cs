/*
 * Drives the player-level popup. The close button returns to the menu. The download and create
 * buttons switch to their own panels and refresh their horizontal sliders. Next and prev slide two
 * tab groups past each other with iTween. Ten numbered tab buttons clear the vertical slider and
 * rebuild it from a start value in tabSeries. After any tap while the popup is active, the tab
 * buttons stay locked until a delayed Invoke clears _tabsBlocked two seconds later, and the other
 * buttons ignore that lock.
 */
using UnityEngine;
using System;

/// <summary>
/// Polls for taps each frame and hit-tests named GUITexture buttons on the player-level popup.
/// Nothing happens unless Menu_Vallavex.InUserlvlActive is set.
/// </summary>
public class UserlvlBtns : MonoBehaviour
{
    /// <summary>
    /// Gates only the tab else-if chain. It is set true at the end of every tap while the popup is
    /// active and cleared by _booleanFalse, so rapid taps cannot rebuild the tiles again and again.
    /// </summary>
    private bool _tabsBlocked = false;
    /// <summary>
    /// Start values for the ten tabs, each 100 above the last. downTabN passes tabSeries[N-1], so
    /// downTab3 passes 201 and downTab10 passes 901.
    /// </summary>
    int[] tabSeries = new int[] { 1, 101, 201, 301, 401, 501, 601, 701, 801, 901 };
    // Use this for initialization
    void Start()
    {
        // Fades the second tab group to alpha 0 over 0.5 s at startup, so only Group1 shows until
        // next fades Group2 back in.
        iTween.FadeTo(GameObject.Find("Group2").gameObject, iTween.Hash("alpha", 0, "time", 0.5f, "delay", 0.01, "easetype", "easeInExpo"));
    }

    // Update is called once per frame
    void Update()
    {

        // Only the frame in which the primary button goes down is handled, so holding the button
        // does not repeat an action.
        if (Input.GetMouseButtonDown(0))
        {
            BtnClicksdown(Input.mousePosition);

        }

    }

    /// <summary>
    /// Every lookup uses GameObject.Find, which finds only active objects, so each named button
    /// must be active while InUserlvlActive is set. If one is missing, GetComponent throws and the
    /// tap never reaches the lock at the end.
    /// </summary>
    private void BtnClicksdown(Vector2 position)
    {
        // The flag is read once, so the remaining checks still run in this call even after a
        // branch below has closed the popup.
        if (Menu_Vallavex.InUserlvlActive)
        {
            // Close, Download, create, next and prev are separate ifs that ignore _tabsBlocked, so
            // one tap fires every one of them whose rectangle contains it.
            if (GameObject.Find("uselvlpopupclose").GetComponent<GUITexture>().GetScreenRect().Contains(position))
            {
                Menu_Vallavex.userlvlDown();
                Menu_Vallavex.MenuUp();
            }

            // The download slider is refreshed after the panel swap, whereas the create branch
            // below refreshes its slider before swapping.
            if (GameObject.Find("Download").GetComponent<GUITexture>().GetScreenRect().Contains(position))
            {
                Menu_Vallavex.DownloadlvlUp();
                Menu_Vallavex.userlvlDown();
                SliderControlHorizontal.mee.setDownloadedItems();
            }
            if (GameObject.Find("create").GetComponent<GUITexture>().GetScreenRect().Contains(position))
            {
                SlidercreatelvlControlHorizontal.mee.setCreatedItems();
                Menu_Vallavex.CreatelvlUp();
                Menu_Vallavex.userlvlDown();
            }


            // Reads Input.mousePosition again rather than position; both hold the same point
            // within this frame. Next slides Group1 to x -1 and Group2 to 0.1282493 over 0.8 s,
            // then fades Group2 to full alpha. GUITexture positions are viewport fractions, so -1
            // lies off screen.
            if (GameObject.Find("nextDownTabs").GetComponent<GUITexture>().HitTest(Input.mousePosition))
            {
                iTween.MoveTo(GameObject.Find("Group1").gameObject, iTween.Hash("x", -1f, "time", 0.8f, "delay", 0.05, "easetype", "easeInExpo"));

                iTween.MoveTo(GameObject.Find("Group2").gameObject, iTween.Hash("x", 0.1282493f, "time", 0.8f, "delay", 0.05, "easetype", "easeOutExpo"));
                iTween.FadeTo(GameObject.Find("Group2").gameObject, iTween.Hash("alpha", 1, "time", 0.5f, "delay", 0.05, "easetype", "easeInExpo"));
            }
            // Prev reverses next: Group2 moves to x 1.19058, Group1 returns to 0.1282493, and
            // Group2 fades to alpha 0 after a 0.1 s delay.
            if (GameObject.Find("prevDownTabs").GetComponent<GUITexture>().HitTest(Input.mousePosition))
            {
                iTween.MoveTo(GameObject.Find("Group2").gameObject, iTween.Hash("x", 1.19058f, "time", 0.8f, "delay", 0.05, "easetype", "easeInExpo"));
                iTween.MoveTo(GameObject.Find("Group1").gameObject, iTween.Hash("x", 0.1282493f, "time", 0.8f, "delay", 0.05, "easetype", "easeOutExpo"));
                iTween.FadeTo(GameObject.Find("Group2").gameObject, iTween.Hash("alpha", 0, "time", 0.5f, "delay", 0.1, "easetype", "easeInExpo"));
            }

            // The tab checks form one else-if chain, so at most one tab fires per tap, the first
            // match counting from downTab1. The whole chain is skipped while _tabsBlocked is true,
            // and clearTiles is always called before createTiles.
            if (GameObject.Find("downTab1").GetComponent<GUITexture>().HitTest(Input.mousePosition)&& !_tabsBlocked)
            {
                print("creatNext Buttons");
                SliderControlVertical.mee.clearTiles();
                SliderControlVertical.mee.createTiles(tabSeries[0]);
            }
            else if (GameObject.Find("downTab2").GetComponent<GUITexture>().HitTest(Input.mousePosition)&& !_tabsBlocked)
            {
                print("creatNext Buttons in 2");
                SliderControlVertical.mee.clearTiles();
                SliderControlVertical.mee.createTiles(tabSeries[1]);
            }
            else if (GameObject.Find("downTab3").GetComponent<GUITexture>().HitTest(Input.mousePosition)&& !_tabsBlocked)
            {
                print("creatNext Buttons in 3");
                SliderControlVertical.mee.clearTiles();
                SliderControlVertical.mee.createTiles(tabSeries[2]);
            }
            else if (GameObject.Find("downTab4").GetComponent<GUITexture>().HitTest(Input.mousePosition)&& !_tabsBlocked)
            {
                print("creatNext Buttons in 4");
                SliderControlVertical.mee.clearTiles();
                SliderControlVertical.mee.createTiles(tabSeries[3]);
            }
            else if (GameObject.Find("downTab5").GetComponent<GUITexture>().HitTest(Input.mousePosition)&& !_tabsBlocked)
            {
                print("creatNext Buttons in 5");
                SliderControlVertical.mee.clearTiles();
                SliderControlVertical.mee.createTiles(tabSeries[4]);
            }
            else if (GameObject.Find("downTab6").GetComponent<GUITexture>().HitTest(Input.mousePosition)&& !_tabsBlocked)
            {
                print("creatNext Buttons in 6");
                SliderControlVertical.mee.clearTiles();
                SliderControlVertical.mee.createTiles(tabSeries[5]);
            }
            else if (GameObject.Find("downTab7").GetComponent<GUITexture>().HitTest(Input.mousePosition)&& !_tabsBlocked)
            {
                print("creatNext Buttons in 7");
                SliderControlVertical.mee.clearTiles();
                SliderControlVertical.mee.createTiles(tabSeries[6]);
            }
            else if (GameObject.Find("downTab8").GetComponent<GUITexture>().HitTest(Input.mousePosition)&& !_tabsBlocked)
            {
                print("creatNext Buttons in 8");
                SliderControlVertical.mee.clearTiles();
                SliderControlVertical.mee.createTiles(tabSeries[7]);
            }
            else if (GameObject.Find("downTab9").GetComponent<GUITexture>().HitTest(Input.mousePosition)&& !_tabsBlocked)
            {
                print("creatNext Buttons in 9");
                SliderControlVertical.mee.clearTiles();
                SliderControlVertical.mee.createTiles(tabSeries[8]);
            }
            else if (GameObject.Find("downTab10").GetComponent<GUITexture>().HitTest(Input.mousePosition)&& !_tabsBlocked)
            {
                print("creatNext Buttons in 10");
                SliderControlVertical.mee.clearTiles();
                SliderControlVertical.mee.createTiles(tabSeries[9]);
            }
            else if (GameObject.Find("popupDown").GetComponent<GUITexture>().HitTest(Input.mousePosition)&& !_tabsBlocked)
            {


            }
            else if (GameObject.Find("popupTop").GetComponent<GUITexture>().HitTest(Input.mousePosition)&& !_tabsBlocked)
            {

            }
            else if (GameObject.Find("popupBgBottom").GetComponent<GUITexture>().HitTest(Input.mousePosition)&& !_tabsBlocked)
            {

            }
            // Reached on every tap while the popup is active, whether or not a button was hit, so
            // even a tap on empty space locks the tabs.
            _tabsBlocked = true;
            // Invoke finds the method by this string, so renaming _booleanFalse without updating
            // it stops the unlock. Each tap schedules its own call, and the earliest one clears
            // the lock: taps at 0 s and 1.5 s unlock at 2 s, only 0.5 s after the second tap.
            Invoke("_booleanFalse", 2);
        }
    }
    void _booleanFalse()
    {
        _tabsBlocked = false;
    }
}
