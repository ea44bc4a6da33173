// Engine stand-in: the state-only components and assets (no rendering, physics simulation or sound output).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>Art placeholders: blank, with a name.</summary>
    public class Texture : Object { public Texture(string name) { this.name = name; } }
    public sealed class Mesh : Object { public Mesh(string name) { this.name = name; } }
    public sealed class AudioClip : Object
    {
        public float length = 1;
        public AudioClip(string name) { this.name = name; }
    }

    public sealed class AnimationState { public float speed = 1; }

    /// <summary>A clip plays until another replaces it or Stop.</summary>
    public sealed class Animation : Behaviour
    {
        [NonSerialized] Dictionary<string, AnimationState> states;
        public string playing;
        public AnimationState this[string clip]
        {
            get
            {
                states ??= new Dictionary<string, AnimationState>();
                // An unknown clip name gets a fresh state here, where Unity's indexer gives null.
                if (!states.TryGetValue(clip, out AnimationState s)) states[clip] = s = new AnimationState();
                return s;
            }
        }
        /// <summary>
        /// Play always returns true here; Unity's returns false when the component has no such
        /// clip.
        /// </summary>
        public bool Play(string clip) { playing = clip; return true; }
        public void CrossFade(string clip) => playing = clip;
        public void Stop() => playing = null;
        public void Stop(string clip) { if (playing == clip) playing = null; }
        public bool IsPlaying(string clip) => playing == clip;
    }

    public sealed class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1, pitch = 1, dopplerLevel = 1, minDistance = 1;
        bool playing;
        public bool isPlaying => playing;
        /// <summary>
        /// isPlaying stays true until Stop, unlike Unity, where it turns false once a non-looping
        /// clip ends.
        /// </summary>
        public void Play() => playing = true;
        public void Stop() => playing = false;
        /// <summary>No sound output: the clip is logged.</summary>
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) => Debug.Log("play " + clip?.name);
    }

    public sealed class AudioListener : Behaviour
    {
        public static float volume = 1;
    }

    public sealed class Camera : Behaviour
    {
        public float fieldOfView = 60, farClipPlane = 1000;
    }

    public sealed class Canvas : Behaviour { }
    public sealed class Light : Behaviour { }

    public class Renderer : Component { public bool enabled = true; }
    public sealed class MeshRenderer : Renderer { }
    public sealed class SkinnedMeshRenderer : Renderer { public Mesh sharedMesh; }

    public class Collider : Component { public bool enabled = true; }
    public sealed class BoxCollider : Collider { }
    public sealed class CapsuleCollider : Collider { }
    public sealed class SphereCollider : Collider { }
    public sealed class WheelCollider : Collider
    {
        public float steerAngle, motorTorque, brakeTorque, rpm;
    }

    public sealed class CharacterController : Collider
    {
        /// <summary>Moves the transform by motion; a disabled controller does not move.</summary>
        public void Move(Vector3 motion)
        {
            // No collisions are resolved: the whole motion is applied, unlike Unity's Move.
            if (enabled) transform.position += motion;
        }
    }

    public sealed class Rigidbody : Component
    {
        public Vector3 velocity, centerOfMass, force;
        /// <summary>No simulation: the forces are summed so that they can be read.</summary>
        public void AddForce(Vector3 f) => force += f;
    }

    public sealed class ParticleEmitter : Component { public bool emit = true; }

    public struct ContactPoint { public Vector3 point, normal; }

    public sealed class Collision
    {
        public GameObject gameObject;
        public ContactPoint[] contacts;
    }

    public struct RaycastHit { }
}
