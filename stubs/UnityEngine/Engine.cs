// Stand-in for the Unity engine, not Unity's code: values, input, camera, physics, sound,
// particles and the application calls that the scripts use. Nothing is drawn or played.
using System;
using System.Linq;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public Vector3(float x, float y) : this(x, y, 0f) { }

        public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }
        public static Vector3 one { get { return new Vector3(1f, 1f, 1f); } }
        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0f); }
        public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }

        public override string ToString() { return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00}, {2:0.00})", x, y, z); }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }

        public static Vector2 zero { get { return new Vector2(0f, 0f); } }
        public static Vector2 one { get { return new Vector2(1f, 1f); } }

        public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
        public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
        public static Vector2 operator *(Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }
    }

    public struct Quaternion
    {
        /// <summary>
        /// Quaternion here holds no components and identity is an empty value, unlike Unity, where
        /// identity is the rotation (0, 0, 0, 1).
        /// </summary>
        public static Quaternion identity { get { return new Quaternion(); } }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public enum KeyCode { None, Escape }

    public static class Input
    {
        public static Vector3 mousePosition { get { return Player.mouse; } }
        public static bool GetMouseButtonDown(int button) { return button == 0 && Player.down && !Player.wasDown; }
        public static bool GetMouseButton(int button) { return button == 0 && Player.down; }
        public static bool GetKey(KeyCode key) { return Player.keys.Contains(key); }
    }

    // Orthographic, looking along +z: 100 screen pixels to a world unit on a 720 x 1280 screen.
    public class Camera : Behaviour
    {
        public static Camera main
        {
            get { return Player.Live().Where(o => o.tag == "MainCamera" && o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return transform.position + new Vector3((position.x - 360f) / 100f, (position.y - 640f) / 100f, position.z);
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray(ScreenToWorldPoint(position), new Vector3(0f, 0f, 1f));
        }
    }

    public struct Ray
    {
        public Vector3 origin, direction;

        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;
    }

    public class Collider2D : Behaviour { }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = Vector2.one;
        public Vector2 offset;
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Transform transform { get { return collider.transform; } }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
    }

    // A box holds a point when the point lies inside position + center, with size times the
    // absolute scale; rotation is ignored. The nearest box to the camera (smallest z) is hit.
    public static class Physics
    {
        /// <summary>
        /// maxDistance and the ray's direction are ignored in this stub: only the ray's origin is
        /// tested against each box in x and y, unlike Unity, which casts along the direction up to
        /// maxDistance.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit { collider = Hit<BoxCollider>(ray.origin, c => (c.center, c.size, c.enabled)) };
            return hitInfo.collider != null;
        }

        internal static T Hit<T>(Vector3 point, Func<T, (Vector3 center, Vector3 size, bool enabled)> box) where T : Component
        {
            return Player.Live().Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<T>()
                .Where(c => !c.destroyed && box(c).enabled && Holds(c.transform, box(c).center, box(c).size, point))
                .OrderBy(c => c.transform.position.z + box(c).center.z).FirstOrDefault();
        }

        static bool Holds(Transform t, Vector3 center, Vector3 size, Vector3 point)
        {
            Vector3 middle = t.position + center;
            return Math.Abs(point.x - middle.x) <= size.x * Math.Abs(t.localScale.x) / 2f
                && Math.Abs(point.y - middle.y) <= size.y * Math.Abs(t.localScale.y) / 2f;
        }
    }

    public static class Physics2D
    {
        /// <summary>
        /// The direction is ignored in this stub and only the origin point is tested, unlike Unity,
        /// which casts from the origin along the direction.
        /// </summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
        {
            return new RaycastHit2D { collider = Physics.Hit<BoxCollider2D>(origin, c => (c.offset, c.size, c.enabled)) };
        }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        /// <summary>
        /// isPlaying stays true until Stop in this stub, unlike Unity, where it turns false once a
        /// clip that does not loop has played to its end.
        /// </summary>
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    // Nothing is loaded, opened or quit here: Player carries out a LoadLevel at the end of the
    // frame, and keeps the URLs opened and the Quit call.
    public static class Application
    {
        public static int loadedLevel { get { return Player.level; } }

        public static void LoadLevel(int index)
        {
            Console.WriteLine("LoadLevel " + index);
            Player.pending = index;
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL " + url);
            Player.opened.Add(url);
        }

        public static void Quit()
        {
            Console.WriteLine("Quit");
            Player.quit = true;
        }
    }

    public static class Cursor
    {
        public static bool visible { get; set; } = true;
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute { }
}
