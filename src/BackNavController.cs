using System.Collections.Generic;
using UnityEngine;

// Back key (Escape): pages register with Checklist when they open (their name goes into
// pageNavigationStr once); a back press raises backfunctionEvent and sends backClose to the newest registered
// page that is still active. One per scene; a new scene starts with an empty list.
public class BackNavController : MonoBehaviour
{
    public static string pageNavigationStr = string.Empty;

    public delegate void backFunction();
    public static event backFunction backfunctionEvent;

    private static BackNavController _instance;

    public static BackNavController Instance
    {
        get
        {
            if (_instance == null)
            { _instance = FindObjectOfType<BackNavController>(); }
            return _instance;
        }
    }

    private List<GameObject> pages = new List<GameObject>();

    void Awake()
    {
        _instance = this;
        pageNavigationStr = string.Empty;
        backfunctionEvent = null;
    }

    public void Checklist(GameObject page)
    {
        if (!pages.Contains(page))
            pages.Add(page);
        if (!pageNavigationStr.Contains("" + page.name))
            pageNavigationStr += "_" + page.name;
    }

    void Update()
    {
        if (!Input.GetKeyDown(KeyCode.Escape))
            return;
        if (backfunctionEvent != null)
            backfunctionEvent();
        for (int i = pages.Count - 1; i >= 0; i--)
        {
            if (pages[i] != null && pages[i].activeInHierarchy)
            {
                pages[i].SendMessage("backClose");
                return;
            }
        }
    }
}
