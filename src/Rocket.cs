/*
 * A projectile that spawns the explosion prefab at its first collision, oriented to the surface
 * normal, and then destroys itself. If nothing is hit, Kill runs after timeOut seconds.
 */
using UnityEngine;

[RequireComponent(typeof(Rigidbody))]
public class Rocket : MonoBehaviour
{
    public GameObject explosion;
    public float timeOut = 3;

    private void Start()
    {
        Invoke("Kill", timeOut);     
    }

    private void Update()
    {
    }

    private void OnCollisionEnter(Collision collision)
    {
        // Only the first contact is used. Its normal becomes the explosion's up axis.
        ContactPoint contact = collision.contacts[0];
        Quaternion rot = Quaternion.FromToRotation(Vector3.up, contact.normal);
        Vector3 pos = contact.point;
        Instantiate(explosion, pos, rot);

        Kill();
    }

    /// <summary>
    /// Stops any child emitter and detaches the children, so they remain in the scene instead of
    /// being destroyed with the rocket.
    /// </summary>
    void Kill()
    {
        ParticleEmitter emitter = GetComponentInChildren<ParticleEmitter>();
        if (emitter)
        {
            emitter.emit = false;
        }

        transform.DetachChildren();
        Destroy(gameObject);
    }
}
