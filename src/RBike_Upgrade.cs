/*
 * Applies a chosen helmet, jacket or pant texture to both the animated rider's and the ragdoll's
 * renderers, so the outfit matches either way. These setters mirror RBike's, on a component that
 * has no bike physics.
 */
using UnityEngine;

public class RBike_Upgrade : MonoBehaviour
{  

	public SkinnedMeshRenderer anim_helmet;

	public SkinnedMeshRenderer ragdoll_helmet;

	public SkinnedMeshRenderer anim_jacket;

	public SkinnedMeshRenderer ragdoll_jacket;

	public SkinnedMeshRenderer anim_pant;

	public SkinnedMeshRenderer ragdoll_pant;
    public void SetHelmetTexture(Texture txtr)
    {
        this.anim_helmet.material.mainTexture = txtr;
        this.ragdoll_helmet.material.mainTexture = txtr;
    }

    public void SetCharJacketTexture(Texture txtr)
    {
        this.anim_jacket.material.mainTexture = txtr;
        this.ragdoll_jacket.material.mainTexture = txtr;
    }

    public void SetCharPantTexture(Texture txtr)
    {
        this.anim_pant.material.mainTexture = txtr;
        this.ragdoll_pant.material.mainTexture = txtr;
    }
}
