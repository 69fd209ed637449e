// Stands in for Unity's input, screen, immediate-mode GUI, time and random numbers; the host sets what is held.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum KeyCode
    {
        Escape,
        LeftArrow,
        RightArrow
    }

    public struct Touch
    {
        public Vector2 position;
    }

    public class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), heldBefore = new HashSet<KeyCode>();
        static readonly List<Touch> touches = new List<Touch>();

        public static int touchCount
        {
            get { return touches.Count; }
        }

        public static bool GetKey(KeyCode key)
        {
            return held.Contains(key);
        }

        // True only in the first frame that the key is held.
        public static bool GetKeyDown(KeyCode key)
        {
            return held.Contains(key) && !heldBefore.Contains(key);
        }

        public static Touch GetTouch(int index)
        {
            return touches[index];
        }

        // The host's side: a key held or let go, and the screen points touched (y from the bottom).
        public static void SetKey(KeyCode key, bool down)
        {
            if (down)
            {
                held.Add(key);
            }
            else
            {
                held.Remove(key);
            }
        }

        public static void SetTouches(params Vector2[] points)
        {
            touches.Clear();
            touches.AddRange(points.Select(p => new Touch { position = p }));
        }

        internal static void EndFrame()
        {
            heldBefore.Clear();
            heldBefore.UnionWith(held);
        }
    }

    public class Screen
    {
        public static int width { get; set; }
        public static int height { get; set; }
    }

    public class GUISkin : Object
    {
    }

    public class GUITexture : Behaviour
    {
    }

    public class GUI
    {
        public static GUISkin skin { get; set; }

        public static bool Button(Rect position, string text)
        {
            return Pressed(position);
        }

        public static bool RepeatButton(Rect position, string text)
        {
            return Pressed(position);
        }

        // Down while the first touch lies in the rect; GUI's y runs from the top of the screen.
        static bool Pressed(Rect position)
        {
            return Input.touchCount > 0
                && position.Contains(new Vector2(Input.GetTouch(0).position.x, Screen.height - Input.GetTouch(0).position.y));
        }
    }

    public class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public class Random
    {
        static System.Random numbers = new System.Random();

        // Unity 4's seed: the same seed gives the same numbers.
        public static int seed
        {
            set { numbers = new System.Random(value); }
        }

        // The max is left out.
        public static int Range(int min, int max)
        {
            return numbers.Next(min, max);
        }

        // The max is included, and the bounds may come in either order.
        public static float Range(float min, float max)
        {
            return min + (max - min) * numbers.Next(0x1000001) / 0x1000000;
        }
    }
}
