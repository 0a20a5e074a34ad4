// Stand-in for the Unity engine, which can't run here: only the members that the mod and the example host call.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)original.Copy();
        }

        internal virtual Object Copy()
        {
            return (Object)MemberwiseClone();
        }
    }

    public class GameObject : Object
    {
        /// <summary>
        /// The Transform is kept outside this list, so GetComponent&lt;Transform&gt;() gives null
        /// here, unlike Unity, which returns the transform.
        /// </summary>
        private readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform() { gameObject = this };
        }

        public Transform transform { get; }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T() { gameObject = this };
            components.Add(component);
            typeof(T).GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>() where T : Component
        {
            return components.OfType<T>().ToArray();
        }

        internal override Object Copy()
        {
            GameObject copy = new GameObject(name);
            copy.transform.localScale = transform.localScale;
            copy.transform.position = transform.position;
            foreach(Component component in components)
            {
                copy.components.Add(component.CopyTo(copy));
            }
            foreach(Transform child in transform)
            {
                Instantiate(child.gameObject).transform.parent = copy.transform;
            }
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        internal Component CopyTo(GameObject target)
        {
            // MemberwiseClone leaves every reference field, arrays included, pointing where the
            // original's did, unlike Unity, which remaps references inside the copied hierarchy.
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = target;
            return copy;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class Transform : Component, IEnumerable
    {
        private readonly List<Transform> children = new List<Transform>();
        private Transform parentTransform;

        public Vector3 localScale = new Vector3(1f, 1f, 1f);

        /// <summary>
        /// Each Transform keeps its own position, so moving a parent leaves its children in place,
        /// unlike Unity, where children move with their parent.
        /// </summary>
        public Vector3 position;

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public void Translate(Vector3 translation)
        {
            position += translation;
        }

        public IEnumerator GetEnumerator()
        {
            return children.ToList().GetEnumerator();
        }
    }

    public class Sprite : Object
    {
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 back => new Vector3(0f, 0f, -1f);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);

        public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
    }

    public static class Random
    {
        private static readonly System.Random random = new System.Random();

        public static int Range(int minInclusive, int maxExclusive)
        {
            return random.Next(minInclusive, maxExclusive);
        }
    }
}
