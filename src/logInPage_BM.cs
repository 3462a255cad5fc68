using UnityEngine;

// The log-in popup that Menu_BikeMaster.OpenLogInPop shows while the player is not logged in to
// the social network.
public class logInPage_BM : MonoBehaviour
{
    public void Open()
    {
        gameObject.SetActive(true);
        BackNavController.Instance.Checklist(gameObject);
    }

    public void Close()
    {
        gameObject.SetActive(false);
    }

    public void backClose()
    {
        Close();
    }
}
