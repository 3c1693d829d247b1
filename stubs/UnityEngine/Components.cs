// Stand-in for UnityEngine's built-in components and assets (Texture, Material, MeshRenderer,
// Collider, Rigidbody, Animator, AudioSource, Canvas): plain holders of the values the game's
// scripts set, so the host can show them. No rendering, physics, animation or sound.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object
    {
    }

    public class Material : Object
    {
        public readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public void SetColor(string name, Color value) => values[name] = value;
        public void SetTextureOffset(string name, Vector2 value) => values[name] = value;
    }

    public class MeshRenderer : Component
    {
        public bool enabled = true;
        public Material material;
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider
    {
    }

    public class Collision
    {
        public Collider collider;
    }

    public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

    // Keeps a velocity: Acceleration adds force times the step, VelocityChange adds it as given.
    public class Rigidbody : Component
    {
        public bool useGravity = true;
        public Vector3 velocity;
        public void AddForce(Vector3 force, ForceMode mode) => velocity += mode == ForceMode.Acceleration ? force * Time.deltaTime : force;
    }

    public class Animator : Behaviour
    {
        public readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public void SetBool(string name, bool value) => values[name] = value;
        public void SetTrigger(string name) => values[name] = values.TryGetValue(name, out object n) ? (int)n + 1 : 1;
    }

    // Counts its plays.
    public class AudioSource : Behaviour
    {
        public int plays;
        public void Play() => plays++;
    }

    public class Canvas : Behaviour
    {
    }
}
