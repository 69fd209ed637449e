// Stands in for Unity's object model: objects, game objects, components and behaviours.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        // Copies a game object into the live level, at the given place.
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Only a game object can be copied here; Unity's Instantiate also takes components and
            // assets, but this cast throws on them.
            var copy = ((GameObject)original).Copy();
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            Engine.objects.Add(copy);
            return copy;
        }

        // Takes the object out at the end of the frame.
        public static void Destroy(Object obj)
        {
            Engine.doomed.Add(obj);
        }

        public static T FindObjectOfType<T>() where T : Component
        {
            return FindObjectsOfType<T>().FirstOrDefault();
        }

        public static T[] FindObjectsOfType<T>() where T : Component
        {
            // Every live component counts here, while Unity's FindObjectsOfType skips inactive
            // objects; this stub has no inactive state.
            return Engine.objects.SelectMany(o => o.components).OfType<T>().ToArray();
        }

        internal Object Clone()
        {
            return (Object)MemberwiseClone();
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal List<Component> components = new List<Component>();

        // A game object made by the host joins the live level.
        public GameObject(string name) : this(name, true)
        {
        }

        internal GameObject(string name, bool live)
        {
            this.name = name;
            AddComponent<Transform>();
            if (live)
            {
                Engine.objects.Add(this);
            }
        }

        public Transform transform
        {
            get { return GetComponent<Transform>(); }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            // Unlike Unity, adding a component calls no Awake or OnEnable; Start waits for the
            // next Engine.Frame.
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        // Copies every component; fields that referred to this object or its components refer to the copy's.
        internal GameObject Copy()
        {
            var copy = (GameObject)Clone();
            copy.components = components.Select(c => (Component)c.Clone()).ToList();
            var own = new Dictionary<object, object> { [this] = copy };
            for (int i = 0; i < components.Count; i++)
            {
                own[components[i]] = copy.components[i];
            }
            foreach (var component in copy.components)
            {
                for (var type = component.GetType(); type != typeof(Object); type = type.BaseType)
                {
                    foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (field.GetValue(component) is object value && own.TryGetValue(value, out var mine))
                        {
                            field.SetValue(component, mine);
                        }
                    }
                }
            }
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        // Unity 4's shortcuts to the components beside this one.
        public AudioSource audio
        {
            get { return gameObject.GetComponent<AudioSource>(); }
        }

        public ParticleSystem particleSystem
        {
            get { return gameObject.GetComponent<ParticleSystem>(); }
        }

        public Rigidbody2D rigidbody2D
        {
            get { return gameObject.GetComponent<Rigidbody2D>(); }
        }

        public Renderer renderer
        {
            get { return gameObject.GetComponent<Renderer>(); }
        }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public static void print(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Quaternion rotation;

        // Moves by the given amounts; every object that the scripts move this way is unrotated.
        public void Translate(float x, float y, float z)
        {
            position = new Vector3(position.x + x, position.y + y, position.z + z);
        }
    }
}
