/*
 * Forwards scene load and unload requests to the shared UnitySceneLoader instance.
 * LoadScenceAndAddtion always loads additively with the ID "e". LoadScence takes the load mode as
 * an int and defaults to the ID "s".
 */
using Common;
using UnityEngine.SceneManagement;

namespace Helpers
{
    public static class MapHelper
    {

        public static void LoadScenceAndAddtion(string assetBundleName, string scenename, bool active)
        {
            SharedSingletonBehaviour<SceneSystem.UnitySceneLoader>.Instance.LoadScene(assetBundleName, scenename, active, LoadSceneMode.Additive, "e");
        }

        public static void LoadScence(string assetBundleName, string scenename, bool markActive = true, int loadSceneMode = 0, string customID = "s")
        {
            // Enum.ToObject does not check the value, so 0 gives Single, 1 gives Additive, and
            // other ints pass through unchecked.
            LoadSceneMode lsm = (LoadSceneMode)System.Enum.ToObject(typeof(LoadSceneMode),loadSceneMode);
            SharedSingletonBehaviour<SceneSystem.UnitySceneLoader>.Instance.LoadScene(assetBundleName, scenename, markActive, lsm, customID);
        }


        public static void UnLoadScene(string sceneName)
        {
            SharedSingletonBehaviour<SceneSystem.UnitySceneLoader>.Instance.UnLoadScene(sceneName);
        }
    }


}
