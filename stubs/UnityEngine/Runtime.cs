// Engine stand-in: Time, Input, PlayerPrefs, Debug, Application, Cursor and Screen. Time is
// driven by PlayerLoop; Input holds what the host side sets (Input.SetKey, SetButton, SetAxis,
// mousePosition); PlayerPrefs are kept in a plain text file (PLAYERPREFS_FILE, else
// PlayerPrefs.txt in the working folder) so that a saved game survives a restart.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public static class Time
    {
        static float s_TimeScale = 1f;
        static float s_DeltaTime;
        internal static bool s_InFixedStep;

        public static float time { get; private set; }
        public static float unscaledTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        /// <summary>
        /// Unity's realtimeSinceStartup reads the real clock and moves within a frame; this one
        /// equals unscaledTime, so it only advances when BeginFrame adds a frame's delta.
        /// </summary>
        public static float realtimeSinceStartup { get { return unscaledTime; } }
        public static int frameCount { get; private set; }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        internal static float LevelLoadTime { get; set; }

        /// <summary>Scaled seconds of this frame; inside FixedUpdate, the fixed step.</summary>
        public static float deltaTime
        {
            get { return s_InFixedStep ? fixedDeltaTime : s_DeltaTime; }
        }

        public static float timeScale
        {
            get { return s_TimeScale; }
            set
            {
                if (value < 0f)
                {
                    Debug.LogError("Time.timeScale is out of range. Needs to be between 0 and 100.");
                    return;
                }
                s_TimeScale = value;
            }
        }

        internal static void BeginFrame(float realDelta)
        {
            frameCount++;
            unscaledDeltaTime = realDelta;
            unscaledTime += realDelta;
            // Unity clamps a frame's scaled delta to Time.maximumDeltaTime; this stub does not, so
            // a long real pause shows up whole in deltaTime and time.
            s_DeltaTime = realDelta * s_TimeScale;
            time += s_DeltaTime;
        }

        internal static void Reset()
        {
            time = 0f;
            unscaledTime = 0f;
            unscaledDeltaTime = 0f;
            s_DeltaTime = 0f;
            frameCount = 0;
            s_TimeScale = 1f;
            fixedDeltaTime = 0.02f;
            LevelLoadTime = 0f;
        }
    }

    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Delete = 127,
        Keypad0 = 256, Keypad1, Keypad2, Keypad3, Keypad4, Keypad5, Keypad6, Keypad7, Keypad8, Keypad9,
        KeypadPlus = 270, KeypadEnter = 271,
        UpArrow = 273, DownArrow, RightArrow, LeftArrow,
        F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
        RightShift = 303, LeftShift = 304, RightControl = 305, LeftControl = 306, RightAlt = 307, LeftAlt = 308,
        Mouse0 = 323, Mouse1, Mouse2
    }

    public static class Input
    {
        static readonly HashSet<string> s_Held = new HashSet<string>();
        static readonly HashSet<string> s_HeldLastFrame = new HashSet<string>();
        static readonly HashSet<string> s_Down = new HashSet<string>();
        static readonly HashSet<string> s_Up = new HashSet<string>();
        static readonly Dictionary<string, float> s_Axes = new Dictionary<string, float>();

        public static Vector3 mousePosition { get; set; }

        static string Key(KeyCode key) { return "key:" + key; }
        static string Button(string name) { return "button:" + name; }

        /// <summary>Host side: holds a key down or lets it go; GetKeyDown/Up see it in the next frame.</summary>
        public static void SetKey(KeyCode key, bool held)
        {
            Set(Key(key), held);
        }

        /// <summary>Host side: holds a virtual button (Input Manager name) down or lets it go.</summary>
        public static void SetButton(string buttonName, bool held)
        {
            Set(Button(buttonName), held);
        }

        /// <summary>Host side: sets an axis (-1..1), as a stick or the mouse would.</summary>
        public static void SetAxis(string axisName, float value)
        {
            s_Axes[axisName] = value;
        }

        static void Set(string id, bool held)
        {
            if (held)
                s_Held.Add(id);
            else
                s_Held.Remove(id);
        }

        internal static void BeginFrame()
        {
            s_Down.Clear();
            s_Up.Clear();
            foreach (string id in s_Held)
                if (!s_HeldLastFrame.Contains(id))
                    s_Down.Add(id);
            foreach (string id in s_HeldLastFrame)
                if (!s_Held.Contains(id))
                    s_Up.Add(id);
            s_HeldLastFrame.Clear();
            s_HeldLastFrame.UnionWith(s_Held);
        }

        internal static void Reset()
        {
            s_Held.Clear();
            s_HeldLastFrame.Clear();
            s_Down.Clear();
            s_Up.Clear();
            s_Axes.Clear();
            mousePosition = Vector3.zero;
        }

        public static bool GetKey(KeyCode key) { return s_Held.Contains(Key(key)); }
        public static bool GetKeyDown(KeyCode key) { return s_Down.Contains(Key(key)); }
        public static bool GetKeyUp(KeyCode key) { return s_Up.Contains(Key(key)); }
        /// <summary>
        /// An unknown key name parses to KeyCode.None here, so these give false, where Unity throws
        /// an ArgumentException. Unity's bracketed keypad names, such as "[1]", are not parsed here
        /// either.
        /// </summary>
        public static bool GetKey(string name) { return GetKey(ParseKey(name)); }
        public static bool GetKeyDown(string name) { return GetKeyDown(ParseKey(name)); }
        public static bool GetKeyUp(string name) { return GetKeyUp(ParseKey(name)); }
        /// <summary>
        /// A button name never set by the host gives false here, while Unity throws an
        /// ArgumentException for a name the Input Manager does not define.
        /// </summary>
        public static bool GetButton(string buttonName) { return s_Held.Contains(Button(buttonName)); }
        public static bool GetButtonDown(string buttonName) { return s_Down.Contains(Button(buttonName)); }
        public static bool GetButtonUp(string buttonName) { return s_Up.Contains(Button(buttonName)); }

        public static float GetAxis(string axisName)
        {
            // The value the host set comes back at once and an unset name gives 0; Unity smooths
            // keyboard axes over time and throws for an axis the Input Manager does not define.
            return s_Axes.TryGetValue(axisName, out float v) ? v : 0f;
        }

        public static float GetAxisRaw(string axisName)
        {
            float v = GetAxis(axisName);
            // The stub turns every value into its sign, for example 0.4 into 1, while Unity's
            // GetAxisRaw passes a stick's analog value such as 0.4 through unchanged.
            return v > 0f ? 1f : v < 0f ? -1f : 0f;
        }

        static KeyCode ParseKey(string name)
        {
            string n = name.Replace(" ", "");
            if (n.Length == 1 && char.IsDigit(n[0]))
                return KeyCode.Alpha0 + (n[0] - '0');
            if (n == "up" || n == "down" || n == "left" || n == "right")
                n += "Arrow";
            return Enum.TryParse(n, true, out KeyCode key) ? key : KeyCode.None;
        }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> s_Values = new Dictionary<string, object>();
        static string s_LoadedFrom;
        static bool s_Dirty;

        static PlayerPrefs()
        {
            AppDomain.CurrentDomain.ProcessExit += (sender, e) => Save();
        }

        static string FilePath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE");
                return string.IsNullOrEmpty(path) ? Path.Combine(Directory.GetCurrentDirectory(), "PlayerPrefs.txt") : path;
            }
        }

        /// <summary>Reads the file on first use, and again when PLAYERPREFS_FILE points elsewhere.</summary>
        static Dictionary<string, object> Values
        {
            get
            {
                string path = FilePath;
                if (s_LoadedFrom != path)
                {
                    if (s_LoadedFrom != null)
                        Save();
                    s_Values.Clear();
                    s_LoadedFrom = path;
                    s_Dirty = false;
                    if (File.Exists(path))
                        foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
                            Parse(line);
                }
                return s_Values;
            }
        }

        // One key a line: type, tab, key, tab, value (strings with \\, \n and \t escaped).
        static void Parse(string line)
        {
            string[] parts = line.Split('\t');
            if (parts.Length != 3)
                return;
            string key = Unescape(parts[1]);
            if (parts[0] == "int" && int.TryParse(parts[2], NumberStyles.Integer, CultureInfo.InvariantCulture, out int i))
                s_Values[key] = i;
            else if (parts[0] == "float" && float.TryParse(parts[2], NumberStyles.Float, CultureInfo.InvariantCulture, out float f))
                s_Values[key] = f;
            else if (parts[0] == "string")
                s_Values[key] = Unescape(parts[2]);
        }

        static string Escape(string s)
        {
            return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
        }

        static string Unescape(string s)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '\\' && i + 1 < s.Length)
                {
                    char c = s[++i];
                    sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
                }
                else
                {
                    sb.Append(s[i]);
                }
            }
            return sb.ToString();
        }

        static void Put(string key, object value)
        {
            Values[key] = value;
            s_Dirty = true;
        }

        public static void SetInt(string key, int value) { Put(key, value); }
        public static void SetFloat(string key, float value) { Put(key, value); }
        public static void SetString(string key, string value) { Put(key, value); }

        public static int GetInt(string key) { return GetInt(key, 0); }
        public static float GetFloat(string key) { return GetFloat(key, 0f); }
        public static string GetString(string key) { return GetString(key, ""); }

        public static int GetInt(string key, int defaultValue)
        {
            return Values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
        }

        public static float GetFloat(string key, float defaultValue)
        {
            return Values.TryGetValue(key, out object v) && v is float f ? f : defaultValue;
        }

        public static string GetString(string key, string defaultValue)
        {
            return Values.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
        }

        public static bool HasKey(string key)
        {
            return Values.ContainsKey(key);
        }

        public static void DeleteKey(string key)
        {
            if (Values.Remove(key))
                s_Dirty = true;
        }

        public static void DeleteAll()
        {
            Values.Clear();
            s_Dirty = true;
        }

        /// <summary>Writes the keys to the file (Unity does so on Save and when the game quits).</summary>
        public static void Save()
        {
            if (!s_Dirty || s_LoadedFrom == null)
                return;
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, object> pair in s_Values)
            {
                string type = pair.Value is int ? "int" : pair.Value is float ? "float" : "string";
                string value = pair.Value is float f ? f.ToString("R", CultureInfo.InvariantCulture)
                    : pair.Value is int i ? i.ToString(CultureInfo.InvariantCulture) : Escape((string)pair.Value);
                sb.Append(type).Append('\t').Append(Escape(pair.Key)).Append('\t').Append(value).Append('\n');
            }
            string dir = Path.GetDirectoryName(s_LoadedFrom);
            if (!string.IsNullOrEmpty(dir))
                Directory.CreateDirectory(dir);
            File.WriteAllText(s_LoadedFrom, sb.ToString(), Encoding.UTF8);
            s_Dirty = false;
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void Log(object message, Object context) { Console.WriteLine(message); }
        public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
        public static void LogWarning(object message, Object context) { LogWarning(message); }
        public static void LogError(object message) { Console.WriteLine("Error: " + message); }
        public static void LogError(object message, Object context) { LogError(message); }
        public static void LogException(Exception exception) { Console.WriteLine("Exception: " + exception); }
        /// <summary>
        /// Unity draws these lines in the Scene view; here all four overloads draw nothing.
        /// </summary>
        public static void DrawLine(Vector3 start, Vector3 end) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
        public static void DrawRay(Vector3 start, Vector3 dir) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
    }

    public static class Application
    {
        public static bool isPlaying { get { return true; } }
        public static int targetFrameRate { get; set; } = -1;

        /// <summary>Prints the address; the stand-in opens nothing.</summary>
        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL: " + url);
        }

        /// <summary>Ends the frame loop: PlayerLoop.Run stops, after OnApplicationQuit.</summary>
        public static void Quit()
        {
            if (PlayerLoop.Quit)
                return;
            PlayerLoop.SendQuit();
            PlayerLoop.Quit = true;
            PlayerPrefs.Save();
        }

        public static void LoadLevel(string name)
        {
            SceneManagement.SceneManager.LoadScene(name);
        }

        public static void LoadLevel(int index)
        {
            SceneManagement.SceneManager.LoadScene(index);
        }

        internal static void Reset()
        {
            targetFrameRate = -1;
        }
    }

    public enum CursorLockMode { None = 0, Locked = 1, Confined = 2 }

    public static class Cursor
    {
        public static bool visible { get; set; } = true;
        public static CursorLockMode lockState { get; set; }

        internal static void Reset()
        {
            visible = true;
            lockState = CursorLockMode.None;
        }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1280 by 720 and settable here, unlike Unity, where width and height are
        /// read-only and report the real window size.
        /// </summary>
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
    }

}
