// Stand-in for the Unity engine, not the engine itself: Input reads what the host holds this frame
// (axes by name, keys and buttons by name) instead of a device.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        Backspace,
        Return,
        Escape,
        P,
        U,
        LeftShift,
        Mouse0
    }

    public static class Input
    {
        static Dictionary<string, float> Axes = new Dictionary<string, float>();
        static HashSet<string> Held = new HashSet<string>();
        static HashSet<string> WasHeld = new HashSet<string>();

        internal static void Next(Dictionary<string, float> axes, IEnumerable<string> held)
        {
            Axes = axes;
            WasHeld = Held;
            Held = new HashSet<string>(held);
        }

        /// <summary>An axis the host has not set reads 0.</summary>
        public static float GetAxis(string axisName)
        {
            float Value;
            Axes.TryGetValue(axisName, out Value);
            return Value;
        }

        public static bool GetButton(string buttonName)
        {
            return Held.Contains(buttonName);
        }

        public static bool GetButtonDown(string buttonName)
        {
            return Held.Contains(buttonName) && !WasHeld.Contains(buttonName);
        }

        public static bool GetButtonUp(string buttonName)
        {
            return !Held.Contains(buttonName) && WasHeld.Contains(buttonName);
        }

        public static bool GetKey(KeyCode key)
        {
            return GetButton(key.ToString());
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return GetButtonDown(key.ToString());
        }

        /// <summary>The host's input lines stand in for one controller.</summary>
        public static string[] GetJoystickNames()
        {
            return new[] { "KJ" };
        }
    }
}
