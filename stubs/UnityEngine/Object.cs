// Stand-in for Unity's engine core (UnityEngine): objects, components, behaviours and the GameObject
// hierarchy. Destroyed objects compare equal to null and convert to false, as in Unity.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        string objectName;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        /// <summary>Removes the object at the end of the frame, or after t seconds of game time.</summary>
        public static void Destroy(Object obj, float t = 0f)
        {
            Engine.Destroy(obj, t);
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public static implicit operator bool(Object o) { return !(o is null) && !o.destroyed; }

        public override bool Equals(object o) { return base.Equals(o); }

        public override int GetHashCode() { return base.GetHashCode(); }

        /// <summary>
        /// Returns only the name; Unity's ToString adds the type in parentheses after it.
        /// </summary>
        public override string ToString() { return name; }
    }

    public class Component : Object
    {
        internal GameObject owner;

        public GameObject gameObject { get { return owner; } }

        public Transform transform { get { return owner.transform; } }

        public override string name { get { return owner.name; } set { owner.name = value; } }

        public T GetComponent<T>() { return owner.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        internal bool awoken, started, wasEnabled;

        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public static void print(object message) { Debug.Log(message); }

        /// <summary>Calls the named method after time seconds of game time.</summary>
        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add(new Engine.Invocation { owner = this, method = methodName, due = Engine.gameTime + time });
        }

        public void CancelInvoke(string methodName)
        {
            Engine.invokes.RemoveAll(i => i.owner == this && i.method == methodName);
        }

        public bool IsInvoking(string methodName)
        {
            return Engine.invokes.Exists(i => i.owner == this && i.method == methodName);
        }

        /// <summary>Runs the routine at once up to its first yield; the engine resumes it later.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var c = new Coroutine(this, routine);
            c.Step();
            if (!c.done) Engine.routines.Add(c);
            return c;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public int layer;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { owner = this };
            components.Add(transform);
            Engine.objects.Add(this);
        }

        public Transform transform { get; }

        public GameObject gameObject { get { return this; } }

        public bool activeSelf { get { return active; } }

        public bool activeInHierarchy
        {
            get { return active && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>
        /// Only stores the flag, so Awake and OnEnable wait for the next Engine.Frame; Unity runs
        /// them (or OnDisable) at once.
        /// </summary>
        public void SetActive(bool value) { active = value; }

        public T AddComponent<T>() where T : Component, new()
        {
            // Awake waits for the next frame here; Unity calls Awake on the new component, when
            // its object is active, before AddComponent returns.
            var c = new T { owner = this };
            components.Add(c);
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (var c in components)
                if (c is T t && !c.destroyed) return t;
            return default(T);
        }

        public T[] GetComponents<T>()
        {
            var found = new List<T>();
            foreach (var c in components)
                if (c is T t && !c.destroyed) found.Add(t);
            return found.ToArray();
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            var found = new List<T>();
            Collect(found, includeInactive);
            return found.ToArray();
        }

        void Collect<T>(List<T> found, bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) return;
            found.AddRange(GetComponents<T>());
            foreach (Transform child in transform) child.gameObject.Collect(found, includeInactive);
        }

        /// <summary>Calls the named method, public or not, on every component that has it.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            bool received = false;
            foreach (var c in components.ToArray())
            {
                var m = Engine.Method(c.GetType(), methodName, true);
                if (m == null || c.destroyed) continue;
                received = true;
                Engine.Call(c, m, m.GetParameters().Length == 0 ? null : new[] { value });
            }
            // Logged as a plain message here; with its default RequireReceiver option, Unity
            // reports a missing receiver as an error.
            if (!received) Debug.Log("SendMessage " + methodName + " has no receiver!");
        }

        /// <summary>The first active object of that name, or the active object at that path ("A/B/C").</summary>
        public static GameObject Find(string name)
        {
            string[] parts = name.Split('/');
            string rest = string.Join("/", parts, 1, parts.Length - 1);
            foreach (var go in Engine.objects.ToArray())
            {
                if (go.destroyed || go.name != parts[0] || !go.activeInHierarchy) continue;
                var t = parts.Length == 1 ? go.transform : go.transform.Find(rest);
                if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
            }
            return null;
        }
    }

    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Vector3 position;
        public Vector3 eulerAngles;

        public Transform parent { get { return parentTransform; } set { SetParent(value); } }

        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index) { return children[index]; }

        public void SetParent(Transform p)
        {
            parentTransform?.children.Remove(this);
            parentTransform = p;
            p?.children.Add(this);
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            // Angles simply add up here with no wrap; Unity stores rotation as a quaternion, so
            // its eulerAngles read back within 0 to 360.
            eulerAngles = eulerAngles + new Vector3(xAngle, yAngle, zAngle);
        }

        /// <summary>The descendant at that path, inactive ones included.</summary>
        public Transform Find(string path)
        {
            Transform t = this;
            foreach (var part in path.Split('/'))
            {
                t = t.children.Find(c => c.owner.name == part);
                if (t is null) return null;
            }
            return t;
        }

        public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
    }
}
