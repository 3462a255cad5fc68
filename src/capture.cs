/*
 * Captures up to two screenshots of a screen region as PNG bytes in the static Photosarray, where
 * showphotos reads them. Count is static and shared by every instance; after two shots, further
 * calls do nothing until Resetcapture clears the array and the count.
 */
using UnityEngine;
using System.Collections;


public class capture : MonoBehaviour
{

    private string
        Path1;
    public Texture2D[] tex = new Texture2D[10];
    private static int Count = 0;
    public static byte[][] Photosarray = new byte[10][];
    public GUITexture[] Photo;
    public static capture Mee;
    // Use this for initialization
    void Start()
    {
        Mee = this;
        

    }

    // Update is called once per frame
    void Update()
    {

    }

    IEnumerator Capturedata1(bool Snap = false)
    {
        if (Count < 2)
        {
        MonoBehaviour.print("Count" + Count);
            if (tex[Count]) Destroy(tex[Count]);
            // Example at 1920x1080: the texture is 1098x1080, and the read starts at x 480 with
            // about 1097 by 1029 pixels.
            tex[Count] = new Texture2D(Mathf.CeilToInt(Screen.width / 1.75f), Mathf.CeilToInt((float)Screen.height), TextureFormat.RGB24, false, false);
            // ReadPixels copies from the current render target, so the capture waits until the
            // frame has finished rendering.
            yield return new WaitForEndOfFrame();
        tex[Count].ReadPixels(new Rect(Screen.width / 4, 0, Screen.width / 1.75f, Screen.height/1.05f), 0, 0);
        tex[Count].Apply();
        Photosarray[Count] = tex[Count].EncodeToPNG();
        Count++;
        }
        Debug.Log("Capturedata1>>>>>>>>>>>>>>>>>>>>>>>");
        
    }

    public void CapaturePic()
    {
        Debug.Log("capture pic>>>>>>>>");
        StartCoroutine(Capturedata1(true));
    }

    /// <summary>
    /// Only the byte arrays are cleared; the textures stay until a later capture in the same slot
    /// destroys them.
    /// </summary>
    public void Resetcapture()
    {
        for (int i = 0; i < Photosarray.Length; i++)
        {
            Photosarray[i] = null;
        }
        Count = 0;
    }






}
