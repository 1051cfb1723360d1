/*
 * Loads and unloads scenes held in asset bundles and reports scene events through MsgDispatcher.
 * Awake forwards Unity's scene events as delayed messages. LoadScene returns early for a scene
 * that is already loaded; otherwise DOLoadScene loads the bundle and then the scene, while Update
 * posts progress about every 0.1 s and is enabled only during the load. DOUnloadScene unloads a
 * scene and may pick a new active scene.
 */
using System.Collections;

using UnityEngine;
using UnityEngine.SceneManagement;

using AssetBundleSystem;
using Common;

namespace SceneSystem
{
    public class UnitySceneLoader : SharedSingletonBehaviour<UnitySceneLoader>
    {
        float m_TimePass;
        AsyncOperation m_LoadSceneAsyncOperation;
        string m_LoadingScenename;

        protected override void Awake()
        {
            base.Awake();
            SceneManager.activeSceneChanged += OnActiveSceneChanged;
            SceneManager.sceneLoaded += OnSceneLoaded;
            SceneManager.sceneUnloaded += OnSceneUnLoaded;
        }

        private void OnSceneLoaded(Scene scene, LoadSceneMode mode)
        {
            MessageSystem.MsgDispatcher.SendMessageDelay(MessageSystem.GlobalEventType.SCENE_EVT_SCENE_LOADED, scene.name, (int)mode);
        }
        private void OnSceneUnLoaded(Scene scene)
        {
            MessageSystem.MsgDispatcher.SendMessageDelay(MessageSystem.GlobalEventType.SCENE_EVT_SCENE_UNLOADED, scene.name);
        }
        private void OnActiveSceneChanged(Scene currentScene, Scene nextScene)
        {
            string current = ""; string next = "";
            current = currentScene.name;
            next = nextScene.name;
            MessageSystem.MsgDispatcher.SendMessageDelay(MessageSystem.GlobalEventType.SCENE_EVT_ACTIVE_SCENE_CHANGED, current, next);
        }

        public void LoadScene(string assetBundleName, string scenename, bool markActive = true, LoadSceneMode loadSceneMode = LoadSceneMode.Additive, string customID = "e")
        {
            Scene scene = SceneManager.GetSceneByName(scenename);
            if (scene.IsValid() && scene.isLoaded)
            {
                // An already loaded scene gets the same enter and loaded messages as a real load,
                // but markActive has no effect on this path.
                MessageSystem.MsgDispatcher.SendMessageDelay(MessageSystem.GlobalEventType.SCENE_EVT_AFTER_SCENE_ENTER, scenename, (int)loadSceneMode, customID);
                OnSceneLoaded(scene, loadSceneMode);
                return;
            }
            StartCoroutine(DOLoadScene(assetBundleName, scenename, markActive, loadSceneMode, customID));
        }

        public void UnLoadScene(string scenename)
        {
            StartCoroutine(DOUnloadScene(scenename));
        }

        /// <summary>
        /// Turns itself off once no load is in progress, so progress reporting costs nothing
        /// between loads.
        /// </summary>
        void Update()
        {
            if (m_LoadSceneAsyncOperation == null)
            {
                enabled = false;
                return;
            }
            m_TimePass += Time.deltaTime;
            // Throttles progress messages; at 60 fps one goes out about every seventh frame.
            if (m_TimePass > 0.1f)
            {
                m_TimePass = 0f;
                MessageSystem.MsgDispatcher.SendMessage(MessageSystem.GlobalEventType.SCENE_EVT_LOADSCENE_PROCESS, m_LoadingScenename, m_LoadSceneAsyncOperation.progress);
            }
        }

        public IEnumerator DOLoadScene(string assetBundleName, string scenename, bool markActive, LoadSceneMode loadSceneMode, string customID = null)
        {
            bool loadState = false;
            AssetBundleLoadRequestBase assetBundleRequest = AssetBundleCacheManager.LoadAssetBundleAsync(assetBundleName, AssetBundle_Priority_Defines.Priority_Middle, false, out loadState);
            // When the bundle request cannot be created, the coroutine ends with only an error log
            // and no scene messages.
            if (assetBundleRequest == null)
            {
                Debug.LogError("Failed AssetBundleLoadAssetOperation from the AssetBundle " + assetBundleName + ".");
                yield break;
            }
            yield return assetBundleRequest;

            m_LoadSceneAsyncOperation = SceneManager.LoadSceneAsync(scenename, loadSceneMode);
            m_LoadingScenename = scenename;
            
            // Enabling the component starts the progress reports in Update.
            enabled = true;

            yield return m_LoadSceneAsyncOperation;

            Scene scene = SceneManager.GetSceneByName(scenename);
            if (markActive)
            {
                SceneManager.SetActiveScene(scene);
            }
            // The bundle is marked and released only after the scene load has completed.
            assetBundleRequest.MainAssetBundle.MarkUnloadFalse();
            assetBundleRequest.AutoRelease();
            // Clearing the operation lets Update disable itself on its next frame.
            m_LoadSceneAsyncOperation = null;
            MessageSystem.MsgDispatcher.SendMessageDelay(MessageSystem.GlobalEventType.SCENE_EVT_AFTER_SCENE_ENTER, scenename, (int)loadSceneMode, customID);
        }

        /// <summary>
        /// UnLoadScene relies on the defaults: when one scene remains it becomes active; otherwise
        /// a scene becomes active only if its name equals activename.
        /// </summary>
        IEnumerator DOUnloadScene(string scenename, bool reactive = true, string activename = null)
        {
            for (int i = 0; i < SceneManager.sceneCount; i++)
            {
                if (SceneManager.GetSceneAt(i).name == scenename)
                {
                    yield return SceneManager.UnloadSceneAsync(scenename);
                    // The loop ends after the first match, since sceneCount changes once the
                    // unload is done.
                    break;
                }
            }
            if (reactive)
            {
                if (string.IsNullOrEmpty(activename) && SceneManager.sceneCount == 1)
                {
                    SceneManager.SetActiveScene(SceneManager.GetSceneAt(0));
                }
                else
                {
                    for (int i = 0; i < SceneManager.sceneCount; i++)
                    {
                        Scene scene = SceneManager.GetSceneAt(i);
                        if (scene.name == activename)
                        {
                            SceneManager.SetActiveScene(scene);
                            break;
                        }
                    }
                }
            }
            // The message is sent even when no loaded scene had the given name.
            MessageSystem.MsgDispatcher.SendMessageDelay(MessageSystem.GlobalEventType.SCENE_EVT_AFTER_SCENE_UNLOAD, scenename);
        }
    }
}
