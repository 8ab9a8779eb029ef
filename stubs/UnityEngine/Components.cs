// A plain stand-in for the Unity engine's components that the scripts of src/ use. There is no
// rendering, physics or sound device: renderers and animators keep their values, a camera does
// the orthographic projection, and an AudioSource only records that it played.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Sprite : Object
    {
        /// <summary>A blank placeholder with a name: the game's art is missing.</summary>
        public Sprite(string name) { this.name = name; }
    }

    public class Renderer : Component
    {
        public int sortingOrder { get; set; }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color32 color { get; set; } = new Color32(255, 255, 255, 255);
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) { bools[name] = value; }
        public bool GetBool(string name) => bools.TryGetValue(name, out var v) && v;
    }

    public class Camera : Behaviour
    {
        public float orthographicSize { get; set; } = 5;
        public int pixelWidth => Screen.width;
        public int pixelHeight => Screen.height;

        /// <summary>The camera of the active object tagged "MainCamera".</summary>
        public static Camera main => Engine.objects.Where(o => o.tag == "MainCamera" && o.activeInHierarchy)
            .Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        /// <summary>Orthographic: the screen's height spans twice orthographicSize around the
        /// camera's position, and z is the distance in front of the camera.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            float unit = 2 * orthographicSize / pixelHeight;
            var c = transform.position;
            return new Vector3(c.x + (p.x - pixelWidth / 2f) * unit, c.y + (p.y - pixelHeight / 2f) * unit, c.z + p.z);
        }
    }

    public enum RigidbodyType2D { Dynamic, Kinematic }

    public class Rigidbody2D : Component
    {
        public RigidbodyType2D bodyType { get; set; }
    }

    public class Collider2D : Behaviour { }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; set; }
        public void Play() { isPlaying = true; }
    }
}
