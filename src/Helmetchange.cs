using UnityEngine;

// Sits on the older menu's rider (Helmetobj). View* shows the item just clicked (Menu.*count),
// Change* the one just bought (Menu.count*); a pack dresses helmet, jersey and trousers alike.
public class Helmetchange : MonoBehaviour {

	public Renderer helmet;
	public Renderer jersey;
	public Renderer trouser;

	public Texture[] helmetTextures;
	public Texture[] jerseyTextures;
	public Texture[] trouserTextures;

	public void Viewhelmettexture()
	{
		helmet.material.mainTexture = helmetTextures[Menu.helmetcount - 1];
	}

	public void Viewjersytexture()
	{
		jersey.material.mainTexture = jerseyTextures[Menu.jerseycount - 1];
	}

	public void Viewpainttexture()
	{
		trouser.material.mainTexture = trouserTextures[Menu.paintcount - 1];
	}

	public void Viewpacktexture()
	{
		Dress(Menu.packcount);
	}

	public void Changehelmettexture()
	{
		helmet.material.mainTexture = helmetTextures[Menu.counthelmet - 1];
	}

	public void Changejersytexture()
	{
		jersey.material.mainTexture = jerseyTextures[Menu.countjersey - 1];
	}

	public void Changepainttexture()
	{
		trouser.material.mainTexture = trouserTextures[Menu.countpaint - 1];
	}

	public void Changepacktexture()
	{
		Dress(Menu.countpack);
	}

	void Dress(int pack)
	{
		helmet.material.mainTexture = helmetTextures[pack - 1];
		jersey.material.mainTexture = jerseyTextures[pack - 1];
		trouser.material.mainTexture = trouserTextures[pack - 1];
	}
}
