// Stand-in for UnityEngine.SceneManagement.Scene.buildIndex (added for ToLua's LuaClient, which hands it to the
// entry script's OnLevelWasLoaded): the scene's place in the build settings, here the order in which the host
// registered EngineLoop.scenes; -1 for a scene that is not loaded.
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
