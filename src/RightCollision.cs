/*
 * Trigger sensor on a child of the AI car that marks the parent's RCollider while something
 * overlaps it, and clears it on exit.
 */
using UnityEngine;

#pragma warning disable 0108

public class RightCollision : MonoBehaviour
{
    AIFollowPlayer AFP;

    void Start()
    {
        // The sensor must sit directly under the object carrying AIFollowPlayer.
        GameObject go = transform.parent.gameObject;
        AFP = go.GetComponent<AIFollowPlayer>();
    }

    void OnTriggerEnter(Collider other)
    {
        AFP.RCollider = true;
    }

    void OnTriggerStay(Collider other)
    {
        AFP.RCollider = true;
    }

    void OnTriggerExit(Collider other)
    {
        AFP.RCollider = false;
    }
}
