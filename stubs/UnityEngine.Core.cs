// Stand-in for the Unity engine's object model (UnityEngine namespace): objects, GameObjects,
// components, the transform hierarchy, the behaviours' messages and the engine's frame. It is no
// engine: it keeps the scene as plain objects so the game's scripts run as they would in one.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        private string _name = string.Empty;
        public virtual string name { get { return _name; } set { _name = value; } }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => other is Object o ? this == o : other == null && destroyed;
        public override int GetHashCode() => base.GetHashCode();

        /// <summary>Takes effect at the end of the frame, as in Unity.</summary>
        public static void Destroy(Object obj)
        {
            if (!(obj is null)) EngineHost.pendingDestroy.Add(obj);
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            // Only GameObjects and components can be copied here; any other Object fails with a
            // NullReferenceException, while Unity clones it.
            GameObject source = original as GameObject ?? (original as Component).gameObject;
            var map = new Dictionary<Object, Object>();
            GameObject copy = EngineHost.CloneTree(source, null, map);
            copy.name = source.name + "(Clone)";
            return (T)map[original];
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return EngineHost.SceneObjects().Where(g => g.activeInHierarchy)
                .SelectMany(g => g.components).OfType<T>().ToArray();
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool isAsset;
        private bool _active = true;
        public string tag = "Untagged";
        public int layer;

        /// <summary>
        /// An unnamed object is called "GameObject" here, while Unity names it "New Game Object".
        /// </summary>
        public GameObject(string name = "GameObject", params Type[] components)
        {
            this.name = name;
            Transform t = components.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform();
            t.gameObject = this;
            this.components.Add(t);
            EngineHost.objects.Add(this);
            foreach (Type type in components.Where(c => c != typeof(RectTransform)))
            {
                AddComponent(type);
            }
        }

        public Transform transform => (Transform)components[0];
        public bool activeSelf => _active;
        public bool activeInHierarchy => _active && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            _active = value;
            EngineHost.ActivationChanged(this, was);
        }

        internal void SetActiveRaw(bool value) { _active = value; }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        /// <summary>
        /// RequireComponent attributes are not read here, so required components are not added as
        /// Unity adds them.
        /// </summary>
        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            components.Add(c);
            if (activeInHierarchy) EngineHost.Wake(c);
            return c;
        }

        /// <summary>
        /// Matches by name alone here; Unity's Find also takes a path through the hierarchy
        /// separated by '/'.
        /// </summary>
        public static GameObject Find(string name) => EngineHost.SceneObjects().FirstOrDefault(g => g.activeInHierarchy && g.name == name);
        /// <summary>
        /// Any tag string is accepted here, and an unknown one gives null, unlike Unity, which
        /// throws for a tag that is not defined.
        /// </summary>
        public static GameObject FindWithTag(string tag) => EngineHost.SceneObjects().FirstOrDefault(g => g.activeInHierarchy && g.tag == tag);
        public static GameObject FindGameObjectWithTag(string tag) => FindWithTag(tag);

        /// <summary>Calls the named method on every component of this object that has it.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            // A message that no component receives is dropped silently here, while Unity logs an
            // error by default.
            foreach (Component c in components.ToArray())
            {
                EngineHost.Call(c, methodName, value);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public T GetComponentInChildren<T>(bool includeInactive = false) => GetComponentsInChildren<T>(includeInactive).FirstOrDefault();

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var found = new List<T>();
            Collect(transform, includeInactive, found);
            return found.ToArray();
        }

        private static void Collect<T>(Transform t, bool includeInactive, List<T> found)
        {
            if (!includeInactive && !t.gameObject.activeInHierarchy) return;
            found.AddRange(t.gameObject.components.OfType<T>());
            foreach (Transform child in t)
            {
                Collect(child, includeInactive, found);
            }
        }
    }

    public class Behaviour : Component
    {
        [NonSerialized] internal bool awoken, started;
        private bool _enabled = true;

        public bool enabled
        {
            get { return _enabled; }
            set
            {
                if (_enabled == value) return;
                _enabled = value;
                if (awoken && gameObject.activeInHierarchy) EngineHost.Call(this, value ? "OnEnable" : "OnDisable");
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public void Invoke(string methodName, float time)
        {
            EngineHost.invokes.Add((this, methodName, Time.time + time));
        }

        public static void print(object message) => Debug.Log(message);
    }

    public class Transform : Component, IEnumerable
    {
        internal Transform _parent;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion localRotation;
        public Vector3 localScale = Vector3.one;

        public Vector3 localEulerAngles
        {
            get { return localRotation.eulerAngles; }
            set { localRotation = Quaternion.Euler(value); }
        }

        public Transform parent
        {
            get { return _parent; }
            set { SetParent(value); }
        }

        public void SetParent(Transform newParent, bool worldPositionStays = true)
        {
            Vector3 world = position;
            bool was = gameObject.activeInHierarchy;
            _parent?.children.Remove(this);
            _parent = newParent;
            newParent?.children.Add(this);
            // Only the world position is kept here; Unity also keeps the world rotation and scale
            // when worldPositionStays is true.
            if (worldPositionStays) position = world;
            EngineHost.ActivationChanged(gameObject, was);
        }

        public void DetachChildren()
        {
            foreach (Transform child in children.ToArray())
            {
                child.SetParent(null);
            }
        }

        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];

        /// <summary>Finds a descendant by a path of child names such as "a/b".</summary>
        public Transform Find(string path)
        {
            Transform current = this;
            foreach (string part in path.Split('/'))
            {
                current = current?.children.FirstOrDefault(c => c.name == part);
            }
            return current;
        }

        public IEnumerator GetEnumerator() => children.ToArray().GetEnumerator();

        public Vector3 position
        {
            get { return _parent is null ? localPosition : _parent.TransformPoint(localPosition); }
            set { localPosition = _parent is null ? value : _parent.InverseTransformPoint(value); }
        }

        /// <summary>Positions and scales of the chain; rotation is left out.</summary>
        public Vector3 TransformPoint(Vector3 point)
        {
            Vector3 local = localPosition + Vector3.Scale(localScale, point);
            return _parent is null ? local : _parent.TransformPoint(local);
        }

        public Vector3 InverseTransformPoint(Vector3 point)
        {
            Vector3 d = (_parent is null ? point : _parent.InverseTransformPoint(point)) - localPosition;
            return new Vector3(Divide(d.x, localScale.x), Divide(d.y, localScale.y), Divide(d.z, localScale.z));
        }

        private static float Divide(float a, float b) => b == 0f ? 0f : a / b;
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
        public Vector2 pivot = new Vector2(0.5f, 0.5f);
        public Vector2 anchorMin = new Vector2(0.5f, 0.5f);
        public Vector2 anchorMax = new Vector2(0.5f, 0.5f);

        /// <summary>
        /// The rect here is sizeDelta alone; in Unity the parent's size times the anchor spread
        /// (anchorMax minus anchorMin) is added to it.
        /// </summary>
        public Rect rect => new Rect(-pivot.x * sizeDelta.x, -pivot.y * sizeDelta.y, sizeDelta.x, sizeDelta.y);

        /// <summary>The pivot's position relative to the anchor point in the parent's rect.</summary>
        public Vector2 anchoredPosition
        {
            get { return (Vector2)localPosition - AnchorPoint(); }
            set
            {
                Vector2 p = AnchorPoint() + value;
                localPosition = new Vector3(p.x, p.y, localPosition.z);
            }
        }

        private Vector2 AnchorPoint()
        {
            // The anchor point is the midpoint of the two anchors here; Unity takes the point
            // between anchorMin and anchorMax set by the pivot, which differs when the anchors are
            // apart and the pivot is off centre.
            return parent is RectTransform p
                ? p.rect.min + Vector2.Scale((anchorMin + anchorMax) * 0.5f, p.rect.size)
                : Vector2.zero;
        }
    }

    /// <summary>
    /// The host's side of the stand-in: the scene, the engine's frame, prefabs put where
    /// Resources.Load finds them, and a clean slate between runs.
    /// </summary>
    public static class EngineHost
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> pendingDestroy = new List<Object>();
        internal static readonly List<(MonoBehaviour target, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
        internal static readonly Dictionary<string, Object> prefabs = new Dictionary<string, Object>();

        /// <summary>Puts a GameObject tree where Resources.Load finds it, out of the scene, as a prefab.</summary>
        public static void PutPrefab(string path, GameObject prefab)
        {
            foreach (Transform t in Descendants(prefab.transform))
            {
                t.gameObject.isAsset = true;
            }
            prefabs[path] = prefab;
        }

        /// <summary>Empties the scene, the prefabs, the pending calls and tweens, and resets Time.</summary>
        public static void Clear()
        {
            foreach (GameObject g in objects) g.destroyed = true;
            objects.Clear();
            pendingDestroy.Clear();
            invokes.Clear();
            prefabs.Clear();
            Time.time = 0f;
            Time.deltaTime = 0f;
            Time.timeScale = 1f;
            DG.Tweening.DOTween.active.Clear();
            DG.Tweening.DOTween.safeMode = false;
        }

        /// <summary>One frame: Start, Update, LateUpdate, due Invoke calls, tweens, then removals.</summary>
        public static void Frame(float deltaTime = 1f / 60f)
        {
            Time.deltaTime = deltaTime * Time.timeScale;
            Time.time += Time.deltaTime;
            foreach (Behaviour b in Running())
            {
                if (!b.started)
                {
                    b.started = true;
                    Call(b, "Start");
                }
            }
            foreach (Behaviour b in Running()) Call(b, "Update");
            foreach (Behaviour b in Running()) Call(b, "LateUpdate");
            foreach (var due in invokes.Where(i => i.due <= Time.time).ToArray())
            {
                invokes.Remove(due);
                if (due.target != null) Call(due.target, due.method);
            }
            DG.Tweening.DOTween.Update(Time.deltaTime);
            foreach (Object o in pendingDestroy.ToArray())
            {
                Remove(o);
            }
            pendingDestroy.Clear();
        }

        internal static IEnumerable<GameObject> SceneObjects() => objects.Where(g => !g.isAsset && !g.destroyed).ToArray();

        private static IEnumerable<Behaviour> Running()
        {
            return Object.FindObjectsOfType<Behaviour>().Where(b => b.enabled && b.awoken && !b.destroyed).ToArray();
        }

        private static void Remove(Object o)
        {
            if (o is GameObject g)
            {
                foreach (Transform t in Descendants(g.transform))
                {
                    t.gameObject.destroyed = true;
                    t.gameObject.components.ForEach(c => c.destroyed = true);
                    objects.Remove(t.gameObject);
                }
                g.transform.parent?.children.Remove(g.transform);
            }
            else if (o is Component c)
            {
                c.destroyed = true;
                c.gameObject.components.Remove(c);
            }
        }

        internal static List<Transform> Descendants(Transform root)
        {
            var all = new List<Transform> { root };
            for (int i = 0; i < all.Count; i++) all.AddRange(all[i].children);
            return all;
        }

        internal static void Wake(Component c)
        {
            if (c is Behaviour b)
            {
                if (!b.awoken)
                {
                    b.awoken = true;
                    Call(b, "Awake");
                }
                if (b.enabled) Call(b, "OnEnable");
            }
        }

        /// <summary>Sends Awake/OnEnable or OnDisable down the tree when its active state changed.</summary>
        internal static void ActivationChanged(GameObject g, bool wasActive)
        {
            bool now = g.activeInHierarchy;
            if (now == wasActive) return;
            foreach (Component c in g.components.ToArray())
            {
                if (now) Wake(c);
                else if (c is Behaviour b && b.awoken && b.enabled) Call(b, "OnDisable");
            }
            foreach (Transform child in g.transform)
            {
                if (child.gameObject.activeSelf) ActivationChanged(child.gameObject, wasActive);
            }
        }

        internal static void Call(Component c, string methodName, object arg = null)
        {
            for (Type t = c.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == methodName && x.GetParameters().Length <= 1);
                if (m != null)
                {
                    try
                    {
                        m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { arg });
                    }
                    catch (TargetInvocationException e)
                    {
                        System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// Copies a tree; the serialized fields (public or [SerializeField], and the engine's own)
        /// are copied, and those that point inside the tree point at the copies.
        /// </summary>
        internal static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var pairs = new List<(Component from, Component to)>();
            GameObject copy = CloneObject(source, parent, map, pairs);
            foreach (var (from, to) in pairs)
            {
                CopyFields(from, to, map);
            }
            if (copy.activeSelf)
            {
                copy.SetActiveRaw(false);
                copy.SetActive(true);
            }
            return copy;
        }

        private static GameObject CloneObject(GameObject source, Transform parent, Dictionary<Object, Object> map, List<(Component, Component)> pairs)
        {
            var copy = new GameObject(source.name, source.transform is RectTransform ? new[] { typeof(RectTransform) } : new Type[0]);
            copy.SetActiveRaw(source.activeSelf);
            copy.tag = source.tag;
            copy.layer = source.layer;
            if (parent != null) parent.children.Add(copy.transform);
            copy.transform._parent = parent;
            map[source] = copy;
            map[source.transform] = copy.transform;
            pairs.Add((source.transform, copy.transform));
            foreach (Component c in source.components.Skip(1))
            {
                var n = (Component)Activator.CreateInstance(c.GetType(), true);
                n.gameObject = copy;
                copy.components.Add(n);
                map[c] = n;
                pairs.Add((c, n));
            }
            foreach (Transform child in source.transform)
            {
                CloneObject(child.gameObject, copy.transform, map, pairs);
            }
            return copy;
        }

        private static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Only Object fields, Object arrays, value types and strings are copied below;
                    // lists, other arrays and serializable class fields keep the copy's own
                    // initial values, while Unity's Instantiate copies them too.
                    bool serialized = f.IsPublic || f.IsDefined(typeof(SerializeField)) || t.Assembly == typeof(Object).Assembly;
                    if (!serialized || f.IsDefined(typeof(NonSerializedAttribute)) || f.Name == "_parent" || f.Name == "children") continue;
                    object value = f.GetValue(from);
                    if (value is Object o)
                    {
                        f.SetValue(to, map.TryGetValue(o, out Object mapped) ? mapped : o);
                    }
                    else if (value is Object[] array)
                    {
                        Array copy = Array.CreateInstance(f.FieldType.GetElementType(), array.Length);
                        for (int i = 0; i < array.Length; i++)
                        {
                            copy.SetValue(array[i] != null && map.TryGetValue(array[i], out Object m) ? m : array[i], i);
                        }
                        f.SetValue(to, copy);
                    }
                    else if (f.FieldType.IsValueType || f.FieldType == typeof(string))
                    {
                        f.SetValue(to, value);
                    }
                }
            }
        }
    }

    public static class Time
    {
        public static float time;
        public static float deltaTime;
        public static float timeScale = 1f;
    }

    public static class Input
    {
        /// <summary>Set by the host: the device's tilt.</summary>
        public static Vector3 acceleration;
    }

    public static class Screen
    {
        /// <summary>Set by the host.</summary>
        public static int height = 1920;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class LayerMask
    {
        /// <summary>
        /// Only "UI" and "Default" are known here; Unity's other built-in layers give -1 here,
        /// unlike Unity, which returns their indices.
        /// </summary>
        public static int NameToLayer(string layerName) => layerName == "UI" ? 5 : layerName == "Default" ? 0 : -1;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max) { }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public RequireComponent(Type type) { }
    }

    public class WaitForSeconds
    {
        public float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}
