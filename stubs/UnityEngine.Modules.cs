// Stand-in for the Unity engine's modules that the scripts touch (UnityEngine namespace): 2D physics
// queries and forces, the Animator's parameters, renderers and materials, assets, and Resources.
// Nothing is simulated or drawn; each keeps what it is given so the scripts' effects can be read.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
    public static class Physics2D
    {
        /// <summary>The active colliders whose position lies within the radius of the point.</summary>
        public static Collider2D[] OverlapCircleAll(Vector2 point, float radius)
        {
            return Object.FindObjectsOfType<Collider2D>()
                .Where(c => c.enabled && Vector3.Distance(c.transform.position, point) <= radius).ToArray();
        }
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;

        /// <summary>The Rigidbody2D on this object or the nearest parent that has one.</summary>
        public Rigidbody2D attachedRigidbody
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                {
                    Rigidbody2D body = t.GetComponent<Rigidbody2D>();
                    if (body != null) return body;
                }
                return null;
            }
        }
    }

    public class Rigidbody2D : Component
    {
        public float mass = 1f;
        public Vector2 totalForce;

        public void AddForce(Vector2 force) { totalForce += force; }
    }

    public class Collision2D
    {
        public Collision2D(GameObject other) { gameObject = other; }
        public GameObject gameObject { get; }
    }

    public struct AnimatorStateInfo
    {
        internal string stateName;
        public float normalizedTime;
        public bool IsName(string name) => stateName == name;
    }

    /// <summary>Keeps its parameters and the state last played; it runs no animation.</summary>
    public class Animator : Behaviour
    {
        public float speed = 1f;
        private readonly Dictionary<string, bool> _bools = new Dictionary<string, bool>();
        private AnimatorStateInfo _state;

        public void Play(string stateName, int layer, float normalizedTime)
        {
            _state = new AnimatorStateInfo { stateName = stateName, normalizedTime = normalizedTime };
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => _state;
        public void SetTrigger(string name) { _bools[name] = true; }
        public void ResetTrigger(string name) { _bools[name] = false; }
        public void SetBool(string name, bool value) { _bools[name] = value; }
        public bool GetBool(string name) => _bools.TryGetValue(name, out bool value) && value;
    }

    public class Material
    {
        private readonly Dictionary<string, Texture> _textures = new Dictionary<string, Texture>();
        public void SetTexture(string name, Texture value) { _textures[name] = value; }
        public Texture GetTexture(string name) => _textures.TryGetValue(name, out Texture t) ? t : null;
    }

    public class MeshRenderer : Component
    {
        public Material material = new Material();
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    public class Cubemap : Texture
    {
    }

    public class Sprite : Object
    {
    }

    public class TextAsset : Object
    {
        public TextAsset(string text) { this.text = text; }
        public string text { get; }
    }

    public class ScriptableObject : Object
    {
    }

    /// <summary>
    /// Loads from the Resources folder beside the program, by path without extension: a TextAsset
    /// from a text file, a ScriptableObject subclass from a JSON file (fields by name), a Sprite or
    /// Texture2D from an image file; prefabs are the trees the host put there.
    /// </summary>
    public static class Resources
    {
        public static Object Load(string path) => Load<Object>(path);

        public static T Load<T>(string path) where T : Object
        {
            if (string.IsNullOrEmpty(path)) return null;
            if (EngineHost.prefabs.TryGetValue(path, out Object prefab)) return prefab as T;
            string full = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            string folder = Path.GetDirectoryName(full);
            string file = Directory.Exists(folder) ? Directory.GetFiles(folder, Path.GetFileName(full) + ".*").FirstOrDefault() : null;
            if (file == null) return null;
            Type type = typeof(T);
            bool image = Path.GetExtension(file) == ".png";
            Object asset = null;
            if (type == typeof(TextAsset) && !image) asset = new TextAsset(File.ReadAllText(file));
            else if (type == typeof(Sprite) && image) asset = new Sprite();
            else if (type == typeof(Texture2D) && image) asset = new Texture2D();
            else if (typeof(ScriptableObject).IsAssignableFrom(type) && Path.GetExtension(file) == ".json")
            {
                asset = (Object)JsonSerializer.Deserialize(File.ReadAllText(file), type, new JsonSerializerOptions { IncludeFields = true });
            }
            if (asset != null) asset.name = Path.GetFileName(path);
            return asset as T;
        }
    }
}
