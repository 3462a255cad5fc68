using UnityEngine;

// Drags the level tiles (Slider) sideways between the first tile (x = 0) and the last (maxLeft)
// and lets them settle on the nearest tile, which LevelSObject then takes as the selected level.
// LevelButtonsCreator_BM sets maxLeft and isReady once the tiles exist.
public class SliderControllerNew : MonoBehaviour
{
    public GameObject Slider;
    [HideInInspector]
    public float maxLeft;
    [HideInInspector]
    public bool isReady;

    // World units per screen pixel dragged, and the distance between two tiles.
    public float dragSpeed = 0.02f;
    public float tileSpace = 5f;

    bool dragging;
    float lastX;

    void Update()
    {
        if (!isReady)
            return;
        if (Input.GetMouseButtonDown(0))
        {
            dragging = true;
            lastX = Input.mousePosition.x;
        }
        if (!dragging)
            return;
        Vector3 pos = Slider.transform.position;
        pos.x += (Input.mousePosition.x - lastX) * dragSpeed;
        lastX = Input.mousePosition.x;
        if (Input.GetMouseButtonUp(0))
        {
            dragging = false;
            pos.x = Mathf.Round(pos.x / tileSpace) * tileSpace;
        }
        pos.x = Mathf.Clamp(pos.x, maxLeft, 0);
        Slider.transform.position = pos;
    }
}
