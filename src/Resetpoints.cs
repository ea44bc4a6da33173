/*
 * In the editor, draws this object's descendant transforms as a path, in the order
 * GetComponentsInChildren returns them, with a line and a small wire sphere for each point after
 * the first.
 */
using System.Collections.Generic;
using UnityEngine;

public class Resetpoints : MonoBehaviour
{
    private List<Transform> path;
    private Color rayColor = Color.white;

    private void OnDrawGizmos()
    {
        Gizmos.color = rayColor;
        // GetComponentsInChildren includes this object's own transform, so it is skipped below.
        // The list is rebuilt on every draw, so edits to the hierarchy show at once.
        Transform[] transforms = GetComponentsInChildren<Transform>();
        path = new List<Transform>();
        foreach (Transform t in transforms)
        {
            if (t != transform)
            {
                path.Add(t);
            }
        }
        for (int i = 0; i < path.Count; ++i)
        {
            Vector3 position = path[i].position;
            if (i > 0)
            {
                Vector3 previous = path[i - 1].position;
                Gizmos.DrawLine(previous, position);
                Gizmos.DrawWireSphere(position, 0.1f);
            }
        }
    }
}
