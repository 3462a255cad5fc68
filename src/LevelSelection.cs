/*
 * Controls the level-selection panel. It hides itself on `Start`, plays a scale-in tween whenever
 * it is enabled, and on close plays a scale-out, waits 0.9 s, deactivates and shows the world
 * list. `UpdatePageStatus` registers the panel with `BackNavController` and refreshes the level
 * texture. `Awake` publishes the instance through the static `obj`.
 */
using UnityEngine;
using System.Collections;
 

using System.Collections.Generic;
using ExitGames.Client.Photon;
using UnityEngine.UI;
using Prime31;
using UnityEngine.Purchasing;

using Stores;
using System;



using System.Linq;
using System.Xml.Serialization;
using UnityEngine.UI;

using System.Xml.XPath;

public class LevelSelection : MonoBehaviour {

	public static int selectedWorld = 2;

	public Menu_BikeMaster menuScriptRef;

	public GameObject Back, ScaleEffect1, ScaleEffect2;
   
	public static LevelSelection obj;
	void Start()
	{
        this.gameObject.SetActive(false);
    }

	void Awake(){
		obj = this;
	}

    float moveValue = 1000f;


	/// <summary>
	/// Every enable forces single-player mode, stops any tween on `Back` and starts the scale-in.
	/// </summary>
	void OnEnable()
	{

		Menu_BikeMaster.IsMultiPlayer = false;

		iTween.Stop (Back);
        ScaleIn();
    }
    public void Close()
    {

        this.gameObject.SetActive(false); 
    }
    public IEnumerator Closess()
    {

        ScaleOut();
        yield return new WaitForSeconds(.9F);
        Close();

        BS_Menu.Obj.ShowWorlds();

        
    }

    public void Open()
    {

        this.gameObject.SetActive(true);
        UpdatePageStatus();
    }

    /// <summary>
    /// Closes the panel and passes the world number to `SelectWorld_BM`, not to this class's
    /// `selectedWorld`.
    /// </summary>
    public void OpenLevelSelection(int woldNumber)
    {
        Menu_BikeMaster.IsMultiPlayer = false;


        Close();

        SelectWorld_BM.selectedWorld = woldNumber;
    }

   
    public void OpenMenu()
    {
        StartCoroutine(Closess());
    }


    public void backClose()
    {
        Close();
        BS_Menu.Obj.ShowWorlds();
    }


    public void UpdatePageStatus()
    {
        Debug.Log("-- UpdatePageStatus "+BackNavController.pageNavigationStr);
        // Removing before adding keeps `checkBack` subscribed once, however often the page is
        // opened.
        BackNavController.backfunctionEvent -= checkBack;
        BackNavController.backfunctionEvent += checkBack;
        // The panel's name is added to the navigation string only if it does not already appear in
        // it.
        if (!BackNavController.pageNavigationStr.Contains("" + name))
        {
            BackNavController.pageNavigationStr += "_" + name;
            BackNavController.Instance.Checklist(gameObject);
        }
        BS_Menu.Obj.All_Levels.GetComponent<changeTexture>().changeMyTexture();
    }

    void checkBack()
    {
    }
    public void ScaleIn()
    {
        iTween.ScaleTo(ScaleEffect1, iTween.Hash("x", 1, "y", 1, "time", 1, "delay", 0.5f, "looptype", "none", "islocal", true));
        iTween.ScaleTo(ScaleEffect2, iTween.Hash("x", 1, "y", 1, "time", 1, "delay", 0.5f, "looptype", "none", "islocal", true));
    }
    public void ScaleOut()
    {
        iTween.ScaleTo(ScaleEffect1, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 0.5f, "looptype", "none", "islocal", true));
        iTween.ScaleTo(ScaleEffect2, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 0.5f, "looptype", "none", "islocal", true));
    }
}
