// Engine stand-in (plain stand-in for Unity): the player loop the host drives, and the engine's object registry and messages.
//
// Host API:
//   EngineHost.Reset()                       destroys every object (all scenes, DontDestroyOnLoad ones), coroutines, invokes,
//                                            loaded bundles; resets lightmaps, render settings, trigger contacts; clears
//                                            PlayerPrefs, Input, Time, Application's records (quitCalled, openedURLs,
//                                            capturedScreenshots) and AndroidJavaObject.Calls; keeps Application's paths and
//                                            platform, Screen, and AndroidJavaClass.StaticAnswers. Starts an empty scene "Main".
//   EngineHost.Step(deltaTime = 1/30)        one frame: time advances; pending scene loads; pending Starts; the due fixed
//                                            steps, each: FixedUpdate (Time.deltaTime is Time.fixedDeltaTime inside), the trigger
//                                            pass (OnTriggerEnter/Stay/Exit), WaitForFixedUpdate coroutines; Update; due Invokes;
//                                            coroutines resumed; animations advanced; LateUpdate; cameras' OnRenderImage; OnGUI
//                                            (Event.current set); WaitForEndOfFrame coroutines; due destroys; Input's Down/Up
//                                            states cleared.
//   EngineHost.RunUntil(done, maxFrames = 3000, deltaTime = 1/30)  steps until done() is true (checked before each frame);
//                                            returns false if maxFrames went by first.
//   EngineHost.ApplicationFocus(bool)        sends OnApplicationFocus
//                                            to every live script.
//   EngineHost.AddBackgroundTask(task)       background work (an HTTP request) that Step gives real time to (up to about one
//                                            frame's length per frame while it runs), so stepped frames do not outrun it.
// Exceptions thrown by scripts' messages and coroutines are logged through Debug.LogException and do not stop the loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>A loaded scene: the roots that belong to it point at it.</summary>
    internal class SceneData
    {
        public string name;
        public int buildIndex;
        public int handle;
    }

    public static class EngineHost
    {
        internal static readonly List<GameObject> allGameObjects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<MonoBehaviour> pendingStarts = new List<MonoBehaviour>();
        static readonly List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
        static readonly List<Task> backgroundTasks = new List<Task>();
        internal static readonly List<Action> frameStartActions = new List<Action>();

        public static void Reset()
        {
            foreach (GameObject go in allGameObjects.ToArray())
                if (!go.destroyed && go.transform.parent == null) DestroyGameObject(go);
            foreach (GameObject go in allGameObjects.ToArray()) go.destroyed = true;
            allGameObjects.Clear();
            behaviours.Clear();
            pendingStarts.Clear();
            destroyQueue.Clear();
            backgroundTasks.Clear();
            frameStartActions.Clear();
            CoroutineRunner.Clear();
            Invoker.Clear();
            AssetBundle.UnloadAllAssetBundles(true);
            SceneManager.ResetScenes();
            PlayerPrefs.DeleteAll();
            Input.ResetState();
            Time.ResetState();
            Event.current = null;
            Application.ResetRecords();
            Debug.drawnLines.Clear();
            Resources.unloadedAssets.Clear();
            Physics.ResetState();
            RenderSettings.ResetState();
            AndroidJavaObject.Calls.Clear();
        }

        public static void Step(float deltaTime = 1f / 30f)
        {
            Time.BeginFrame(deltaTime);
            WaitForBackground(deltaTime);
            foreach (Action a in frameStartActions.ToArray())
            {
                frameStartActions.Remove(a);
                Guard(a);
            }
            RunStarts();

            while (Time.NextFixedStep())
            {
                ForEachLive("FixedUpdate");
                Physics.SimulateTriggers();
                CoroutineRunner.ResumeFixed();
            }
            Time.EndFixedSteps();

            RunStarts();
            ForEachLive("Update");
            Invoker.Run();
            CoroutineRunner.ResumeFrame();
            AdvanceAnimations();
            ForEachLive("LateUpdate");
            RenderCameras();
            Event.current = Input.MakeGuiEvent();
            ForEachLive("OnGUI");
            CoroutineRunner.ResumeEndOfFrame();
            RunDestroyQueue();
            Input.EndFrame();
        }

        static void AdvanceAnimations()
        {
            foreach (GameObject go in SceneObjects())
                foreach (Component c in go.components.ToArray())
                {
                    Animation a = c as Animation;
                    if (a != null && a.liveEnabled) a.Advance(Time.deltaTime);
                }
        }

        /// <summary>The camera pass: scripts on each enabled camera's object get OnRenderImage(source, destination), the
        /// source a render texture of the camera's pixel size and the destination its target texture (null: the screen).</summary>
        static void RenderCameras()
        {
            foreach (Camera cam in Camera.allCameras)
            {
                RenderTexture source = null;
                foreach (Component c in cam.gameObject.components.ToArray())
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb == null || !mb.liveEnabled || mb.destroyed) continue;
                    MethodInfo m = Messages.Find(mb.GetType(), "OnRenderImage", 2);
                    if (m == null) continue;
                    if (source == null) source = new RenderTexture(cam.pixelWidth, cam.pixelHeight, 24);
                    Invoke(mb, m, new object[] { source, cam.targetTexture });
                }
            }
        }

        /// <summary>Tells every live script the application gained (true) or lost (false) the focus: OnApplicationFocus.</summary>
        public static void ApplicationFocus(bool focus) { Broadcast("OnApplicationFocus", focus); }

        public static bool RunUntil(Func<bool> done, int maxFrames = 3000, float deltaTime = 1f / 30f)
        {
            for (int i = 0; i < maxFrames; i++)
            {
                if (done()) return true;
                Step(deltaTime);
            }
            return done();
        }

        public static void AddBackgroundTask(Task task)
        {
            lock (backgroundTasks) backgroundTasks.Add(task);
        }

        static void WaitForBackground(float deltaTime)
        {
            Task[] tasks;
            lock (backgroundTasks)
            {
                backgroundTasks.RemoveAll(t => t.IsCompleted);
                tasks = backgroundTasks.ToArray();
            }
            if (tasks.Length == 0) return;
            try { Task.WaitAll(tasks, (int)Math.Max(1, deltaTime * 1000)); }
            catch (AggregateException) { }
        }

        static void Guard(Action a)
        {
            try { a(); }
            catch (Exception e) { Debug.LogException(e); }
        }

        // ---- registry ----

        internal static IEnumerable<GameObject> SceneObjects()
        {
            foreach (GameObject go in allGameObjects.ToArray())
                if (go.live) yield return go;
        }

        /// <summary>Puts a detached hierarchy (new object or copy) into the active scene and wakes it.</summary>
        internal static void AttachToScene(GameObject root)
        {
            if (root.transform.parent == null && root.sceneField == null) root.sceneField = SceneManager.activeScene;
            RefreshActive(root);
        }

        // ---- lifecycle ----

        /// <summary>Sends Awake/OnEnable or OnDisable to a hierarchy whose activeInHierarchy may have changed.</summary>
        internal static void RefreshActive(GameObject go)
        {
            if (go.destroyed) return;
            bool now = go.live && go.activeInHierarchy;
            if (now != go.liveActive)
            {
                go.liveActive = now;
                foreach (Component c in go.components.ToArray())
                {
                    if (c.destroyed) continue;
                    if (now) Activate(c);
                    else
                    {
                        Behaviour b = c as Behaviour;
                        if (b != null) RefreshBehaviour(b);
                        if (c is MonoBehaviour) CoroutineRunner.StopAll((MonoBehaviour)c);
                    }
                    if (go.liveActive != now) return;
                }
            }
            foreach (Transform child in go.transform.children.ToArray()) RefreshActive(child.gameObject);
        }

        /// <summary>Awake (once) and OnEnable for a component of an active object.</summary>
        internal static void Activate(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null && !mb.awoken)
            {
                mb.awoken = true;
                Call(mb, "Awake");
            }
            Behaviour b = c as Behaviour;
            if (b != null) RefreshBehaviour(b);
        }

        internal static void RefreshBehaviour(Behaviour b)
        {
            MonoBehaviour mb = b as MonoBehaviour;
            bool want = !b.destroyed && b.enabledField && b.gameObject.liveActive && (mb == null || mb.awoken);
            if (want == b.liveEnabled) return;
            b.liveEnabled = want;
            if (want && b is Animation) ((Animation)b).AutoPlay();
            if (mb == null) return;
            if (want)
            {
                if (!mb.started && !mb.startQueued)
                {
                    mb.startQueued = true;
                    pendingStarts.Add(mb);
                }
                Call(mb, "OnEnable");
            }
            else Call(mb, "OnDisable");
        }

        static void RunStarts()
        {
            for (int guard = 0; guard < 100 && pendingStarts.Count > 0; guard++)
            {
                MonoBehaviour[] batch = pendingStarts.ToArray();
                pendingStarts.Clear();
                foreach (MonoBehaviour mb in batch)
                {
                    if (mb.destroyed) continue;
                    if (!mb.liveEnabled) { mb.startQueued = false; continue; }
                    mb.started = true;
                    Call(mb, "Start");
                }
            }
        }

        static void ForEachLive(string message)
        {
            foreach (MonoBehaviour mb in behaviours.ToArray())
            {
                if (!mb.started || !mb.liveEnabled || mb.destroyed) continue;
                if (!Messages.Has(mb.GetType(), message)) continue;
                Call(mb, message);
            }
        }

        /// <summary>Sends a message to every live script (OnApplicationFocus, OnLevelWasLoaded...).</summary>
        internal static void Broadcast(string message, object arg)
        {
            foreach (MonoBehaviour mb in behaviours.ToArray())
                if (mb.liveEnabled && !mb.destroyed) SendTo(mb, message, arg);
        }

        // ---- destruction ----

        internal static void QueueDestroy(Object obj, float t)
        {
            if (obj.destroyQueued) return;
            obj.destroyQueued = true;
            destroyQueue.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
        }

        static void RunDestroyQueue()
        {
            foreach (KeyValuePair<Object, float> kv in destroyQueue.ToArray())
            {
                if (kv.Value > Time.time) continue;
                destroyQueue.Remove(kv);
                if (!kv.Key.destroyed) Guard(kv.Key.DestroyNow);
            }
        }

        internal static void DestroyGameObject(GameObject go)
        {
            List<GameObject> tree = new List<GameObject>();
            Collect(go, tree);
            foreach (GameObject g in tree)
            {
                g.liveActive = false;
                foreach (Component c in g.components.ToArray())
                {
                    Behaviour b = c as Behaviour;
                    if (b != null) RefreshBehaviourDestroying(b);
                }
            }
            foreach (GameObject g in tree)
                foreach (Component c in g.components.ToArray())
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb != null && mb.awoken && !mb.destroyed) Call(mb, "OnDestroy");
                }
            Transform p = go.transform.parent;
            if (p != null) p.children.Remove(go.transform);
            foreach (GameObject g in tree)
            {
                foreach (Component c in g.components) Forget(c);
                g.destroyed = true;
                allGameObjects.Remove(g);
            }
        }

        static void RefreshBehaviourDestroying(Behaviour b)
        {
            if (!b.liveEnabled) return;
            b.liveEnabled = false;
            if (b is MonoBehaviour) Call((MonoBehaviour)b, "OnDisable");
        }

        static void Collect(GameObject go, List<GameObject> tree)
        {
            tree.Add(go);
            foreach (Transform c in go.transform.children) Collect(c.gameObject, tree);
        }

        internal static void DestroyComponent(Component c)
        {
            Behaviour b = c as Behaviour;
            if (b != null) RefreshBehaviourDestroying(b);
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null && mb.awoken) Call(mb, "OnDestroy");
            c.gameObject.components.Remove(c);
            Forget(c);
        }

        static void Forget(Component c)
        {
            c.destroyed = true;
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb == null) return;
            behaviours.Remove(mb);
            CoroutineRunner.StopAll(mb);
            Invoker.Cancel(mb, null);
        }

        // ---- messages ----

        /// <summary>Calls a parameterless message if the script has it; exceptions are logged. IEnumerator results run as coroutines.</summary>
        internal static void Call(MonoBehaviour mb, string name)
        {
            MethodInfo m = Messages.Find(mb.GetType(), name, 0);
            if (m != null) Invoke(mb, m, new object[0]);
        }

        internal static bool SendTo(MonoBehaviour mb, string name, object value)
        {
            MethodInfo m = null;
            if (value != null)
            {
                m = Messages.Find(mb.GetType(), name, 1);
                if (m != null && !m.GetParameters()[0].ParameterType.IsInstanceOfType(value)) m = null;
            }
            if (m == null) m = Messages.Find(mb.GetType(), name, 0);
            if (m == null && value == null)
            {
                m = Messages.Find(mb.GetType(), name, 1);
                if (m != null && m.GetParameters()[0].ParameterType.IsValueType) m = null;
            }
            if (m == null) return false;
            Invoke(mb, m, m.GetParameters().Length == 0 ? new object[0] : new object[] { value });
            return true;
        }

        static void Invoke(MonoBehaviour mb, MethodInfo m, object[] args)
        {
            object result;
            try { result = m.Invoke(mb, args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); return; }
            IEnumerator routine = result as IEnumerator;
            if (routine != null && !mb.destroyed) CoroutineRunner.Start(mb, routine, null);
        }
    }

    /// <summary>Methods found by name on a script's class and its bases (any visibility; the most derived wins).</summary>
    internal static class Messages
    {
        static readonly System.Collections.Concurrent.ConcurrentDictionary<(Type, string, int), MethodInfo> cache =
            new System.Collections.Concurrent.ConcurrentDictionary<(Type, string, int), MethodInfo>();

        /// <summary>paramCount -1: any parameter count.</summary>
        public static MethodInfo Find(Type type, string name, int paramCount)
        {
            MethodInfo found;
            if (cache.TryGetValue((type, name, paramCount), out found)) return found;
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name != name || m.IsGenericMethodDefinition) continue;
                    if (paramCount >= 0 && m.GetParameters().Length != paramCount) continue;
                    found = m;
                    break;
                }
            }
            cache[(type, name, paramCount)] = found;
            return found;
        }

        public static bool Has(Type type, string name) { return Find(type, name, 0) != null; }
    }
}
