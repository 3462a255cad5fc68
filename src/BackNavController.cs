using System.Collections.Generic;
using UnityEngine;

// Back key (Escape): pages add their name to pageNavigationStr and register with Checklist when
// they open; a back press raises backfunctionEvent and sends backClose to the newest registered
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
        pages.Remove(page);
        pages.Add(page);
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
