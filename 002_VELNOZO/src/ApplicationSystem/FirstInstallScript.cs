/*
 * Runs the first-install step in three phases. First it compares the stored engine and resource
 * versions with the app's, and from that either runs a full reinstall, runs a partial reinstall,
 * or only clears the writable asset-bundle folder; it then records the new versions. Next it
 * fetches each entry of the comma-separated install_bundles config from streaming assets with
 * UnityWebRequest, unzipping archives into the writable path and copying other files. mUnZipCount
 * counts unzips still running, and OnUnZip lowers it as each one reports back. When the count
 * reaches zero, the progress UI is filled, the install canvas fades out and the app moves to the
 * start-game state.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Common;
using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using UnityEngine.Networking;
using FileSystem;
using UpdateSystem;
using Helpers;
using MessageSystem;

using UnityEngine.UI;

namespace ApplicationSystem
{
    public class FirstInstallScript : MonoBehaviour
    {
        private delegate void UnzipCallbacks(object[] data);

        /// <summary>
        /// Set by MainEntryState just before it switches to the install state, so both are in place
        /// when StartInstall reads them. While this is 0, the partial-reinstall branch is never
        /// taken.
        /// </summary>
        public static int sWritablePathVersion = 0;
        public static int sAppVersion = 0;
        public GameObject installCanvas;
        public CanvasGroup canvasGroup;
        public Text progressTxt;
        public Image progressValue;
        /// <summary>
        /// Number of unzips started but not yet reported back through OnUnZip. WaitUnZipFinish
        /// blocks until it falls back to 0.
        /// </summary>
        int mUnZipCount = 0;

        // Use this for initialization
        void Start()
        {
            StartCoroutine(StartInstall());

            GameLogger.LogInfo("进入首次安装场景成功！");
        }

        IEnumerator StartInstall()
        {
            // With an empty config value, Split returns one empty entry, so the empty-string check
            // further down is what skips the copy loop.
            string resourceListString = AppDataModel.AppConfig_GetString("install_bundles", "");

            string[] resourceList = resourceListString.Split(',');

            string StreamingAssetsURL = GamePath.streamingAssetsAssetBundleUrl;

            string versionKey = "UnityEngine.version";
            int config_unity_version = AppDataModel.AppConfig_GetInt(versionKey, 0);
            int writable_unity_version = AppDataModel.GetVersionJsonByKey(versionKey, 0);

            // A stored engine version of 0 means the version data was never written. A config
            // version above the stored one means the app was rebuilt with a newer engine setting.
            // Either case forces a full reinstall.
            if (writable_unity_version == 0 || config_unity_version > writable_unity_version)
            {
                GameLogger.LogInfo(CSTRING.GET_CN(192));
                sWritablePathVersion = 0;

                // full install 平台包没有清除文件功能，应用启动时判断版本不对，调用重装
                AppDataModel.CreateVersionJson();
                AppDataModel.SetVersionJsonByKey("INSTALL_FLAG", 1);

                // sWritablePathVersion was zeroed just above, so the partial branch cannot also
                // apply. The field is reassigned from the stored resource version after the
                // branches.
                yield return UpdateManager.Instance.FullReInstall();
            }
            else if (sWritablePathVersion != 0 && sAppVersion > sWritablePathVersion)
            {
                GameLogger.LogInfo(CSTRING.GET_CN(193));
                AppDataModel.SetVersionJsonByKey("INSTALL_FLAG", 1);
                yield return UpdateManager.Instance.PartialReInstall(1, null);
            }
            else
            {
                GameLogger.LogInfo("FileHelper.CleanupDirectory");
                // When no reinstall is needed, only the writable asset-bundle folder is cleared,
                // so that the copy loop below repopulates it from streaming assets.
                yield return FileHelper.CleanupDirectory(GamePath.writableAssetBundlePath);
                AppDataModel.SetVersionJsonByKey("INSTALL_FLAG", 1);
            }

            // initialize
            AppDataModel.SetResourceVersion(AppDataModel.GetAppResourceVersion());
            // Stored as at least 1 so the "never written" test above fails next time. For example,
            // a config version of 0 is stored as 1, and on the next launch 0 > 1 is false, so no
            // full reinstall runs.
            AppDataModel.SetVersionJsonByKey(versionKey, Mathf.Max(config_unity_version, 1));
            sWritablePathVersion = AppDataModel.GetResourceVersion();

            GameLogger.LogInfo("sWritablePathVersion-->" + sWritablePathVersion.ToString());
            GameLogger.LogInfo("sAppVersion-->" + sAppVersion.ToString());
            GameLogger.LogInfo("StreamingAssetsURL-->" + GamePath.streamingAssetsUrl);
            GameLogger.LogInfo("StreamingAssetsAssetBundleURL-->" + GamePath.streamingAssetsAssetBundleUrl);

            if (resourceListString.Equals(""))
            {
                // no config
                if (progressValue != null)
                {
                    progressValue.fillAmount = 1.0f;
                }

                if (progressTxt != null)
                {
                    progressTxt.text = "100%";
                }

                GameLogger.LogInfo("OnInstallFinish");

                OnInstallFinish(null);
            }
            else
            {
                // from bundle to desk
                GameLogger.LogInfo("拷贝/解压到下载路径资源清单：" + resourceListString);

                for (int i = 0; i < resourceList.Length; ++i)
                {
                    string resource = resourceList[i];
                    // Sends the entry name, its index and the total count, e.g. index 2 of 5, so
                    // listeners can show per-file progress.
                    MsgDispatcher.SendMessage(GlobalEventType.MSG_INSTALL_PROGRESS, resource, i, resourceList.Length);

                    string path = null;
                    bool isAssetsBundles = true;
                    string textureName = resource;
                    // Each entry must be non-empty, because resource[0] throws on an empty one
                    // such as a trailing comma produces. An entry like "/meta.txt" is read from
                    // the streaming-assets root and written under the writable root as "meta.txt".
                    // Other entries come from the asset-bundle subfolder.
                    if (resource[0] == '/')
                    {
                        isAssetsBundles = false;
                        textureName = resource.Substring(1);
                        path = Path.Combine(GamePath.streamingAssetsUrl, textureName);
                    }
                    else
                    {
                        path = Path.Combine(StreamingAssetsURL, resource);
                    }

                    UnityWebRequest request = UnityWebRequest.Get(path);
                    yield return request.SendWebRequest();

                    string error = null;
                    if (UpdateDefines.IsUnityWebRequestFinishOK(request, path, out error))
                    {
                        //一次安装的压缩包会保存到永久保存目录下的AssetBundles 然后需要拷贝到可写包才能进行，另外不同平台包信息文件名不一样需要再拷贝到可写路径下一份方便加载
                        if (path.EndsWith(".zip"))
                        {
                            // Incremented before Unzip is called so the count cannot drop below
                            // zero even if the callback fires during the call itself.
                            mUnZipCount++;

                            GameLogger.LogInfo($"解压资源" + path + "到" + GamePath.writablePath);
                            ResourceHelper.Unzip(textureName, request.downloadHandler.data, GamePath.writablePath, null, OnUnZip);
                        }
                        else
                        {
                            // normal file
                            string destPath = Path.Combine(GamePath.writableAssetBundlePath, textureName);
                            // Entries that started with '/' skip the asset-bundle subfolder on the
                            // writable side as well, mirroring where they were read from.
                            if (isAssetsBundles == false)
                            {
                                destPath = Path.Combine(GamePath.writablePath, textureName); // some meta file used in AssetBundles for hashes ...
                            }

                            GameLogger.LogInfo($"拷贝资源{path}到{destPath}");
                            FileHelper.SaveBytes(destPath, request.downloadHandler.data);
                        }
                    }
                    else
                    {
                        // A failed entry is only logged. The loop goes on and the install still
                        // finishes with no error code.
                        Debug.LogErrorFormat("install_bundles {0} error -> {1}", path, error);
                    }
                    // Disposed each iteration so that every request's native resources are
                    // released before the next download starts.
                    request?.Dispose();
                    request = null;
                }

                // Zip entries are extracted asynchronously, so finishing here before they are done
                // would change state with files still missing.
                yield return WaitUnZipFinish();

                if (progressValue != null)
                {
                    progressValue.fillAmount = 1.0f;
                }

                if (progressTxt != null)
                {
                    progressTxt.text = "100%";
                }

                GameLogger.LogInfo("OnInstallFinish");

                OnInstallFinish(null);
            }
        }

        /// <summary>
        /// 支持多个压缩包进行解压
        /// </summary>
        /// <param name="code"></param>
        private void OnUnZip(int code)
        {
            // Decremented on success and on failure alike, so a failed archive still lets
            // WaitUnZipFinish end.
            mUnZipCount--;
            if (code != 0)
            {
                Debug.LogErrorFormat("unzip error:{0}", code);
            }
            else
            {
                GameLogger.LogInfo($"解压资源成功！压缩包剩余{mUnZipCount}个");
            }
        }

        /// <summary>
        /// 等待解压完毕
        /// </summary>
        private IEnumerator WaitUnZipFinish()
        {
            // Polls once per frame rather than blocking, so the coroutine (and the UI) keeps
            // running until every started unzip has called back.
            while (mUnZipCount > 0)
            {
                yield return Yielders.EndOfFrame;
            }
        }

        void DoneRevert()
        {
        }

        // Update is called once per frame
        void Update()
        {

        }

        void LateUpdate()
        {

        }

        void FixedUpdate()
        {

        }

        void OnLevelLoaded(int level)
        {
        }

        void OnDestroy()
        {
        }

        void OnInstallFinish(string errorcode)
        {
            if (errorcode == null)
            {
                // Resets the open count to 1, which is above the "openAppCount <= 0" test
                // MainEntryState uses, so the next launch is not sent back to first install by
                // that test alone.
                AppDataModel.SetOpenAppCount(1);
                AppDataModel.SetAPILevel();

                if (canvasGroup)
                {
                    // The fade lasts 0.5 s and the canvas is destroyed after 0.6 s, so the object
                    // survives until the tween has finished writing alpha.
                    DOTweenModuleUI.DOFade(canvasGroup, 0.0f, 0.5f);
                }

                if (installCanvas)
                {
                    Destroy(installCanvas, 0.6f);
                }

                // The state change happens right away; the fade and delayed destroy play out while
                // the next state starts.
                ApplicationStateController.ChangeState(eApplicationState.eStartGameLogEntry);
            }
            else
            {
                GameLogger.ShowErrorBox(string.Format("unable install {0}", errorcode), "", LogType.Error);
                Debug.LogFormat("OnInstallFinish err:{0}", errorcode);
            }
        }

        /// <summary>
        /// Local helper that tweens a CanvasGroup's alpha through DOTween.
        /// </summary>
        public static class DOTweenModuleUI
        {
            public static TweenerCore<float, float, FloatOptions> DOFade(CanvasGroup target, float endValue, float duration)
            {
                // DOTween.To drives alpha through the getter and setter lambdas from its current
                // value to endValue over duration seconds.
                TweenerCore<float, float, FloatOptions> tweener = DOTween.To(() => target.alpha, x => target.alpha = x, endValue, duration);
                // Tags the tween with the CanvasGroup so DOTween calls that look tweens up by
                // target can find it.
                tweener.SetTarget(target);
                return tweener;
            }
        }

    }
}
