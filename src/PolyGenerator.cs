/*
 * Samples ground points along a straight line from start toward end on every frame, in the editor
 * as well as in play mode, by casting rays straight down, then joins the hits with debug lines.
 */
using UnityEngine;
using System.Collections.Generic;

[ExecuteInEditMode]
public class PolyGenerator : MonoBehaviour {

    public Transform start;
    public Transform end;
    public float precesion = 0.5f;

    Ray ray;
    RaycastHit info;
    List<Vector3> points = new List<Vector3>();
    Vector3 dir;

    void Start() {
        dir = end.position - start.position;
    }

    void GeneratePoints() {
        points.Clear();
        Vector3 startPos = start.position;
        Vector3 endPos    = end.position - start.position;
        Vector3 movingDir = endPos;
        movingDir.Normalize();
        // The step count is fixed rather than based on the start-to-end distance, so with
        // precesion 0.5 the samples reach 149 × 0.5 = 74.5 units from start. Misses add no point,
        // so a line can bridge a gap.
        for(int i = 0; i < 150; i++) {
            Ray r = new Ray(startPos, -Vector3.up);
            if(Physics.Raycast(r, out info)) {
                points.Add(info.point);
            }
            startPos += movingDir * precesion;
        }

        for(int i = 0; i < points.Count; i++) {
            if(i < points.Count - 1) {
                Debug.DrawLine(points[i], points[i+1]);
            }
        }
    }

    void Update() {
        GeneratePoints();
    }
}
