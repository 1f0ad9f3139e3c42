// Stand-in for Unity's components, not Unity: Transform, Camera, sprites, sound, text and the 2D
// box collider. Only the members the game and its host call.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>Stand-in for Transform: position relative to the parent, scale and a z rotation.</summary>
    public class Transform : Component
    {
        public Transform parent;
        internal List<Transform> children = new();
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Quaternion rotation = Quaternion.identity;

        public Vector3 lossyScale => parent == null ? localScale : Vector3.Scale(parent.lossyScale, localScale);

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + Vector3.Scale(parent.lossyScale, localPosition);
            set
            {
                if (parent == null) { localPosition = value; return; }
                Vector3 d = value - parent.position, s = parent.lossyScale;
                localPosition = new Vector3(s.x == 0 ? 0 : d.x / s.x, s.y == 0 ? 0 : d.y / s.y, s.z == 0 ? 0 : d.z / s.z);
            }
        }

        public void SetParent(Transform p)
        {
            parent = p;
            p.children.Add(this);
        }

        public void Translate(float x, float y, float z) => position += new Vector3(x, y, z);
        public void Rotate(float x, float y, float z) => rotation = Quaternion.Euler(rotation.eulerAngles.x + x, rotation.eulerAngles.y + y, rotation.eulerAngles.z + z);
    }

    /// <summary>Stand-in for an orthographic Camera that maps screen pixels to world points.</summary>
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;

        public static Camera main
        {
            get
            {
                foreach (var o in Engine.Objects)
                    if (o.GetComponent<Camera>() is { enabled: true } c) return c;
                return null;
            }
        }

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            float h = orthographicSize, w = h * Screen.width / Screen.height;
            var c = transform.position;
            return new Vector3(c.x + (2 * p.x / Screen.width - 1) * w, c.y + (2 * p.y / Screen.height - 1) * h, c.z + p.z);
        }
    }

    /// <summary>Stand-in for Sprite: a named picture.</summary>
    public class Sprite : Object { }

    /// <summary>Stand-in for SpriteRenderer: draws a sprite tinted by a colour.</summary>
    public class SpriteRenderer : Behaviour
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1, 1);
        public int sortingOrder;
    }

    /// <summary>Stand-in for AudioClip: a named sound.</summary>
    public class AudioClip : Object { }

    /// <summary>Stand-in for AudioSource: plays its clip until stopped; nothing is heard.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool playOnAwake;
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    /// <summary>Stand-in for AudioListener: the master volume.</summary>
    public static class AudioListener
    {
        public static float volume = 1;
    }

    /// <summary>Stand-in for BoxCollider2D: a box of size × scale around its object that takes taps.</summary>
    public class BoxCollider2D : Behaviour
    {
        public Vector2 size = new Vector2(1, 1);

        internal bool Holds(Vector3 p)
        {
            Vector3 c = transform.position, s = transform.lossyScale;
            return System.Math.Abs(p.x - c.x) <= size.x * System.Math.Abs(s.x) / 2 && System.Math.Abs(p.y - c.y) <= size.y * System.Math.Abs(s.y) / 2;
        }
    }
}

namespace UnityEngine.UI
{
    /// <summary>Stand-in for UI.Text: only its colour and whether it shows.</summary>
    public class Text : Behaviour
    {
        public Color color = new Color(0, 0, 0, 1);
    }
}
