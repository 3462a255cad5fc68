using UnityEngine;

// The garage model: UpgradeController_BM sets the chosen bike and outfit (1-based) and calls
// UpdateBike, which shows them on the bike and hands the outfit to the rider (RBike_Upgrade).
public class BikeUpgrade_Menu : MonoBehaviour
{
    public int current_bikeMenu = 1;
    public int current_jacketMenu = 1;
    public int current_helmetMenu = 1;
    public int current_pantMenu = 1;

    public RBike_Upgrade rider;
    public Renderer bikeBody;
    public Texture[] bikeTextures;
    public Texture[] jacketTextures;
    public Texture[] helmetTextures;
    public Texture[] pantTextures;

    public void UpdateBike()
    {
        bikeBody.material.mainTexture = bikeTextures[current_bikeMenu - 1];
        rider.SetCharJacketTexture(jacketTextures[current_jacketMenu - 1]);
        rider.SetHelmetTexture(helmetTextures[current_helmetMenu - 1]);
        rider.SetCharPantTexture(pantTextures[current_pantMenu - 1]);
    }
}
