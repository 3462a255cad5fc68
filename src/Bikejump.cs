using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Bikejump : MonoBehaviour
{
    private GameObject obj;

    private bool isjump;


    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        if (isjump)
        {
            // The 2000 upward force is applied every frame for the 3 s window, so the total push
            // depends on frame rate.
            obj.GetComponent<Rigidbody>().AddForce(Vector3.up * 2000);
        }
        if (Input.GetKeyDown(KeyCode.RightControl))
        {
            // Each Right Control press pushes this object's own body up by 10000.
            GetComponent<Rigidbody>().AddForce(Vector3.up * 10000);
        }

    }

    void OnCollisionEnter(Collision col)
    {
        print("force");
        // A body without a Rigidbody (static ground) is not pushed. Each collision retargets obj
        // and restarts the 3 s timer.
        if (!col.gameObject.GetComponent<Rigidbody>())
            return;
        obj = col.gameObject;
        StopAllCoroutines();
        StartCoroutine(waitforforce());
    }

    IEnumerator waitforforce()
    {
        isjump = true;
        yield return new WaitForSeconds(3f);
        isjump = false;


    }

}
