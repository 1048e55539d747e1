// Stand-in for the Unity engine, which can't run here: a plain replacement with only the members
// that the project calls, in Unity's shape. Not Unity.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public HideFlags hideFlags { get; set; }

        // Like Unity, a destroyed object reads as false.
        public static implicit operator bool(Object exists) => exists != null && !exists.destroyed;

        /// <summary>
        /// Copies the serialized fields only, then calls OnAfterDeserialize, as the engine does.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            var copy = (T)Activator.CreateInstance(original.GetType(), true);
            foreach (var field in Engine.SerializedFields(original.GetType()))
                field.SetValue(copy, field.GetValue(original));
            (copy as ISerializationCallbackReceiver)?.OnAfterDeserialize();
            return copy;
        }

        /// <summary>
        /// This stub destroys at once, children and components included; Unity defers Destroy until
        /// after the current Update loop.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (!obj)
                return;
            if (obj is GameObject gameObject)
            {
                foreach (var child in gameObject.transform.children.ToArray())
                    Destroy(child.gameObject);
                foreach (var component in gameObject.components.ToArray())
                    Destroy(component);
                Engine.objects.Remove(gameObject);
            }
            else
            {
                Engine.Send(obj, "OnDestroy");
                if (obj is Component component)
                    component.gameObject.components.Remove(component);
            }
            obj.destroyed = true;
        }
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject => (T)Activator.CreateInstance(typeof(T), true);
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool _active = true;

        public GameObject()
        {
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Engine.objects.Add(this);
        }

        public Transform transform { get; }
        public string tag { get; set; } = "Untagged";
        public bool activeSelf => _active;
        public bool activeInHierarchy => _active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value) => _active = value;

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component
        {
            // This stub calls neither Awake nor OnEnable here; Unity calls Awake on AddComponent
            // when the object is active.
            var component = (T)Activator.CreateInstance(typeof(T), true);
            component.gameObject = this;
            components.Add(component);
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component { }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();

        public Transform parent { get; private set; }
        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

        // Plain stand-in: a child's position is its parent's plus its own, without scale or rotation.
        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + localPosition;
            set
            {
                var origin = parent == null ? new Vector3(0, 0) : parent.position;
                localPosition = new Vector3(value.x - origin.x, value.y - origin.y, value.z - origin.z);
            }
        }

        public void SetParent(Transform newParent)
        {
            var world = position;
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
            position = world;
        }
    }

    public class SpriteRenderer : Component
    {
        public Color color { get; set; } = Color.white;
    }

    public class Collider2D : Component { }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;
    }

    public class Texture2D : Object { }
}
