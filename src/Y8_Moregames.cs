/*
 * Lets a UI action open more games through the shared AdsManager instance.
 */
using UnityEngine;

public class Y8_Moregames : MonoBehaviour
{

    void Start()
    {
    }

    void Update()
    {

    }

    public void Moregames()
    {
        AdsManager.Instance.ShowMoreGames();
    }
}
