// Engine stand-in: the parts of Unity that draw, play sound, animate or talk to a device. None of
// them renders or plays anything; each is plain state that records what it is told (AudioSource
// isPlaying/clip, Animation's last clip, Animator parameters, lights, materials, cameras, terrain,
// render settings), so that the scripts run and a test can read back what they did.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length { get; set; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public bool loop;
        public bool playOnAwake = true;

        [NonSerialized] AudioClip m_LastOneShot;

        public bool isPlaying { get; private set; }

        /// <summary>The clip of the last PlayOneShot.</summary>
        public AudioClip lastOneShot
        {
            get { return m_LastOneShot; }
        }

        public void Play()
        {
            isPlaying = true;
        }

        /// <summary>
        /// The delay is ignored and playback counts as started at once, whereas Unity first waits
        /// that many samples.
        /// </summary>
        public void Play(ulong delay)
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }

        public void Pause()
        {
            isPlaying = false;
        }

        public void UnPause()
        {
            isPlaying = true;
        }

        public void PlayOneShot(AudioClip clip)
        {
            m_LastOneShot = clip;
        }

        /// <summary>
        /// volumeScale is ignored.
        /// </summary>
        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            m_LastOneShot = clip;
        }

        /// <summary>
        /// Does nothing, where Unity creates a temporary object with an AudioSource at the position
        /// to play the clip.
        /// </summary>
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
        }

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
        {
        }
    }

    public class AudioListener : Behaviour
    {
        public static bool pause { get; set; }
        public static float volume { get; set; } = 1f;
    }

    public enum WrapMode { Default = 0, Once = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

    public class AnimationClip : Object
    {
        public float length;
    }

    public class AnimationState
    {
        public string name;
        public float speed = 1f;
        public float time;
        public WrapMode wrapMode;
    }

    /// <summary>The legacy Animation component: Play(name) records the clip that plays.</summary>
    public class Animation : Behaviour
    {
        public AnimationClip clip;
        public WrapMode wrapMode;

        [NonSerialized] readonly Dictionary<string, AnimationState> m_States = new Dictionary<string, AnimationState>();

        public string playing { get; private set; }

        public bool isPlaying
        {
            get { return playing != null; }
        }

        /// <summary>
        /// An unknown name gets a new state here, where Unity returns null.
        /// </summary>
        public AnimationState this[string name]
        {
            get
            {
                if (!m_States.TryGetValue(name, out AnimationState state))
                    m_States[name] = state = new AnimationState { name = name };
                return state;
            }
        }

        /// <summary>
        /// Returns true, and sets playing to "" even with no clip, where Unity returns false when
        /// it has nothing to play.
        /// </summary>
        public bool Play()
        {
            playing = clip != null ? clip.name : "";
            return true;
        }

        public bool Play(string animation)
        {
            playing = animation;
            return true;
        }

        public void CrossFade(string animation)
        {
            playing = animation;
        }

        public void Stop()
        {
            playing = null;
        }

        public void Stop(string name)
        {
            if (playing == name)
                playing = null;
        }

    }

    /// <summary>Animator: parameters and the last state played are held, nothing is animated.</summary>
    public class Animator : Behaviour
    {
        [NonSerialized] readonly Dictionary<int, object> m_Parameters = new Dictionary<int, object>();

        public float speed = 1f;

        public string playing { get; private set; }

        public static int StringToHash(string name)
        {
            unchecked
            {
                int hash = (int)2166136261;
                foreach (char c in name)
                    hash = (hash ^ c) * 16777619;
                return hash;
            }
        }

        public void SetBool(string name, bool value) { m_Parameters[StringToHash(name)] = value; }
        public void SetBool(int id, bool value) { m_Parameters[id] = value; }
        public bool GetBool(string name) { return GetBool(StringToHash(name)); }
        public bool GetBool(int id) { return m_Parameters.TryGetValue(id, out object v) && v is bool b && b; }
        public void SetFloat(string name, float value) { m_Parameters[StringToHash(name)] = value; }
        public void SetFloat(int id, float value) { m_Parameters[id] = value; }
        /// <summary>
        /// dampTime and deltaTime are ignored, so the value is set at once instead of moving toward
        /// it over time as in Unity.
        /// </summary>
        public void SetFloat(string name, float value, float dampTime, float deltaTime) { SetFloat(name, value); }
        public void SetFloat(int id, float value, float dampTime, float deltaTime) { SetFloat(id, value); }
        public float GetFloat(string name) { return GetFloat(StringToHash(name)); }
        public float GetFloat(int id) { return m_Parameters.TryGetValue(id, out object v) && v is float f ? f : 0f; }
        public void SetInteger(string name, int value) { m_Parameters[StringToHash(name)] = value; }
        public void SetInteger(int id, int value) { m_Parameters[id] = value; }
        /// <summary>
        /// The trigger stays true until it is set again, where Unity resets a trigger once a
        /// transition uses it.
        /// </summary>
        public void SetTrigger(string name) { m_Parameters[StringToHash(name)] = true; }
        public void SetTrigger(int id) { m_Parameters[id] = true; }

        public void Play(string stateName)
        {
            playing = stateName;
        }

        /// <summary>
        /// layer and normalizedTime are ignored.
        /// </summary>
        public void Play(string stateName, int layer)
        {
            playing = stateName;
        }

        public void Play(string stateName, int layer, float normalizedTime)
        {
            playing = stateName;
        }

        public void CrossFade(string stateName, float normalizedTransitionDuration)
        {
            playing = stateName;
        }
    }

    /// <summary>ParticleSystem: Play and Stop set isPlaying.</summary>
    public class ParticleSystem : Component
    {
        public bool playOnAwake = true;
        public bool loop = true;

        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        /// <summary>
        /// withChildren is ignored and no child systems play, unlike Unity.
        /// </summary>
        public void Play(bool withChildren)
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }

        public void Stop(bool withChildren)
        {
            isPlaying = false;
        }

        public void Pause()
        {
            isPlaying = false;
        }

        public void Clear()
        {
        }

    }

    public enum LightType { Spot = 0, Directional = 1, Point = 2, Area = 3 }

    public class Light : Behaviour
    {
        public float intensity = 1f;
        public float range = 10f;
        public Color color = Color.white;
        public LightType type = LightType.Point;
    }

    public class Shader : Object
    {
        /// <summary>
        /// Always returns a new shader, where Unity returns null for a name it cannot find.
        /// </summary>
        public static Shader Find(string name)
        {
            return new Shader { name = name };
        }
    }

    public class Texture : Object
    {
        public int width;
        public int height;
    }

    public class Texture2D : Texture
    {
    }

    public class Sprite : Object
    {
        public Texture2D texture;
    }

    public class Material : Object
    {
        public Color color = Color.white;
        public Shader shader;
        public Texture mainTexture;

        [NonSerialized] Dictionary<string, object> m_Properties = new Dictionary<string, object>();

        public Material(Shader shader)
        {
            this.shader = shader;
        }

        public Material(Material source)
        {
            color = source.color;
            shader = source.shader;
            mainTexture = source.mainTexture;
            m_Properties = new Dictionary<string, object>(source.m_Properties);
        }

        Material()
        {
        }

        public void SetFloat(string name, float value) { m_Properties[name] = value; }
        public float GetFloat(string name) { return m_Properties.TryGetValue(name, out object v) && v is float f ? f : 0f; }
    }

    public struct Bounds
    {
        public Vector3 center;
        public Vector3 size;

        public Bounds(Vector3 center, Vector3 size)
        {
            this.center = center;
            this.size = size;
        }

        public Vector3 extents { get { return size * 0.5f; } }
        public Vector3 min { get { return center - extents; } }
        public Vector3 max { get { return center + extents; } }
    }

    public class Renderer : Component
    {
        bool m_Enabled = true;
        Material[] m_Materials = new Material[0];

        public bool enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }

        /// <summary>
        /// Unity's getter hands back a per-renderer copy of the shared material on first use. Here
        /// the stored material itself is returned, and a new one is made only when there is none.
        /// </summary>
        public Material material
        {
            get
            {
                if (m_Materials.Length == 0)
                    m_Materials = new[] { new Material((Shader)null) };
                return m_Materials[0];
            }
            set { m_Materials = new[] { value }; }
        }

        public Material[] materials
        {
            // The array itself is returned, not a copy as in Unity, so changing its elements
            // changes the renderer.
            get { return m_Materials; }
            set { m_Materials = value ?? new Material[0]; }
        }

        /// <summary>
        /// Built from the transform's position and lossyScale, not from the mesh's world bounds as
        /// in Unity.
        /// </summary>
        public Bounds bounds
        {
            get { return new Bounds(transform.position, transform.lossyScale); }
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class SkinnedMeshRenderer : Renderer
    {
    }

    public class Mesh : Object
    {
    }

    public class MeshFilter : Component
    {
        public Mesh mesh;
    }

    /// <summary>Camera: its settings are held; ViewportToWorldPoint works from its transform.</summary>
    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;
        public float orthographicSize = 5f;
        public bool orthographic;
        public float depth;

        public static Camera main
        {
            get
            {
                foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
                {
                    Camera c = go.GetComponent<Camera>();
                    if (c != null && c.enabled)
                        return c;
                }
                return null;
            }
        }

        /// <summary>The camera rendering now; the stand-in renders nothing, so it is the main camera.</summary>
        public static Camera current
        {
            get { return main; }
        }

        public float aspect
        {
            get { return (float)Screen.width / Screen.height; }
        }

        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            float halfHeight = orthographic ? orthographicSize : position.z * Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            float halfWidth = halfHeight * aspect;
            Vector3 local = new Vector3((position.x - 0.5f) * 2f * halfWidth, (position.y - 0.5f) * 2f * halfHeight, position.z);
            return transform.position + transform.rotation * local;
        }

        /// <summary>
        /// The ray starts at the camera's position rather than on the near plane as in Unity.
        /// </summary>
        public Ray ViewportPointToRay(Vector3 position)
        {
            Vector3 near = ViewportToWorldPoint(new Vector3(position.x, position.y, 1f));
            return new Ray(transform.position, near - transform.position);
        }

    }

    public class Skybox : Behaviour
    {
        public Material material;
    }

    public static class RenderSettings
    {
        public static Rendering.AmbientMode ambientMode { get; set; } = Rendering.AmbientMode.Skybox;
        public static Color fogColor { get; set; } = Color.grey;
        public static float fogDensity { get; set; } = 0.01f;
        public static float reflectionIntensity { get; set; } = 1f;
        public static Material skybox { get; set; }
        public static Light sun { get; set; }
    }

    public static class Gizmos
    {
        public static Color color { get; set; } = Color.white;

        public static void DrawWireSphere(Vector3 center, float radius)
        {
        }

        public static void DrawLine(Vector3 from, Vector3 to)
        {
        }

    }

    public class Font : Object
    {
    }

    public class GUIStyle
    {
        public int fontSize;
        public Font font;

        public GUIStyle()
        {
        }

        public GUIStyle(GUIStyle other)
        {
            if (other != null)
            {
                fontSize = other.fontSize;
                font = other.font;
            }
        }
    }

    public class GUIContent
    {
        public string text;

        public GUIContent(string text)
        {
            this.text = text;
        }
    }

    /// <summary>Immediate-mode GUI: nothing is drawn; a Label records its last text.</summary>
    public static class GUI
    {
        public static Color color { get; set; } = Color.white;
        public static string lastLabel { get; private set; }

        public static void Label(Rect position, string text)
        {
            lastLabel = text;
        }

        public static void Label(Rect position, string text, GUIStyle style)
        {
            lastLabel = text;
        }

        /// <summary>
        /// Always false, since no click reaches it, where Unity returns true in the frame the
        /// button is clicked.
        /// </summary>
        public static bool Button(Rect position, string text)
        {
            return false;
        }
    }

    public class TerrainData : Object
    {
        public int detailWidth = 16;
        public int detailHeight = 16;
        public int detailResolution = 16;
        public DetailPrototype[] detailPrototypes = new DetailPrototype[0];

        [NonSerialized] readonly Dictionary<int, int[,]> m_DetailLayers = new Dictionary<int, int[,]>();

        public TreeInstance[] treeInstances = new TreeInstance[0];

        public Vector3 size = new Vector3(1000f, 600f, 1000f);

        public int[,] GetDetailLayer(int xBase, int yBase, int width, int height, int layer)
        {
            int[,] result = new int[height, width];
            if (m_DetailLayers.TryGetValue(layer, out int[,] stored))
                for (int y = 0; y < height; y++)
                    for (int x = 0; x < width; x++)
                        if (yBase + y < stored.GetLength(0) && xBase + x < stored.GetLength(1))
                            result[y, x] = stored[yBase + y, xBase + x];
            return result;
        }

        public void SetDetailLayer(int xBase, int yBase, int layer, int[,] details)
        {
            if (!m_DetailLayers.TryGetValue(layer, out int[,] stored))
                m_DetailLayers[layer] = stored = new int[detailHeight, detailWidth];
            for (int y = 0; y < details.GetLength(0); y++)
                for (int x = 0; x < details.GetLength(1); x++)
                    if (yBase + y < stored.GetLength(0) && xBase + x < stored.GetLength(1))
                        stored[yBase + y, xBase + x] = details[y, x];
        }
    }

    public class DetailPrototype
    {
    }

    public struct TreeInstance
    {
        public Vector3 position;
    }

    public class Terrain : Behaviour
    {
        public TerrainData terrainData;

    }

    public class ScriptableObject : Object
    {
        /// <summary>
        /// Only the constructor runs here, whereas Unity also calls Awake and OnEnable on the new
        /// instance.
        /// </summary>
        public static T CreateInstance<T>() where T : ScriptableObject
        {
            return (T)Activator.CreateInstance(typeof(T), true);
        }
    }

    /// <summary>A device: records the calls made on it and answers with what was recorded.</summary>
    public class AndroidJavaObject : IDisposable
    {
        /// <summary>
        /// Every constructor, Call and GetStatic appends a line here, and nothing clears it, not
        /// even PlayerLoop.Reset.
        /// </summary>
        public static readonly List<string> Calls = new List<string>();

        public string className { get; }

        public AndroidJavaObject(string className, params object[] args)
        {
            this.className = className;
            Calls.Add("new " + className + "(" + string.Join(", ", args) + ")");
        }

        public void Call(string methodName, params object[] args)
        {
            Calls.Add(className + "." + methodName + "(" + string.Join(", ", args) + ")");
        }

        /// <summary>
        /// Object results are made-up objects named after the call, and any other type gives
        /// default, where Unity returns what the Java method gave.
        /// </summary>
        public T Call<T>(string methodName, params object[] args)
        {
            Call(methodName, args);
            return typeof(T) == typeof(AndroidJavaObject) || typeof(T) == typeof(AndroidJavaClass)
                ? (T)(object)new AndroidJavaObject(className + "." + methodName + "()")
                : default(T);
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            return Call<T>(methodName, args);
        }

        public void CallStatic(string methodName, params object[] args)
        {
            Call(methodName, args);
        }

        public T GetStatic<T>(string fieldName)
        {
            Calls.Add(className + "." + fieldName);
            if (typeof(T) == typeof(string))
                return (T)(object)(className + "." + fieldName);
            return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(className + "." + fieldName) : default(T);
        }

        public void Dispose()
        {
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }
}

namespace UnityEngine.Rendering
{
    public enum AmbientMode { Skybox = 0, Trilight = 1, Flat = 3, Custom = 4 }
}

// Named only in the scripts' usings; a namespace needs a type to exist in an assembly.
namespace UnityEngine.AI
{
    internal static class NamespaceMarker
    {
    }
}

namespace UnityEngine.EventSystems
{
    internal static class NamespaceMarker
    {
    }
}
