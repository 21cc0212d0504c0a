// Stands in for the Unity engine, which does not run here: only what Acceleration and its example use.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float z;
        public static Vector3 forward => new Vector3 { z = 1 };
    }

    public static class Time
    {
        /// <summary>
        /// This value is fixed at 0.02 and writable here, whereas in Unity deltaTime is read-only
        /// and holds each frame's actual duration.
        /// </summary>
        public static float deltaTime = 0.02f;
    }

    public static class Mathf
    {
        public const float PI = (float)System.Math.PI;
        public static float Cos(float f) => (float)System.Math.Cos(f);
        public static float Sin(float f) => (float)System.Math.Sin(f);
    }

    public class GameObject
    {
        public string tag;
        public Transform transform = new Transform();
        internal readonly List<Component> components = new List<Component>();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public bool CompareTag(string tag) => this.tag == tag;

        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component component in components)
            {
                MethodInfo method = component.GetType().GetMethod(methodName,
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                method?.Invoke(component, value == null ? null : new[] { value });
            }
        }
    }

    public class Component
    {
        public GameObject gameObject;
        public T GetComponent<T>() where T : Component => gameObject.components.Find(c => c is T) as T;
    }

    public class MonoBehaviour : Component { }

    public class Transform : Component
    {
        public Transform parent;
        public Vector3 eulerAngles;

        /// <summary>
        /// Only axis.z times angle is added to the z angle here, and x and y are dropped, unlike
        /// Unity, which rotates about the full axis.
        /// </summary>
        public void Rotate(Vector3 axis, float angle) => eulerAngles.z += axis.z * angle;
    }

    public class Rigidbody2D : Component
    {
        public Vector2 totalForce;

        public void AddForce(Vector2 force) =>
            totalForce = new Vector2(totalForce.x + force.x, totalForce.y + force.y);
    }

    public class WheelJoint2D : Component
    {
        public bool useMotor;
    }

    public class Collision2D
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
    }
}
