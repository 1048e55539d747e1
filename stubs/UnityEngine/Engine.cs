// Stand-in for the Unity engine's host side, which can't run here: what the engine does for a game
// (loading serialized data, scenes, frames, input, trigger messages), for the start and the tests
// alone. Not Unity, and not part of its scripting surface.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static int? pendingScene;
        static readonly Dictionary<int, Action> _scenes = new Dictionary<int, Action>();
        static readonly HashSet<MonoBehaviour> _started = new HashSet<MonoBehaviour>();
        static HashSet<(Collider2D, Collider2D)> _touching = new HashSet<(Collider2D, Collider2D)>();

        /// <summary>
        /// Loads serialized data into an object, as the engine does from an asset or scene file: fields
        /// are set by name, private ones too, then OnAfterDeserialize is called.
        /// </summary>
        public static T Load<T>(T target, params (string field, object value)[] fields)
        {
            foreach (var (name, value) in fields)
            {
                var field = Hierarchy(target.GetType()).Select(type => type.GetField(name, AnyInstance)).FirstOrDefault(found => found != null)
                    ?? throw new ArgumentException($"{target.GetType().Name} has no field {name}");
                field.SetValue(target, value);
            }
            (target as ISerializationCallbackReceiver)?.OnAfterDeserialize();
            return target;
        }

        public static void RegisterScene(int index, Action build) => _scenes[index] = build;

        /// <summary>
        /// Destroys every object of the scene, then builds the scene registered for the index.
        /// </summary>
        public static void LoadScene(int index)
        {
            foreach (var gameObject in objects.Where(o => o.transform.parent == null).ToArray())
                Object.Destroy(gameObject);
            _started.Clear();
            _touching.Clear();
            pendingScene = null;
            _scenes[index]();
            StartActive();
        }

        // Input for the next frame: an axis stays held until set again, a button or key is down for one frame.
        public static void SetAxis(string axisName, float value) => Input.axes[axisName] = value;
        public static void PressButton(string buttonName) => Input.buttonsDown.Add(buttonName);
        public static void PressKey(KeyCode key) => Input.keysDown.Add(key);

        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.frameCount++;
            foreach (var behaviour in Behaviours())
            {
                if (behaviour.gameObject.activeInHierarchy)
                    Send(behaviour, "Update");
            }
            Triggers();
            StartActive();
            Input.buttonsDown.Clear();
            Input.keysDown.Clear();
            if (pendingScene is int index)
                LoadScene(index);
        }

        // Like Unity, a behaviour that became active is started before the frame is shown.
        static void StartActive()
        {
            foreach (var behaviour in Behaviours())
            {
                if (behaviour.gameObject.activeInHierarchy && _started.Add(behaviour))
                    Send(behaviour, "Start");
            }
        }

        static MonoBehaviour[] Behaviours() => objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToArray();

        static void Triggers()
        {
            var colliders = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<CircleCollider2D>().ToList();
            var touching = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Vector3 a = colliders[i].transform.position, b = colliders[j].transform.position;
                    float reach = colliders[i].radius + colliders[j].radius;
                    if ((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) < reach * reach)
                        touching.Add((colliders[i], colliders[j]));
                }
            }
            foreach (var (a, b) in _touching.Except(touching).Where(pair => pair.Item1 && pair.Item2))
                SendBoth(a, b, "OnTriggerExit2D");
            foreach (var (a, b) in touching.Except(_touching))
                SendBoth(a, b, "OnTriggerEnter2D");
            _touching = touching;
        }

        static void SendBoth(Collider2D a, Collider2D b, string message)
        {
            foreach (var (self, other) in new[] { (a, b), (b, a) })
            {
                foreach (var behaviour in self.gameObject.components.OfType<MonoBehaviour>().ToArray())
                    Send(behaviour, message, other);
            }
        }

        /// <summary>
        /// Calls a message by name, private ones too, as Unity finds them; Start runs once before a
        /// behaviour's first Update or trigger message.
        /// </summary>
        internal static void Send(Object target, string message, params object[] args)
        {
            if (message != "OnDestroy" && target is MonoBehaviour behaviour && _started.Add(behaviour))
                Send(target, "Start");
            Hierarchy(target.GetType()).Select(type => type.GetMethod(message, AnyInstance)).FirstOrDefault(found => found != null)
                ?.Invoke(target, args);
        }

        internal static IEnumerable<FieldInfo> SerializedFields(Type type) =>
            Hierarchy(type).SelectMany(t => t.GetFields(AnyInstance))
                .Where(f => !f.IsInitOnly && (f.IsPublic && !f.IsDefined(typeof(NonSerializedAttribute)) || f.IsDefined(typeof(SerializeField))));

        static IEnumerable<Type> Hierarchy(Type type)
        {
            for (; type != null; type = type.BaseType)
                yield return type;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public class SceneManager
    {
        // Like Unity, the scene is loaded at the end of the frame.
        public static void LoadScene(int sceneBuildIndex) => Engine.pendingScene = sceneBuildIndex;
    }
}
