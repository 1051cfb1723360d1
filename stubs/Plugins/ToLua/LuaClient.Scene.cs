// Stand-in for ToLua's LuaClient, its scene part: the entry script's OnLevelWasLoaded(buildIndex) after a scene loads
// (subscribed to SceneManager.sceneLoaded by Init, or by a subclass that starts the state itself; Destroy unsubscribes).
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
