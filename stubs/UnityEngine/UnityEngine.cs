// A plain stand-in for the Unity engine: the members the scripts call, and SendMessage that runs them.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
    public class Object {
        private bool destroyed;

        /// <summary>
        /// Destroy marks the object at once here, while Unity defers destruction to the frame's
        /// end.
        /// </summary>
        public static void Destroy(Object obj) {
            obj.destroyed = true;
        }

        public static implicit operator bool(Object obj) {
            return obj != null && !obj.destroyed;
        }
    }

    public class GameObject : Object {
        public Transform transform = new Transform();
        private List<MonoBehaviour> components = new List<MonoBehaviour>();

        public T AddComponent<T>() where T : MonoBehaviour, new() {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : MonoBehaviour {
            return (T)components.Find(component => component is T);
        }

        /// <summary>
        /// Missing methods are skipped silently here; Unity by default logs an error when nothing
        /// receives the message.
        /// </summary>
        public void SendMessage(string methodName) {
            foreach (MonoBehaviour component in components) {
                MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (component && method != null) {
                    method.Invoke(component, null);
                }
            }
        }
    }

    public class MonoBehaviour : Object {
        public GameObject gameObject;
        public bool enabled = true;

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : MonoBehaviour {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform {
        public Vector3 position;
        public Quaternion rotation;

        /// <summary>
        /// Only yaw is set here; Unity's LookAt also pitches toward higher or lower targets.
        /// </summary>
        public void LookAt(Transform target) {
            float angle = System.MathF.Atan2(target.position.x - position.x, target.position.z - position.z);
            rotation = Quaternion.Euler(new Vector3(0, angle * 180 / System.MathF.PI, 0));
        }
    }

    public struct Vector3 {
        public float x, y, z;

        public Vector3(float x, float y, float z) {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Quaternion {
        public Vector3 eulerAngles;

        public static Quaternion Euler(Vector3 euler) {
            return new Quaternion { eulerAngles = euler };
        }
    }

    public static class Random {
        public static int Range(int min, int max) {
            return System.Random.Shared.Next(min, max);
        }
    }

    public static class Mathf {
        public static float Round(float f) {
            return System.MathF.Round(f);
        }
    }

    public static class Debug {
        public static void Log(object message) {
            System.Console.WriteLine(message);
        }
    }
}

namespace UnityEngine.UI {
    public class Text : MonoBehaviour {
        public string text;
    }
}
