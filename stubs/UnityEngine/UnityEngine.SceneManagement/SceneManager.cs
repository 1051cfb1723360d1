// Stand-in for UnityEngine.SceneManagement (SceneManager, Scene, LoadSceneMode). Scenes are engine
// data that the source doesn't hold, so the host (the Launcher) fills EngineLoop.scenes: for each
// scene name, the code that creates the scene's objects; a scene of a loaded asset bundle is its
// entry "NAME.unity" (AssetBundle.Prefab.cs). A load runs on a later frame, as Unity's does: a
// single-mode load destroys the objects of the scenes before it (except DontDestroyOnLoad ones),
// builds the new scene's objects, restarts Time.timeSinceLevelLoad, makes it the active scene and raises
// the events.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// A Scene is only a handle resolved through SceneManager.Find; handles start at 1
    /// (++s_NextHandle), so the default Scene and any copy whose record has left s_Scenes are
    /// invalid. LoadSceneAsync and UnloadSceneAsync wrap Load or Unload in a SceneOperation, whose
    /// Step runs that work; a load's work is held back while allowSceneActivation is false. Load
    /// works out a new scene's roots by comparing EngineLoop.RootGameObjects before and after build
    /// runs. Adopt, called before each change, gives the active scene any root made since, and
    /// Unload destroys only the roots its record holds.
    /// </summary>
    public enum LoadSceneMode
    {
        Single = 0,
        Additive = 1
    }

    public partial struct Scene
    {
        internal int m_Handle;
        internal string m_Name;

        // An unloaded scene keeps its name (sceneUnloaded's handlers read it).
        public string name
        {
            get { return m_Name; }
        }

        /// <summary>
        /// isLoaded makes the same test as IsValid here, because a scene has no record until its
        /// build has run; in Unity, a scene that is still loading is already valid but not yet
        /// loaded.
        /// </summary>
        public bool isLoaded
        {
            get { return SceneManager.Find(m_Handle) != null; }
        }

        public bool IsValid()
        {
            return SceneManager.Find(m_Handle) != null;
        }

        public override bool Equals(object other)
        {
            return other is Scene && ((Scene)other).m_Handle == m_Handle;
        }

        public override int GetHashCode()
        {
            return m_Handle;
        }
    }

    public static partial class SceneManager
    {
        internal sealed class SceneRecord
        {
            public int handle;
            public string name;
            public readonly List<GameObject> roots = new List<GameObject>();
        }

        static readonly List<SceneRecord> s_Scenes = new List<SceneRecord>();
        static SceneRecord s_Active;
        static int s_NextHandle;

        public static event Action<Scene, LoadSceneMode> sceneLoaded;
        public static event Action<Scene> sceneUnloaded;
        public static event Action<Scene, Scene> activeSceneChanged;

        public static int sceneCount
        {
            get { return s_Scenes.Count; }
        }

        public static Scene GetActiveScene()
        {
            return ToScene(s_Active);
        }

        public static Scene GetSceneAt(int index)
        {
            if (index < 0 || index >= s_Scenes.Count)
                throw new ArgumentException("Invalid scene index " + index);
            return ToScene(s_Scenes[index]);
        }

        public static Scene GetSceneByName(string name)
        {
            return ToScene(s_Scenes.Find(s => s.name == name));
        }

        public static bool SetActiveScene(Scene scene)
        {
            var record = Find(scene.m_Handle);
            if (record == null)
                throw new ArgumentException("SceneManager.SetActiveScene failed; invalid scene");
            Adopt();
            if (record != s_Active)
            {
                var before = ToScene(s_Active);
                s_Active = record;
                if (activeSceneChanged != null)
                    activeSceneChanged(before, ToScene(record));
            }
            return true;
        }

        public static void LoadScene(string sceneName)
        {
            LoadScene(sceneName, LoadSceneMode.Single);
        }

        public static void LoadScene(string sceneName, LoadSceneMode mode)
        {
            LoadSceneAsync(sceneName, mode);
        }

        // null, with Unity's error, for a scene that is neither in the build nor in a loaded bundle.
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            Action build = null;
            if (sceneName != null && !EngineLoop.scenes.TryGetValue(sceneName, out build))
                build = AssetBundle.SceneBuilder(sceneName);
            if (build == null)
            {
                Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings or the AssetBundle has not been loaded.");
                return null;
            }
            return new SceneOperation(() => Load(sceneName, build, mode), true);
        }

        // null, with Unity's error, when the scene is not loaded or is the only one.
        public static AsyncOperation UnloadSceneAsync(string sceneName)
        {
            var record = s_Scenes.Find(s => s.name == sceneName);
            if (record == null || s_Scenes.Count == 1)
            {
                Debug.LogError("Scene to unload is invalid or is the last loaded scene: " + sceneName);
                return null;
            }
            return new SceneOperation(() => Unload(record), false);
        }

        internal static SceneRecord Find(int handle)
        {
            return handle == 0 ? null : s_Scenes.Find(s => s.handle == handle);
        }

        static Scene ToScene(SceneRecord record)
        {
            return record != null ? new Scene { m_Handle = record.handle, m_Name = record.name } : new Scene();
        }

        static void Load(string sceneName, Action build, LoadSceneMode mode)
        {
            Adopt();
            var before = ToScene(s_Active);
            if (mode == LoadSceneMode.Single)
            {
                EngineLoop.DestroySceneObjects();
                var old = s_Scenes.ToArray();
                s_Scenes.Clear();
                s_Active = null;
                foreach (var record in old)
                {
                    if (sceneUnloaded != null)
                        sceneUnloaded(ToScene(record));
                }
            }
            var loaded = new SceneRecord { handle = ++s_NextHandle, name = sceneName };
            var existing = new HashSet<GameObject>(EngineLoop.RootGameObjects());
            build();
            foreach (var root in EngineLoop.RootGameObjects())
            {
                if (!existing.Contains(root))
                    loaded.roots.Add(root);
            }
            s_Scenes.Add(loaded);
            if (mode == LoadSceneMode.Single)
                Time.LevelLoaded();
            if (s_Active == null)
            {
                s_Active = loaded;
                if (activeSceneChanged != null)
                    activeSceneChanged(before, ToScene(loaded));
            }
            if (sceneLoaded != null)
                sceneLoaded(ToScene(loaded), mode);
        }

        static void Unload(SceneRecord record)
        {
            if (!s_Scenes.Contains(record))
                return;
            Adopt();
            foreach (var root in record.roots)
            {
                if (root != null && !EngineLoop.dontDestroyOnLoad.Contains(root))
                    Object.DestroyImmediate(root);
            }
            s_Scenes.Remove(record);
            if (record == s_Active)
            {
                s_Active = s_Scenes.Count > 0 ? s_Scenes[0] : null;
                if (activeSceneChanged != null)
                    activeSceneChanged(ToScene(record), ToScene(s_Active));
            }
            if (sceneUnloaded != null)
                sceneUnloaded(ToScene(record));
        }

        // Root objects made since the last scene change belong to the active scene, as in Unity.
        static void Adopt()
        {
            if (s_Active == null)
                return;
            var owned = new HashSet<GameObject>();
            foreach (var record in s_Scenes)
            {
                record.roots.RemoveAll(r => r == null || r.transform.parent != null);
                owned.UnionWith(record.roots);
            }
            foreach (var root in EngineLoop.RootGameObjects())
            {
                if (!owned.Contains(root) && !EngineLoop.dontDestroyOnLoad.Contains(root))
                    s_Active.roots.Add(root);
            }
        }

        sealed class SceneOperation : AsyncOperation
        {
            readonly Action m_Work;
            readonly bool m_WaitsForActivation;
            bool m_Ready;

            public SceneOperation(Action work, bool waitsForActivation)
            {
                m_Work = work;
                m_WaitsForActivation = waitsForActivation;
                Begin();
            }

            // Loaded to 0.9 on the first frame; the scene comes in once activation is allowed.
            internal override bool Step()
            {
                m_Ready = true;
                if (m_WaitsForActivation && !allowSceneActivation)
                    return false;
                m_Work();
                return true;
            }

            public override float progress
            {
                get { return isDone ? 1f : m_Ready ? 0.9f : 0f; }
            }
        }
    }
}
