/*
 * Keeps two scenery objects leapfrogging along x to follow the main camera, moving one 91 units
 * beside the other depending on how far scenario1Trigger sits from the camera. ResetScenarios
 * returns both to the positions captured at Start, and the static me reference gives access to it.
 */
using UnityEngine;

public class ScenarioCamTrigger : MonoBehaviour
{

    public int camposition = 100;
    public GameObject scenario1, scenario2, scenario1Trigger, scenario2Trigger;
    float defference1, defference2;
    public Vector3 scen1StartPos, scen2StartPos;
    public static ScenarioCamTrigger me;
    // Use this for initialization
    void Start()
    {
        me = this;
        scen1StartPos = scenario1.transform.position;
        scen2StartPos = scenario2.transform.position;
        print("scen1StartPos" + scen1StartPos);
        print("scen2StartPos" + scen2StartPos);
    }

    // Update is called once per frame
    void Update()
    {
        defference1 = scenario1Trigger.transform.position.x - Camera.main.transform.position.x;
        defference2 = scenario2Trigger.transform.position.x - Camera.main.transform.position.x;

        // Between 20 and 30 neither placement of scenario2 runs, so it stays where it is.
        if (defference1 > 30f)
        {
            scenario2.transform.position = new Vector3(scenario1.transform.position.x - 91, scenario2.transform.position.y, scenario2.transform.position.z);
        }

        // Both checks fire above 100 and run in order. With scenario1 at x 0 and a difference of
        // 120, scenario2 goes to -91 and then scenario1 goes to -182.
        if (defference1 > 100f)
        {
            scenario1.transform.position = new Vector3(scenario2.transform.position.x - 91, scenario2.transform.position.y, scenario2.transform.position.z);
        }
        if (defference1 < 20f)
        {
            scenario2.transform.position = new Vector3(scenario1.transform.position.x + 91, scenario2.transform.position.y, scenario2.transform.position.z);
        }
        if (defference1 < -60f)
        {
            scenario1.transform.position = new Vector3(scenario2.transform.position.x + 91, scenario2.transform.position.y, scenario2.transform.position.z);
        }

    }
    public void ResetScenarios()
    {
        scenario1.transform.position = scen1StartPos;
        scenario2.transform.position = scen2StartPos;
    }
}
