// Stands in for Unity's player loop: the host's side, which holds the live level, runs frames and loads levels.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<Object> doomed = new List<Object>();
        static HashSet<(BoxCollider2D, BoxCollider2D)> touching = new HashSet<(BoxCollider2D, BoxCollider2D)>();
        static string[] levels;
        static Action<string> build;
        static int nextLevel = -1;

        // The host gives the build order and what builds a level by its name; level 0 loads at once.
        public static void Start(string[] buildOrder, Action<string> builder)
        {
            levels = buildOrder;
            build = builder;
            Load(0);
        }

        // A prefab: made like a game object, but out of the live level until Instantiate copies it in.
        public static GameObject Prefab(string name)
        {
            return new GameObject(name, false);
        }

        internal static void Ask(int index)
        {
            nextLevel = index;
        }

        internal static void Ask(string name)
        {
            nextLevel = Array.IndexOf(levels, name);
        }

        static void Load(int index)
        {
            objects.Clear();
            doomed.Clear();
            touching.Clear();
            Application.loadedLevelName = levels[index];
            build(levels[index]);
        }

        // One frame: physics, Start, Update, OnGUI, then the destroys and the level load asked for.
        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Physics(deltaTime);
            var behaviours = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (var behaviour in behaviours.Where(b => !b.started).ToList())
            {
                behaviour.started = true;
                Send(behaviour, "Start");
            }
            behaviours.ForEach(b => Send(b, "Update"));
            behaviours.ForEach(b => Send(b, "OnGUI"));
            foreach (var obj in doomed)
            {
                if (obj is Component component)
                {
                    component.gameObject.components.Remove(component);
                }
                objects.Remove(obj as GameObject);
            }
            doomed.Clear();
            Input.EndFrame();
            if (nextLevel >= 0)
            {
                Load(nextLevel);
                nextLevel = -1;
            }
        }

        // Unity calls its messages by name, private or not.
        static void Send(Component target, string message, params object[] args)
        {
            var method = target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        // Bodies fall by gravity; boxes that begin to overlap tell the behaviours on both sides. No bounce.
        static void Physics(float deltaTime)
        {
            foreach (var body in Object.FindObjectsOfType<Rigidbody2D>())
            {
                body.velocity.y -= 9.81f * body.gravityScale * deltaTime;
                body.transform.Translate(body.velocity.x * deltaTime, body.velocity.y * deltaTime, 0);
            }
            var boxes = Object.FindObjectsOfType<BoxCollider2D>();
            var now = new HashSet<(BoxCollider2D, BoxCollider2D)>();
            for (int i = 0; i < boxes.Length; i++)
            {
                for (int j = i + 1; j < boxes.Length; j++)
                {
                    var pair = (boxes[i], boxes[j]);
                    if (Overlap(boxes[i], boxes[j]) && now.Add(pair) && !touching.Contains(pair))
                    {
                        Collide(boxes[i], boxes[j]);
                        Collide(boxes[j], boxes[i]);
                    }
                }
            }
            touching = now;
        }

        static void Collide(Component self, Component other)
        {
            var collision = new Collision2D { gameObject = other.gameObject };
            foreach (var behaviour in self.gameObject.components.OfType<MonoBehaviour>().ToList())
            {
                Send(behaviour, "OnCollisionEnter2D", collision);
            }
        }

        // Boxes overlap when their overlap has an area, so a box scaled to zero touches nothing.
        static bool Overlap(BoxCollider2D a, BoxCollider2D b)
        {
            Vector3 p = a.transform.position, q = b.transform.position, s = a.transform.localScale, t = b.transform.localScale;
            return Overlap(p.x, a.size.x * Math.Abs(s.x), q.x, b.size.x * Math.Abs(t.x))
                && Overlap(p.y, a.size.y * Math.Abs(s.y), q.y, b.size.y * Math.Abs(t.y));
        }

        static bool Overlap(float p, float a, float q, float b)
        {
            return Math.Min(p + a / 2, q + b / 2) > Math.Max(p - a / 2, q - b / 2);
        }
    }
}
