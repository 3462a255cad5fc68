using UnityEngine;

// The share popup (garage, level complete): shows the config's share message; Share goes through
// FacebookHandler, which hands it to the device and pays the share bonus once (AdsManager).
public class Share_BM : MonoBehaviour
{
    public UnityEngine.UI.Text dynmaicText;

    public void Open()
    {
        gameObject.SetActive(true);
        if (AdsManager.Instance.shareMessage != null)
        {
            dynmaicText.text = AdsManager.Instance.shareMessage;
        }
        BackNavController.Instance.Checklist(gameObject);
    }

    public void Close()
    {
        gameObject.SetActive(false);
    }

    public void ShareUs()
    {
        FacebookHandler.Instance.Share();
        Close();
    }

    public void backClose()
    {
        Close();
    }
}
