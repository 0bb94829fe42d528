/*
 * Stand-in for Unity's UnityEngine.SceneManagement. A load takes effect at the end of the frame:
 * every object not kept by DontDestroyOnLoad is destroyed, the scene becomes active and
 * sceneLoaded is raised, so that the host lays the scene out. Index loads use the build list
 * that the host sets.
 */
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
    }

    public enum LoadSceneMode { Single }

    public static class SceneManager
    {
        static string pending;
        static AsyncOperation pendingOperation;
        static Scene active;

        /// <summary>The scene names in build order, for loads by index (stand-in only; set by the host).</summary>
        public static List<string> buildList = new List<string>();
        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene() { return active; }

        public static void LoadScene(string sceneName) { LoadSceneAsync(sceneName); }

        public static void LoadScene(int sceneBuildIndex) { LoadScene(buildList[sceneBuildIndex]); }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            pending = sceneName;
            pendingOperation = new AsyncOperation();
            return pendingOperation;
        }

        internal static void EndOfFrame()
        {
            if (pending == null) return;
            string sceneName = pending;
            AsyncOperation operation = pendingOperation;
            pending = null;
            Engine.UnloadScene();
            active = new Scene { name = sceneName, buildIndex = buildList.IndexOf(sceneName) };
            Engine.Print("Scene loaded: " + sceneName);
            sceneLoaded?.Invoke(active, LoadSceneMode.Single);
            operation.isDone = true;
        }

        internal static void Reset()
        {
            pending = null;
            active = new Scene { name = "", buildIndex = -1 };
            sceneLoaded = null;
            buildList = new List<string>();
        }
    }
}
