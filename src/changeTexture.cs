using UnityEngine;

// On the 3D levels ring (BS_Menu.All_Levels): gives its renderers the selected world's texture
// when the level selection opens.
public class changeTexture : MonoBehaviour
{
    public Renderer[] renderers;

    // One texture per world, world 1 first.
    public Texture[] worldTextures;

    public void changeMyTexture()
    {
        foreach (Renderer r in renderers)
        {
            r.material.mainTexture = worldTextures[SelectWorld_BM.selectedWorld - 1];
        }
    }
}
