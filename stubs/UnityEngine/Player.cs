// Stand-in for the Unity engine, not Unity's code: the host side, what Unity's player does. It
// loads scenes through the host's builders, runs frames of 0.02 s of game time in Unity's order
// and feeds the pointer and keys.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Player
    {
        public const float FrameTime = 0.02f;

        // The scene builders by build index, given by the host.
        public static readonly List<Action> Scenes = new List<Action>();
        public static readonly List<string> opened = new List<string>();
        public static bool quit;
        public static int level;
        public static int frame;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        internal static Vector3 mouse = new Vector3(360f, 640f, 0f);
        internal static bool down, wasDown;
        internal static int? pending;
        static GameObject pressed;
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        public static double time { get { return frame * (double)FrameTime; } }

        internal static IEnumerable<GameObject> Live()
        {
            return objects.Where(o => !o.destroyed);
        }

        // A live object by name, active or not.
        public static GameObject Get(string name)
        {
            return Live().FirstOrDefault(o => o.name == name);
        }

        public static void Load(int index)
        {
            Action build = Scenes[index];
            foreach (GameObject o in objects.ToList()) Object.Destroy(o);
            objects.Clear();
            coroutines.Clear();
            DG.Tweening.DOTween.tweens.Clear();
            pressed = null;
            pending = null;
            level = index;
            build();
        }

        public static void Frame()
        {
            frame++;
            if (down && !wasDown)
            {
                Ray ray = Camera.main.ScreenPointToRay(mouse);
                RaycastHit hit;
                pressed = Physics.Raycast(ray, out hit, 100f) ? hit.collider.gameObject : null;
                Send(pressed, "OnMouseDown");
            }
            else if (down) Send(pressed, "OnMouseDrag");
            else if (wasDown)
            {
                Send(pressed, "OnMouseUp");
                pressed = null;
            }
            foreach (MonoBehaviour b in Running().Where(b => !b.started))
            {
                b.started = true;
                Call(b, "Start");
            }
            foreach (MonoBehaviour b in Running().Where(b => b.started)) Call(b, "FixedUpdate");
            foreach (MonoBehaviour b in Running().Where(b => b.started)) Call(b, "Update");
            foreach (Coroutine c in coroutines.ToList())
            {
                if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) coroutines.Remove(c);
                else if (c.frame < frame && time >= c.resumeAt - 1e-6) c.Step();
            }
            DG.Tweening.DOTween.Step(FrameTime);
            wasDown = down;
            foreach (GameObject o in objects)
            {
                o.components.RemoveAll(c => c.destroyed);
                o.transform.Forget();
            }
            objects.RemoveAll(o => o.destroyed);
            if (pending.HasValue) Load(pending.Value);
        }

        public static void Play(float seconds)
        {
            for (int i = (int)Math.Round(seconds / FrameTime); i > 0; i--) Frame();
        }

        // The pointer, in world units; each call plays the frame on which it happens.
        public static void Press(float x, float y)
        {
            mouse = World(x, y);
            down = true;
            Frame();
        }

        // Moves in steps of at most 0.1 units a frame, so that a drag passes over what lies between.
        public static void Move(float x, float y)
        {
            Vector3 to = World(x, y);
            int steps = Math.Max(1, (int)Math.Ceiling((to - mouse).magnitude / 10f));
            Vector3 step = (to - mouse) * (1f / steps);
            for (int i = 0; i < steps; i++)
            {
                mouse = mouse + step;
                Frame();
            }
        }

        public static void Release()
        {
            down = false;
            Frame();
        }

        public static void Key(KeyCode key)
        {
            keys.Add(key);
            Frame();
            keys.Remove(key);
        }

        // The screen point of a world point, for the main camera (at the origin when there is none).
        static Vector3 World(float x, float y)
        {
            Camera camera = Camera.main;
            Vector3 eye = camera == null ? Vector3.zero : camera.transform.position;
            return new Vector3((x - eye.x) * 100f + 360f, (y - eye.y) * 100f + 640f, 0f);
        }

        static IEnumerable<MonoBehaviour> Running()
        {
            return Live().SelectMany(o => o.components.OfType<MonoBehaviour>())
                .Where(b => !b.destroyed && b.enabled && b.gameObject.activeInHierarchy).ToList();
        }

        // Calls the named method on each enabled behaviour of the object (a mouse event or a message).
        internal static void Send(GameObject target, string methodName)
        {
            if (target == null || target.destroyed) return;
            foreach (MonoBehaviour b in target.components.OfType<MonoBehaviour>().ToList())
                if (!b.destroyed && b.enabled) Call(b, methodName);
        }

        // Calls a method by name, whatever its visibility; an IEnumerator runs as a coroutine.
        internal static void Call(MonoBehaviour b, string methodName)
        {
            MethodInfo method = Method(b.GetType(), methodName);
            if (method == null || b.destroyed) return;
            object result = null;
            try { result = method.Invoke(b, null); }
            catch (TargetInvocationException e) { Report(b, e.InnerException); }
            if (result is IEnumerator routine) b.StartCoroutine(routine);
        }

        internal static MethodInfo Method(Type type, string methodName)
        {
            MethodInfo method;
            if (!methods.TryGetValue((type, methodName), out method))
            {
                for (Type t = type; method == null && t != null; t = t.BaseType)
                    method = t.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                methods[(type, methodName)] = method;
            }
            return method;
        }

        // As Unity does, an exception in a script is logged and the frame goes on.
        internal static void Report(MonoBehaviour b, Exception e)
        {
            Console.WriteLine("Exception in " + b.GetType().Name + " on " + b.name + ": " + e.GetType().Name + ": " + e.Message);
        }
    }
}
