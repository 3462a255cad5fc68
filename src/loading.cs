using UnityEngine;
using UnityEngine.SceneManagement;

// The loading screen: LoadTheLevel shows this scene's loading page, if it has one, and loads the
// named scene.
public class loading : MonoBehaviour
{
    public static loading obj;

    public GameObject loadingPage;

    void Awake()
    {
        obj = this;
    }

    public static void LoadTheLevel(string levelName)
    {
        if (obj != null && obj.loadingPage != null)
        {
            obj.loadingPage.SetActive(true);
        }
        SceneManager.LoadScene(levelName);
    }
}
