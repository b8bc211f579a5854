// Engine stand-in (plain stand-in for Unity): scenes. Loading a scene by name makes an EMPTY scene of that name (engine
// scenes are not written); the load happens at the start of the next frame (LoadSceneAsync: its operation is done then,
// if allowSceneActivation). Single unloads every scene (destroying its objects) but DontDestroyOnLoad's; scripts then get
// OnLevelWasLoaded(buildIndex). A name's buildIndex is the order in which names were first loaded ("Main", the scene
// EngineHost.Reset starts, is 0).
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        readonly SceneData data;

        internal Scene(SceneData data) { this.data = data; }

        public string name { get { return data != null ? data.name : null; } }
        public int buildIndex { get { return data != null ? data.buildIndex : -1; } }
        public int handle { get { return data != null ? data.handle : 0; } }
    }

    public static class SceneManager
    {
        internal static SceneData activeScene;
        internal static SceneData dontDestroyScene;
        static readonly List<SceneData> scenes = new List<SceneData>();
        static readonly List<string> buildNames = new List<string>();
        static int nextHandle = 1;

        static SceneManager() { ResetScenes(); }

        internal static void ResetScenes()
        {
            scenes.Clear();
            buildNames.Clear();
            dontDestroyScene = new SceneData { name = "DontDestroyOnLoad", buildIndex = -1, handle = nextHandle++ };
            activeScene = NewScene("Main");
        }

        static SceneData NewScene(string name)
        {
            int index = buildNames.IndexOf(name);
            if (index < 0) { buildNames.Add(name); index = buildNames.Count - 1; }
            SceneData s = new SceneData { name = name, buildIndex = index, handle = nextHandle++ };
            scenes.Add(s);
            return s;
        }

        public static Scene GetActiveScene() { return new Scene(activeScene); }

        public static void LoadScene(string sceneName) { LoadScene(sceneName, LoadSceneMode.Single); }

        public static void LoadScene(string sceneName, LoadSceneMode mode)
        {
            EngineHost.frameStartActions.Add(() => DoLoad(sceneName, mode));
        }

        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            AsyncOperation op = new AsyncOperation(false);
            op.progressValue = 0.9f;
            System.Action attempt = null;
            attempt = () =>
            {
                if (!op.allowSceneActivation) { EngineHost.frameStartActions.Add(attempt); return; }
                DoLoad(sceneName, mode);
                op.done = true;
            };
            EngineHost.frameStartActions.Add(attempt);
            return op;
        }

        static void DoLoad(string sceneName, LoadSceneMode mode)
        {
            if (mode == LoadSceneMode.Single)
            {
                foreach (SceneData s in scenes.ToArray()) Unload(s);
            }
            SceneData scene = NewScene(sceneName);
            if (mode == LoadSceneMode.Single) activeScene = scene;
            EngineHost.Broadcast("OnLevelWasLoaded", scene.buildIndex);
        }

        /// <summary>Unloads the scene of that name now (its objects are destroyed); false if no such scene is loaded or it is the last one.</summary>
        public static bool UnloadScene(string sceneName)
        {
            SceneData s = scenes.Find(x => x.name == sceneName);
            if (s == null || scenes.Count == 1) return false;
            Unload(s);
            if (activeScene == s) activeScene = scenes[0];
            return true;
        }

        static void Unload(SceneData s)
        {
            foreach (GameObject go in EngineHost.allGameObjects.ToArray())
                if (!go.destroyed && go.transform.parent == null && go.sceneField == s) EngineHost.DestroyGameObject(go);
            scenes.Remove(s);
        }
    }
}
