// Plain stand-in for the game engine (its 4.x API): objects, components and the scene they live in.
// Only what the scripts in src/ and the start call; Engine.cs runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        internal virtual bool Gone { get { return destroyed; } }

        // A destroyed object compares equal to null, as in the engine.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || a.Gone, bNull = (object)b == null || b.Gone;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public override bool Equals(object other) { return this == other as Object; }

        public override int GetHashCode() { return base.GetHashCode(); }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Only a GameObject can be copied here; any other Object throws InvalidCastException,
            // unlike Unity, which also clones components and assets.
            GameObject copy = ((GameObject)original).Clone(null);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        public static void Destroy(Object obj) { Destroy(obj, 0); }

        /// <summary>
        /// Engine.Frame removes only GameObjects from this queue, so destroying a component removes
        /// nothing, unlike Unity, which removes the component.
        /// </summary>
        public static void Destroy(Object obj, float t) { Engine.destroys.Add(new Engine.Timed(obj, null, Time.now + t)); }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public int layer;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            activeSelf = true;
            transform = (Transform)AddComponent(typeof(Transform));
            Engine.objects.Add(this);
        }

        public Transform transform { get; private set; }
        public bool activeSelf { get; private set; }
        public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
        public GameObject gameObject { get { return this; } }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
        public Animation animation { get { return GetComponent<Animation>(); } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public Camera camera { get { return GetComponent<Camera>(); } }

        /// <summary>
        /// Only sets the flag; Unity also calls OnEnable and OnDisable on the object's behaviours.
        /// </summary>
        public void SetActive(bool value) { activeSelf = value; }

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (components.Find(r.type.IsInstanceOfType) == null)
                    AddComponent(r.type);
            Component c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public T GetComponent<T>() where T : Component { return (T)components.Find(c => c is T); }

        // This object and its descendants, active ones only.
        public Component[] GetComponentsInChildren(Type type)
        {
            List<Component> found = new List<Component>();
            if (activeInHierarchy)
            {
                found.AddRange(components.FindAll(type.IsInstanceOfType));
                foreach (Transform child in transform.children)
                    found.AddRange(child.gameObject.GetComponentsInChildren(type));
            }
            return found.ToArray();
        }

        public static GameObject Find(string name) { return Engine.objects.Find(o => o.name == name && o.activeInHierarchy); }

        internal GameObject Clone(Transform parent)
        {
            GameObject copy = new GameObject(parent == null ? name + "(Clone)" : name);
            copy.tag = tag;
            copy.layer = layer;
            copy.activeSelf = activeSelf;
            copy.transform.parent = parent;
            copy.transform.localPosition = transform.localPosition;
            copy.transform.rotation = transform.rotation;
            foreach (Component c in components)
                if (!(c is Transform))
                {
                    Component k = c.Copy();
                    k.gameObject = copy;
                    copy.components.Add(k);
                }
            foreach (Transform child in transform.children)
                child.gameObject.Clone(copy.transform);
            return copy;
        }
    }

    public class Component : Object
    {
        internal bool started;

        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }
        public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
        public Animation animation { get { return gameObject.animation; } }
        public AudioSource audio { get { return gameObject.audio; } }
        public Camera camera { get { return gameObject.camera; } }

        internal override bool Gone { get { return destroyed || gameObject.Gone; } }

        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

        internal virtual Component Copy()
        {
            // A shallow copy: references to objects inside the copied hierarchy still point at the
            // original's, unlike Unity, which remaps them to the clone's.
            Component c = (Component)MemberwiseClone();
            c.started = false;
            return c;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public void Invoke(string methodName, float time) { Engine.invokes.Add(new Engine.Timed(this, methodName, Time.now + time)); }

        // Runs the routine up to its first yield at once, then on from the frames (Engine.Frame).
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine c = new Coroutine { owner = this, routine = routine };
            Engine.coroutines.Add(c);
            c.Step();
            return c;
        }

        public Coroutine StartCoroutine_Auto(IEnumerator routine) { return StartCoroutine(routine); }

        public static void print(object message) { Console.WriteLine(message); }
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal double due;
        internal int frame;

        internal void Step()
        {
            frame = Engine.frame;
            // Only destruction of the owner ends a routine here. In Unity, deactivating its
            // GameObject stops it too, and a yielded coroutine is waited for; here, any yield
            // other than WaitForSeconds resumes in the next frame.
            if (owner.Gone || !routine.MoveNext())
                Engine.coroutines.Remove(this);
            else
                due = Time.now + (routine.Current is WaitForSeconds ? ((WaitForSeconds)routine.Current).seconds : 0);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Transform : Component
    {
        internal Vector3 localPosition;
        internal readonly List<Transform> children = new List<Transform>();
        private Transform parentTransform;
        public Quaternion rotation = Quaternion.identity;

        public Vector3 position
        {
            // The parent's rotation is not applied, unlike Unity, where a child's world position
            // also turns with its parent.
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        // Keeps the world position, as the engine does.
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 p = position;
                if (parentTransform != null)
                    parentTransform.children.Remove(this);
                parentTransform = value;
                if (value != null)
                    value.children.Add(this);
                position = p;
            }
        }

        public void Translate(Vector3 translation) { position = position + rotation * translation; }

        public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        internal readonly Type type;

        public RequireComponent(Type requiredComponent) { type = requiredComponent; }
    }
}
