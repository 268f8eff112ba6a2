// Plain stand-in for the engine's built-in components and assets. Colliders are spheres, sound
// and animation are only remembered so a host can see them; nothing is drawn or heard.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>A sphere of the given radius around its object's position.</summary>
    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        public float radius = 0.5f;
    }

    public class CharacterController : Collider
    {
        /// <summary>
        /// Unity's Move sweeps the capsule, stops or slides against colliders and returns collision
        /// flags. This one only adds the motion to the position and returns nothing.
        /// </summary>
        public void Move(Vector3 motion) { transform.position = transform.position + motion; }
    }

    public struct RaycastHit
    {
        Collider col;
        internal RaycastHit(Collider col) { this.col = col; }
        public Collider collider { get { return col; } }
    }

    public static class Physics
    {
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            return Host.Rayo(origin, direction, out hitInfo, maxDistance);
        }
    }

    public class AudioClip : Object { public AudioClip(string name) : base(name) { } }
    public class Sprite : Object { public Sprite(string name) : base(name) { } }
    public class Texture : Object { public Texture(string name) : base(name) { } }

    public class Material : Object
    {
        public Color color = new Color(1, 1, 1, 1);
        public Material(string name) : base(name) { }
    }

    /// <summary>Remembers every clip it was told to play.</summary>
    public class AudioSource : Behaviour
    {
        public float volume = 1f;
        public bool mute;
        public List<AudioClip> played = new List<AudioClip>();

        public void PlayOneShot(AudioClip clip) { PlayOneShot(clip, 1f); }
        public void PlayOneShot(AudioClip clip, float volumeScale) { played.Add(clip); }

        internal override Component Clonar()
        {
            AudioSource a = (AudioSource)base.Clonar();
            a.played = new List<AudioClip>(played);
            return a;
        }
    }

    /// <summary>Remembers its parameters and every trigger set, in order.</summary>
    public class Animator : Behaviour
    {
        public Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public List<string> triggers = new List<string>();
        public HashSet<string> pendingTriggers = new HashSet<string>();

        public void SetBool(string name, bool value) { bools[name] = value; }
        public void SetTrigger(string name) { triggers.Add(name); pendingTriggers.Add(name); }
        public void ResetTrigger(string name) { pendingTriggers.Remove(name); }

        internal override Component Clonar()
        {
            Animator a = (Animator)base.Clonar();
            a.bools = new Dictionary<string, bool>(bools);
            a.triggers = new List<string>(triggers);
            a.pendingTriggers = new HashSet<string>(pendingTriggers);
            return a;
        }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;
    }

    public class Renderer : Component
    {
        public Material material;
    }

    public class RotationConstraint : Behaviour { }
}
