// Stand-in for the Unity engine, not Unity's code: the object model that the scripts use
// (objects, components, behaviours, coroutines, the transform hierarchy). Player.cs runs it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// No equality operator is defined here, so a destroyed object still compares unequal to null,
    /// unlike Unity, where == null is true for a destroyed object.
    /// </summary>
    public class Object
    {
        string objectName;
        internal bool destroyed;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        // Takes the object out of the game at once; Player drops it at the end of the frame.
        public static void Destroy(Object obj)
        {
            if (obj != null) obj.Kill();
        }

        internal virtual void Kill()
        {
            destroyed = true;
        }

        /// <summary>
        /// Only a GameObject can be copied in this stub, since anything else fails the cast, and
        /// the rotation is ignored; Unity also clones components and sets the rotation.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject copy = ((GameObject)(Object)original).Copy();
            copy.name = original.name + "(Clone)";
            copy.transform.position = position;
            return (T)(Object)copy;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return Player.Live().SelectMany(o => o.components).OfType<T>().FirstOrDefault(c => !c.destroyed);
        }

        internal Object Clone()
        {
            return (Object)MemberwiseClone();
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public string tag = "Untagged";
        public Transform transform { get; private set; }

        public GameObject() : this("New Game Object") { }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            transform.gameObject = this;
            components.Add(transform);
            Player.objects.Add(this);
        }

        public bool activeSelf { get { return active; } }

        public bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>
        /// No OnEnable or OnDisable message is sent here, unlike Unity.
        /// </summary>
        public void SetActive(bool value)
        {
            active = value;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        /// <summary>
        /// Awake and OnEnable are not called on the new component, unlike Unity, which calls them
        /// at once; Start comes on the next Player.Frame.
        /// </summary>
        Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (!components.Any(c => !c.destroyed && required.m_Type0.IsInstanceOfType(c)))
                    AddComponent(required.m_Type0);
            Component component = (Component)Activator.CreateInstance(type, true);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault(c => !(c as Object).destroyed);
        }

        /// <summary>
        /// Only the exact name matches here; Unity also takes a path through parents, as
        /// "Parent/Child".
        /// </summary>
        public static GameObject Find(string name)
        {
            return Player.Live().FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        }

        internal override void Kill()
        {
            base.Kill();
            foreach (Component c in components) c.destroyed = true;
            foreach (Transform child in transform) child.gameObject.Kill();
        }

        // Copies the object with its live components (their field values) and its children.
        internal GameObject Copy()
        {
            GameObject copy = new GameObject(name);
            copy.tag = tag;
            copy.active = active;
            copy.transform.localScale = transform.localScale;
            copy.transform.eulerAngles = transform.eulerAngles;
            foreach (Component c in components.Where(c => !c.destroyed && c != transform))
            {
                // Unlike in Unity, references to objects inside the copied hierarchy keep pointing
                // at the originals rather than at their new copies.
                Component clone = (Component)c.Clone();
                clone.gameObject = copy;
                if (clone is MonoBehaviour behaviour) behaviour.started = false;
                copy.components.Add(clone);
            }
            foreach (Transform child in transform)
            {
                GameObject childCopy = child.gameObject.Copy();
                childCopy.transform.parent = copy.transform;
                childCopy.transform.localPosition = child.localPosition;
            }
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine { owner = this, routine = routine };
            Player.coroutines.Add(coroutine);
            coroutine.Step();
            return coroutine;
        }

        public Coroutine StartCoroutine(string methodName)
        {
            return StartCoroutine((IEnumerator)Player.Method(GetType(), methodName).Invoke(this, null));
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            StartCoroutine(Repeat(methodName, time, repeatRate));
        }

        IEnumerator Repeat(string methodName, float time, float repeatRate)
        {
            yield return new WaitForSeconds(time);
            while (true)
            {
                Player.Call(this, methodName);
                yield return new WaitForSeconds(repeatRate);
            }
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    // A running coroutine: it resumes once its WaitForSeconds is over, one frame at least.
    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal int frame;
        internal double resumeAt;

        internal void Step()
        {
            frame = Player.frame;
            bool more = false;
            try { more = routine.MoveNext(); }
            catch (Exception e) { Player.Report(owner, e); }
            if (!more) { Player.coroutines.Remove(this); return; }
            WaitForSeconds wait = routine.Current as WaitForSeconds;
            resumeAt = Player.time + (wait == null ? 0 : wait.seconds);
        }
    }

    // A child's position follows its parent's; scale and rotation stay the object's own.
    public class Transform : Component, IEnumerable
    {
        readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        internal Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        public Vector3 eulerAngles;

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 world = position;
                if (parentTransform != null) parentTransform.children.Remove(this);
                parentTransform = value;
                if (value != null) value.children.Add(this);
                position = world;
            }
        }

        public void Rotate(Vector3 eulers)
        {
            eulerAngles = eulerAngles + eulers;
        }

        List<Transform> LiveChildren()
        {
            return children.Where(c => !c.destroyed).ToList();
        }

        public int childCount { get { return LiveChildren().Count; } }

        public Transform GetChild(int index)
        {
            return LiveChildren()[index];
        }

        public IEnumerator GetEnumerator()
        {
            return LiveChildren().GetEnumerator();
        }

        internal void Forget()
        {
            children.RemoveAll(c => c.destroyed);
        }
    }
}
