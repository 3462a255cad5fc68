/*
 * Shows the first captured screenshot in the first Image. ShowImage frees the previous texture and
 * sprite, decodes capture.Photosarray[0], wraps a lower-left region half the screen's size in a
 * sprite pivoted at its corner, and then resets capture so two new shots can be taken.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO;
public class showphotos : MonoBehaviour
{
   public Image[] Image = new Image[10];

    private Texture2D[] Textures = new Texture2D[10];
    Sprite Spr1, Spr2, Spr3;
    // Use this for initialization
    void Start()
    {



    }

    public void ShowImage()
    {
        if (Textures[0]) Destroy(Textures[0]);
        if (Spr1) Destroy(Spr1);
        Textures[0] = new Texture2D(Screen.width, Screen.height);
        // LoadImage replaces the texture's size with that of the decoded PNG, so the screen size
        // given above does not limit the result.
        Textures[0].LoadImage(capture.Photosarray[0]);

        Spr1 = Sprite.Create(Textures[0], new Rect(0, 0, Screen.width / 2, Screen.height / 2), new Vector2());
        Image[0].overrideSprite = Spr1;
        capture.Mee.Resetcapture();
    }

}
