/*
 * Waits a set delay after the object starts, then loads the named scene through a coroutine begun
 * in Start.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadNextScene : MonoBehaviour {

    public string nextSceneName;
    public float nextSceneLoadingDelay = .5f;

    void Start () {
        StartCoroutine(LoadNextLevel(nextSceneLoadingDelay));
    }

    private void Update () {
      
    }

    public IEnumerator LoadNextLevel (float waitTime) {
        yield return new WaitForSeconds(waitTime);
        // The name must match a scene in the build settings for LoadScene to find it.
        SceneManager.LoadScene(nextSceneName);
    }
}
