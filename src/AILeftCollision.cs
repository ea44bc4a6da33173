/*
 * Trigger sensor on a child of the AI car that sets the parent's LCollider true while something
 * overlaps it and clears it on exit.
 */
using UnityEngine;

#pragma warning disable 0108

public class AILeftCollision : MonoBehaviour
{
    AIFollowPlayer AFP;

    void Start()
    {
        // The parent object must carry AIFollowPlayer.
        GameObject go = transform.parent.gameObject;
        AFP = go.GetComponent<AIFollowPlayer>();
    }

    void OnTriggerEnter(Collider other)
    {
        AFP.LCollider = true;
    }

    void OnTriggerStay(Collider other)
    {
        AFP.LCollider = true;
    }

    void OnTriggerExit(Collider other)
    {
        AFP.LCollider = false;
    }
}
