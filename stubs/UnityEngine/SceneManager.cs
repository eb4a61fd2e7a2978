// Engine stand-in: SceneManager. LoadScene (by name or build index) loads at the end of the
// frame: every object not kept by DontDestroyOnLoad is destroyed, the scene becomes active and
// sceneLoaded is raised; the start creates the scene's objects in its handler, as Unity would load
// them from the scene file. The build order (Unity's build settings) is set by the host.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single = 0, Additive = 1 }

    public struct Scene
    {
        internal string m_Name;
        internal int m_BuildIndex;
        internal bool m_Loaded;

        public string name { get { return m_Name; } }
        public int buildIndex { get { return m_BuildIndex; } }

    }

    public static class SceneManager
    {
        static Scene s_Active;
        static Scene? s_Pending;

        /// <summary>Host side: the scenes in build order, as Unity's build settings list them.</summary>
        public static readonly List<string> BuildSettings = new List<string>();

        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene()
        {
            return s_Active;
        }

        public static void LoadScene(string sceneName)
        {
            s_Pending = new Scene { m_Name = sceneName, m_BuildIndex = BuildSettings.IndexOf(sceneName), m_Loaded = true };
            if (!PlayerLoop.InFrame)
                FinishLoad();
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            if (sceneBuildIndex < 0 || sceneBuildIndex >= BuildSettings.Count)
            {
                Debug.LogError("Cannot load scene: Invalid scene index " + sceneBuildIndex);
                return;
            }
            LoadScene(BuildSettings[sceneBuildIndex]);
        }

        internal static void FinishLoad()
        {
            if (s_Pending == null)
                return;
            Scene scene = s_Pending.Value;
            s_Pending = null;
            PlayerLoop.UnloadScene();
            s_Active = scene;
            Time.LevelLoadTime = Time.time;
            // The scene's objects are created with their references set, as from the scene file,
            // and wake together once they all exist.
            bool inFrame = PlayerLoop.InFrame;
            PlayerLoop.InFrame = false;
            try
            {
                sceneLoaded?.Invoke(scene, LoadSceneMode.Single);
            }
            finally
            {
                PlayerLoop.InFrame = inFrame;
            }
        }

        internal static void Reset()
        {
            s_Active = default(Scene);
            s_Pending = null;
            sceneLoaded = null;
            BuildSettings.Clear();
        }
    }
}
