// Stands in for the Unity engine: what src/ uses, as Unity names it, and what example/ needs
// to play the engine's part. No physics, frame loop or drawing.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) => (this.x, this.y) = (x, y);
        public static Vector2 zero => new Vector2();
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
    }

    public class MonoBehaviour : Component { }

    public class Transform : Component { public Vector3 position; }

    public class Rigidbody2D : Component { public Vector2 velocity; }

    public class Collider2D : Component { }

    public class GameObject
    {
        public string tag;
        public Transform transform;
        private readonly List<Component> componentes = new();

        public GameObject() => transform = AddComponent<Transform>();

        public T AddComponent<T>() where T : Component, new()
        {
            T componente = new T { gameObject = this };
            componentes.Add(componente);
            return componente;
        }

        public T GetComponent<T>() => componentes.OfType<T>().FirstOrDefault();

        public bool CompareTag(string tag) => this.tag == tag;

        /// <summary>
        /// Silently skips components that lack the method; Unity by default logs an error when
        /// nothing receives the message.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component componente in componentes)
            {
                componente.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    ?.Invoke(componente, value == null ? null : new[] { value });
            }
        }
    }

    public static class Time { public static float deltaTime; }

    public static class Input
    {
        public static readonly Dictionary<string, float> ejes = new();
        /// <summary>
        /// An axis never set gives 0 here; Unity throws for an axis that is not set up.
        /// </summary>
        public static float GetAxis(string axisName) => ejes.GetValueOrDefault(axisName);
    }

    public static class Random
    {
        public static int Range(int minInclusive, int maxExclusive) => System.Random.Shared.Next(minInclusive, maxExclusive);
    }
}

namespace UnityEngine.UI
{
    public class Text : Component { public string text; }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string escenaCargada;
        /// <summary>
        /// Only records the name, unlike Unity, which loads the scene and unloads the current
        /// objects.
        /// </summary>
        public static void LoadScene(string sceneName) => escenaCargada = sceneName;
    }
}
