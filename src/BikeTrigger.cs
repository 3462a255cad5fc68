/*
 * Handles 2D trigger contacts for hazards and pickups. A trigger named BombShape spawns an
 * explosion and destroys its parent when a wheel collider touches it. Other triggers react to the
 * bike body as either a save point or a star. Save points record a respawn position and light up;
 * stars are removed and counted.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BikeTrigger : MonoBehaviour
{
    Component aaaC;
    public Renderer savePointLight;
    public Light savePointLight2;

    public enum triggerType
    {
        isSavePoint,
        isStar
    }

    public triggerType Type;

    void Start()
    {

    }

    void OnTriggerEnter2D(Collider2D col)
    {
        // The bomb check goes by object name and ignores Type; only the two wheel colliders set it
        // off.
        if (gameObject.name == "BombShape")
        {
            if (col.gameObject.name == "coll_front_wheel" || col.gameObject.name == "coll_rear_wheel")
            {
                RBike.obj.Exploid();
                GameObject explosion = Instantiate(Resources.Load("FireExplosion")) as GameObject;
                explosion.transform.position = transform.parent.position;

                Destroy(this.transform.parent.gameObject);
                if (SoundManager.obj)
                {
                    SoundManager.obj.PlaySource2Clip(7, 0);
                }
            }
        }
        else if (col.gameObject.name == "BikeCollisionBody")
        {
            Debug.Log("bike collision...");
            if (Type == triggerType.isSavePoint)
            {
               
                // In multiplayer a non-opponent body stores its own respawn point and returns
                // before the green light and the sound.
                if(Menu_BikeMaster.IsMultiPlayer&&col.tag!="Opponent"){

                    savePointLight.material.color = Color.white;
                    RBike.obj.SafePointPos_MultiPlayer = transform.position;
                    return;
                }
                if (!Menu_BikeMaster.IsMultiPlayer)
                {
                    GameController.savepoint = transform.position;
                }

                if (savePointLight)
                {
                    // The green light marks a save point already reached, so the sound plays only
                    // on the first pass.
                    if (savePointLight2.color != Color.green)
                    {
                        savePointLight.material.color = Color.white;
                        if (SoundManager.obj&&!Menu_BikeMaster.IsMultiPlayer)
                        {
                            SoundManager.obj.PlaySource2Clip(6, 0);
                        }
                    }
                  
                }

                if (savePointLight2)
                {
                    savePointLight2.color = Color.green;
                }
            }

            if (Type == triggerType.isStar)
            {
                // Removing the parent takes away the star together with this trigger, so it is
                // counted once.
                Destroy(transform.parent.gameObject);
                GameController.starsCollected++;
                
            }
        }
    }
}
