// A plain stand-in for the Unity engine: only the members that Rotation uses, plus what the start
// needs to drive and show it. No rendering, physics or quaternion maths.
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public enum KeyCode { UpArrow, DownArrow, LeftArrow, RightArrow, A, D }

    public static class Input
    {
        /// <summary>The keys held this frame, set by whoever plays the engine's part.</summary>
        public static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key) => held.Contains(key);
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero => new Vector3(0, 0, 0);

        public override string ToString() =>
            string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
    }

    /// <summary>Keeps the angles it was made from; no rotation maths.</summary>
    public struct Quaternion
    {
        public Vector3 eulerAngles;

        public static Quaternion Euler(float x, float y, float z) =>
            new Quaternion { eulerAngles = new Vector3(x, y, z) };
    }

    public class Transform
    {
        public Vector3 position;
        public Quaternion rotation;
        public Vector3 localScale = new Vector3(1, 1, 1);
    }

    public class GameObject
    {
        public Transform transform = new Transform();
    }

    public class MonoBehaviour
    {
        public Transform transform = new Transform();
    }

    public class Material
    {
        public string name;
    }

    public class Renderer
    {
        public Material material;
    }
}

namespace UnityEngine.UI
{
    public class InputField
    {
        public string text = "";
    }

    public class Toggle
    {
        public bool isOn;
    }
}
