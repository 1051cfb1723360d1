// Stand-in for ToLua's LuaClient, its scene part: the entry script's OnLevelWasLoaded(buildIndex) after a scene loads.
using UnityEngine.SceneManagement;

public partial class LuaClient
{
    protected void OnSceneLoaded(Scene scene, LoadSceneMode mode)
    {
        if (levelLoaded != null && luaState != null && luaState.L != System.IntPtr.Zero)
        {
            levelLoaded.Call(scene.buildIndex);
        }
    }
}
