// A stand-in for the Unity engine's built-in components: stored values, no physics, renderer or sound.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity { get; set; }
        public float mass { get; set; } = 1;
        public float gravityScale { get; set; } = 1;
    }

    public class Collider2D : Behaviour
    {
    }

    public class BoxCollider2D : Collider2D
    {
    }

    public class Collision2D
    {
    }

    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Color color { get; set; } = Color.white;
        public Sprite sprite { get; set; }
    }

    public class Camera : Behaviour
    {
        public Color backgroundColor { get; set; }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }
    }

    public class Animator : Behaviour
    {
        private readonly Dictionary<string, bool> Bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            Bools[name] = value;
        }

        public bool GetBool(string name)
        {
            return Bools.TryGetValue(name, out var value) && value;
        }
    }

    public class LineRenderer : Component
    {
        private Vector3[] Positions = new Vector3[2];

        public int positionCount
        {
            get => Positions.Length;
            set => Array.Resize(ref Positions, value);
        }

        public void SetPosition(int index, Vector3 position)
        {
            Positions[index] = position;
        }

        public Vector3 GetPosition(int index)
        {
            return Positions[index];
        }
    }

    public class RequireComponent : Attribute
    {
        public readonly Type Type;

        public RequireComponent(Type type)
        {
            Type = type;
        }
    }

    public class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max)
        {
        }
    }

    public class SerializeField : Attribute
    {
    }
}
