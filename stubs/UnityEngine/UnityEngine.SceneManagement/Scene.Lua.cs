// Stand-in for UnityEngine.SceneManagement.Scene.buildIndex and the scene of a GameObject (added for ToLua: LuaClient
// hands buildIndex to the entry script's OnLevelWasLoaded, the GameObject wrap reads GameObject.scene). buildIndex is the
// scene's place in the build settings, here the order in which the host registered EngineLoop.scenes; -1 when not loaded.
namespace UnityEngine.SceneManagement
{
    public partial struct Scene
    {
        public int buildIndex
        {
            get
            {
                var record = SceneManager.Find(m_Handle);
                if (record == null)
                    return -1;
                int index = 0;
                foreach (string name in EngineLoop.scenes.Keys)
                {
                    if (name == record.name)
                        return index;
                    index++;
                }
                return -1;
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static partial class SceneManager
    {
        /// <summary>The loaded scene that holds go's root (GameObject.scene); an invalid scene for a DontDestroyOnLoad object.</summary>
        internal static Scene SceneOf(GameObject go)
        {
            Adopt();
            GameObject root = go.transform.root.gameObject;
            return ToScene(s_Scenes.Find(s => s.roots.Contains(root)));
        }
    }
}
