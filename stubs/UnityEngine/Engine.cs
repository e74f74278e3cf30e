// Plain stand-in for the game engine's player loop, which the host (example/) drives: the scene's objects,
// one frame of a fixed 0.02 s at a time, Invoke, coroutines, Destroy and the loading of levels.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static Action<int> buildLevel;
        public static bool quit;
        internal static readonly List<Timed> invokes = new List<Timed>();
        internal static readonly List<Timed> destroys = new List<Timed>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static int frame;
        internal static int? pendingLevel;

        internal class Timed
        {
            internal readonly Object target;
            internal readonly string method;
            internal readonly double due;

            internal Timed(Object target, string method, double due)
            {
                this.target = target;
                this.method = method;
                this.due = due;
            }
        }

        // Every object of the scene goes, and what the last frame drew; statics stay. Then the host builds the level.
        public static void Load(int level)
        {
            foreach (GameObject o in objects)
                o.destroyed = true;
            objects.Clear();
            invokes.Clear();
            destroys.Clear();
            coroutines.Clear();
            pendingLevel = null;
            GUI.drawn.Clear();
            Application.loadedLevel = level;
            buildLevel(level);
        }

        // A prefab stays out of the scene until it is instantiated.
        public static GameObject Prefab(GameObject original)
        {
            objects.Remove(original);
            foreach (Transform child in original.transform.children)
                Prefab(child.gameObject);
            return original;
        }

        // One frame; key is held and click (GUI coordinates, origin top left) pressed and released in it.
        public static void Frame(KeyCode key, Vector2? click)
        {
            frame++;
            Time.now += Time.deltaTime;
            Input.key = key;
            Input.mouseDown = click != null;
            if (click != null)
                Input.mousePosition = new Vector3(click.Value.x, Screen.height - click.Value.y, 0);
            GUI.click = click;
            List<MonoBehaviour> live = Live();
            foreach (MonoBehaviour b in live)
                if (Runs(b) && !b.started)
                {
                    b.started = true;
                    Call(b, "Start", true);
                }
            foreach (MonoBehaviour b in live)
                if (Runs(b) && b.started)
                    Call(b, "Update", true);
            foreach (Timed i in invokes.ToArray())
                if (i.due <= Time.now && invokes.Remove(i) && !i.target.Gone)
                    Call(i.target, i.method, true);
            foreach (Coroutine c in coroutines.ToArray())
                if (c.due <= Time.now && c.frame < frame)
                    c.Step();
            foreach (GameObject o in objects.ToArray())
                if (o.activeInHierarchy && o.rigidbody != null)
                    o.rigidbody.Step();
            GUI.drawn.Clear();
            foreach (MonoBehaviour b in Live())
                if (Runs(b) && b.started)
                    Call(b, "OnGUI", true);
            Input.key = KeyCode.None;
            Input.mouseDown = false;
            GUI.click = null;
            foreach (Timed d in destroys.ToArray())
                if (d.due <= Time.now && destroys.Remove(d))
                    Remove(d.target as GameObject);
            if (pendingLevel != null)
                Load(pendingLevel.Value);
        }

        // Calls a public method of that name on every behaviour of the scene that has one.
        public static void Send(string method)
        {
            foreach (MonoBehaviour b in Live())
                Call(b, method, false);
        }

        private static List<MonoBehaviour> Live()
        {
            List<MonoBehaviour> live = new List<MonoBehaviour>();
            foreach (GameObject o in objects.ToArray())
                foreach (Component c in o.components)
                    if (c is MonoBehaviour)
                        live.Add((MonoBehaviour)c);
            return live;
        }

        private static bool Runs(MonoBehaviour b) { return b.enabled && !b.Gone && b.gameObject.activeInHierarchy; }

        // An exception is printed and the frame goes on, as in the engine.
        private static void Call(Object target, string method, bool anyAccess)
        {
            BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | (anyAccess ? BindingFlags.NonPublic : 0);
            MethodInfo m = target.GetType().GetMethod(method, flags, null, Type.EmptyTypes, null);
            try
            {
                if (m != null)
                    m.Invoke(target, null);
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " (" + target.GetType().Name + "." + method + ")");
            }
        }

        private static void Remove(GameObject o)
        {
            if (o == null)
                return;
            if (o.transform.parent != null)
                o.transform.parent.children.Remove(o.transform);
            o.destroyed = true;
            objects.Remove(o);
            foreach (Transform child in o.transform.children.ToArray())
                Remove(child.gameObject);
        }
    }
}
