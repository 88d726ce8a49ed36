// Stands in for the Unity engine: objects, components and transforms, only the members that the
// scripts call. No rendering and no physics.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>The object leaves at the end of the frame.</summary>
        public static void Destroy(Object obj) => Engine.destroyed.Add(obj);

        /// <summary>A copy of the object, its components copied, under parent.</summary>
        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            GameObject source = original as GameObject ?? (original as Component).gameObject;
            var copy = new GameObject(source.name) { tag = source.tag };
            copy.SetActive(source.activeSelf);
            copy.components.Clear();
            foreach (Component component in source.components)
            {
                var clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                if (clone is MonoBehaviour behaviour) { behaviour.started = false; }
                copy.components.Add(clone);
            }
            // Unlike Unity, whose copy takes the whole hierarchy, gets a "(Clone)" name and runs
            // Awake when active, this copy has no children, keeps the name and calls no Awake.
            copy.transform.children = new List<Transform>();
            copy.transform.parentTransform = null;
            copy.transform.parent = parent;
            return original is GameObject ? (T)(Object)copy : (T)(Object)copy.components[source.components.IndexOf(original as Component)];
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform => (Transform)components[0];

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            Attach(components.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform());
            Engine.objects.Add(this);
            foreach (Type type in components.Where(t => !typeof(Transform).IsAssignableFrom(t)))
            {
                AddComponent(type);
            }
        }

        public void SetActive(bool value) => activeSelf = value;

        public T GetComponent<T>()
        {
            if (!typeof(Component).IsAssignableFrom(typeof(T)) && !typeof(T).IsInterface)
            {
                throw new ArgumentException($"GetComponent requires that the requested component '{typeof(T).Name}' derives from MonoBehaviour or Component or is an interface.");
            }
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        Component AddComponent(Type type)
        {
            var component = Attach((Component)Activator.CreateInstance(type));
            Engine.Call(component, "Awake", null);
            return component;
        }

        Component Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public bool CompareTag(string tag) => this.tag == tag;

        /// <summary>Calls the method of that name on each of the object's scripts.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
            {
                Engine.Call(behaviour, methodName, value);
            }
        }

        /// <summary>
        /// An undefined tag gives an empty array here, unlike Unity, which throws.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag) =>
            Engine.objects.Where(o => o.activeSelf && o.tag == tag).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public bool CompareTag(string tag) => gameObject.CompareTag(tag);
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
    }

    public class Camera : Behaviour { }

    public class Light : Behaviour
    {
        public Color color;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    public class Sprite : Object { }

    public class Collider : Component { }

    public class Collision
    {
        public GameObject gameObject;
    }

    /// <summary>2D: the rotation is an angle about z, in degrees.</summary>
    public class Transform : Component, IEnumerable
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        float angle;
        internal Transform parentTransform;
        internal List<Transform> children = new List<Transform>();

        public Vector3 eulerAngles => new Vector3(0, 0, angle);

        public Transform parent
        {
            get => parentTransform;
            // Unlike Unity, a child here does not move with its parent afterwards.
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public void Translate(Vector3 translation, Space relativeTo = Space.Self)
        {
            if (relativeTo == Space.Self)
            {
                double radians = angle * Math.PI / 180;
                translation = new Vector3(
                    (float)(translation.x * Math.Cos(radians) - translation.y * Math.Sin(radians)),
                    (float)(translation.x * Math.Sin(radians) + translation.y * Math.Cos(radians)),
                    translation.z);
            }
            position = position + translation;
        }

        /// <summary>
        /// The x and y angles are ignored, unlike in Unity.
        /// </summary>
        public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo = Space.Self) =>
            angle = ((angle + zAngle) % 360 + 360) % 360;

        /// <summary>A direct child of that name.</summary>
        public Transform Find(string name) => children.FirstOrDefault(c => c.gameObject.name == name);

        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition;
    }
}
