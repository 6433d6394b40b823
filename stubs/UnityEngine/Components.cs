// Stand-in for the Unity engine: the components the scripts use. Nothing is drawn, moved by physics or heard.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float orthographicSize;

        public static Camera main => GameObject.all.SelectMany(g => g.GetComponents<Camera>()).FirstOrDefault();

        // Orthographic: 2 x orthographicSize world units over Screen.height pixels, centred on the camera.
        public Vector3 ScreenToWorldPoint(Vector3 point)
        {
            var unit = 2 * orthographicSize / Screen.height;
            var centre = transform.position;
            return new Vector3(centre.x + (point.x - Screen.width / 2f) * unit, centre.y + (point.y - Screen.height / 2f) * unit, centre.z + point.z);
        }
    }

    public class Renderer : Behaviour
    {
        Material copy;

        // As in the engine, the first read gives the renderer a copy of its own, which stays until destroyed.
        public Material material
        {
            get
            {
                if (copy == null)
                {
                    copy = new Material();
                    Material.copies.Add(copy);
                }
                return copy;
            }
        }

        // The sprite's size at 100 pixels a unit, times the object's scale.
        public Bounds bounds
        {
            get
            {
                var size = ((SpriteRenderer)this).sprite.size;
                var scale = transform.localScale;
                return new Bounds { size = new Vector3(size.x / 100 * scale.x, size.y / 100 * scale.y, 0) };
            }
        }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color;
    }

    public class ParticleSystemRenderer : Renderer
    {
    }

    public class Material : Object
    {
        /// <summary>
        /// The renderers' copies not yet destroyed.
        /// </summary>
        public static List<Material> copies = new List<Material>();
        public Color color;
    }

    /// <summary>
    /// A blank placeholder with a size in pixels.
    /// </summary>
    public class Sprite : Object
    {
        public Vector2 size;
    }

    public class AudioSource : Behaviour
    {
        int stopFrame = -1;

        // A sound plays until the end of the frame after the one it started in.
        public bool isPlaying => Time.frameCount <= stopFrame;

        public void Play()
        {
            stopFrame = Time.frameCount + 1;
        }
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
    }

    public class Collision2D
    {
        public GameObject gameObject;
        public ContactPoint2D[] contacts;

        internal Collision2D(GameObject other, Vector2 point)
        {
            gameObject = other;
            contacts = new[] { new ContactPoint2D { point = point } };
        }
    }

    public struct ContactPoint2D
    {
        public Vector2 point;
    }
}
