/*
 * Loads a texture into a RawImage from streaming assets, the writable folder or a URL, then fades
 * the image to its finish color. LoadTexture sets the start color and passes the request to
 * LoadTexture_Impl. LoadTexture_Impl chooses a source by PathType and starts one of three
 * coroutines. Each coroutine builds the request URL, loads the image through
 * UnityWebRequestTexture and hands the result to OnLoadTexture. A load counter shared by all of
 * them lets a newer request stop older ones from being shown. A missing local file falls back to
 * the other image extension, then to a default image that may be downloaded and cached in the
 * writable folder.
 */
using DG.Tweening;
using FileSystem;
using System.Collections;
using System.IO;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

namespace VELNOZO
{
    /// <summary>
    /// Raw静态图片加载器
    /// </summary>
    public class VELNOZORawImageLoader : MonoBehaviour
    {
        /// <summary>
        /// Where LoadTexture reads from (a number from scripts): the streaming assets, the writable
        /// folder, an absolute URL, or the writable folder's copy when there is one.
        /// </summary>
        public enum PathType
        {
            streamingAsset,
            localFiles,
            absoluteURL,
            preferLocalFile,
        }

        /// <summary>
        /// Target image. LoadTexture sets its color directly, while OnLoadTexture applies a
        /// finished texture only when this is assigned.
        /// </summary>
        public RawImage rawImage;

        /// <summary>
        /// Raw静态图片加载前的颜色
        /// </summary>
        public Color loadStartColor = Color.black;

        /// <summary>
        /// Raw静态图片加载完成后的颜色
        /// </summary>
        public Color loadFinishColor = Color.white;

        /// <summary>
        /// 若loadFinishDuration大于0，则表示加载完成的渐变效果
        /// </summary>
        public float loadFinishDuration;

        /// <summary>
        /// 默认的资源路径类型
        /// </summary>
        public PathType defaultPathType;

        /// <summary>
        /// 默认的加载文件名（含扩展）
        /// </summary>
        public string defaultFilename;

        /// <summary>
        /// 默认的资源URL
        /// </summary>
        public string defaultBaseURL;

        /// <summary>
        /// 是否设置原生尺寸
        /// </summary>
        public bool defaultSetNativeSize;


        /// <summary>
        /// 开始时设置为默认图片
        /// </summary>
        public bool startWithDefault;

        /// <summary>
        /// 是否支持下载
        /// </summary>
        public bool supportDownload = true;

        /// <summary>
        /// These two extensions are swapped when a localFiles request finds no file under the given
        /// name.
        /// </summary>
        private static string pngExt = ".png";
        private static string jpgExt = ".jpg";
        /// <summary>
        /// One-shot flag for the next texture applied. OnLoadTexture resets it to
        /// defaultSetNativeSize after using it.
        /// </summary>
        private bool m_IsSetNativeSize;
        /// <summary>
        /// Incremented on every LoadTexture_Impl call. Each coroutine copies it when it starts, and
        /// OnLoadTexture discards a result whose copy no longer matches.
        /// </summary>
        private int m_LoadVersion;
        /// <summary>
        /// Texture currently shown and owned by this component. It is destroyed when a different
        /// texture replaces it.
        /// </summary>
        private Texture2D m_LoadedTexture;

        private void Awake()
        {
            // The default load at startup leaves rawImage.color unchanged; only LoadTexture sets
            // the start color.
            if (startWithDefault)
            {
                m_IsSetNativeSize = defaultSetNativeSize;
                LoadTexture_Impl(defaultPathType, defaultBaseURL, defaultFilename, 0);
            }
        }



        /// <summary>
        /// 加载Raw静态图
        /// </summary>
        /// <param name="pathType">资源搜索首选类型</param>
        /// <param name="baseURL">搜索路径包含文件名</param>
        /// <param name="filename">搜索路径不包含文件名</param>
        /// <param name="isSetNativeSize">是否设置原生尺寸</param>
        public void LoadTexture(PathType pathType, string baseURL, string filename, bool isSetNativeSize = false)
        {
            //加载Raw静态图前的处理
            if (loadFinishDuration > 0)
            {
                // With a fade, the image starts at loadStartColor and OnLoadTexture tweens it to
                // loadFinishColor. Without a fade, it shows the finish color at once.
                rawImage.color = loadStartColor;
            }
            else
            {
                rawImage.color = loadFinishColor;
            }

            m_IsSetNativeSize = isSetNativeSize;
            LoadTexture_Impl(pathType, baseURL, filename, 0);
        }

        /// <summary>
        /// 加载Raw静态的实现
        /// </summary>
        /// <param name="pathType"></param>
        /// <param name="baseURL"></param>
        /// <param name="filename"></param>
        protected bool LoadTexture_Impl(PathType pathType, string baseURL, string filename, int callDepth)
        {
            bool result = true;
            // The counter is bumped before the depth check, so even a rejected call invalidates
            // loads still in flight. Every shown caller passes depth 0.
            m_LoadVersion++;
            if (callDepth > 1)
            {
                return false;
            }

            switch (pathType)
            {
                case PathType.streamingAsset:

                    // For streaming assets, baseURL is a folder relative to the streaming assets
                    // URL. An empty value means the root.
                    if (string.IsNullOrEmpty(baseURL))
                    {
                        baseURL = GamePath.streamingAssetsUrl;
                    }
                    else
                    {
                        baseURL = System.IO.Path.Combine(GamePath.streamingAssetsUrl, baseURL);
                    }
                    StartCoroutine(LoadTexture_relativeURL_Impl(baseURL, filename));
                    break;
                case PathType.localFiles:
                    {

                        // Two strings are built here: a file system path used only for
                        // File.Exists, and a URL used for the actual request.
                        string localFilename = "";
                        if (string.IsNullOrEmpty(baseURL))
                        {
                            localFilename = Path.Combine(GamePath.writablePath, filename);
                            baseURL = GamePath.writableAssetUrl;
                        }
                        else
                        {
                            localFilename = Path.Combine(Path.Combine(GamePath.writablePath, baseURL), filename);
                            baseURL = System.IO.Path.Combine(GamePath.writableAssetUrl, baseURL);
                        }

                        bool isPngFile = localFilename.EndsWith(pngExt);
                        bool isJpgFile = localFilename.EndsWith(jpgExt);
                        // If the named file is missing, the other extension is tried; for example
                        // "icons/a.png" becomes "icons/a.jpg". Replace swaps every occurrence of
                        // the extension text in the string, not just the suffix.
                        if (!File.Exists(localFilename))
                        {
                            if (isPngFile)
                            {
                                localFilename = localFilename.Replace(pngExt, jpgExt);
                                filename = filename.Replace(pngExt, jpgExt);
                            }
                            else if (isJpgFile)
                            {
                                localFilename = localFilename.Replace(jpgExt, pngExt);
                                filename = filename.Replace(jpgExt, pngExt);
                            }
                        }

                        if (File.Exists(localFilename))
                        {
                            StartCoroutine(LoadTexture_relativeURL_Impl(baseURL, filename));
                        }
                        else
                        {
                            // If neither extension exists, the configured default image is shown
                            // instead.
                            LoadDefault();
                        }
                    }
                    break;
                case PathType.absoluteURL:
                    {
                        // Here baseURL is already a full URL, or empty, in which case filename is
                        // used alone.
                        StartCoroutine(LoadTexture_absoluteURL_Impl(baseURL, filename));
                    }
                    break;
                case PathType.preferLocalFile:
                    {
                        // Only the filename is checked in the writable folder; baseURL serves only
                        // as the download source.
                        string localPath = Path.Combine(GamePath.writablePath, filename);
                        if (File.Exists(localPath))
                        {
                            // A cached copy exists, so it is loaded and nothing is downloaded.
                            StartCoroutine(LoadTexture_relativeURL_Impl(GamePath.writableAssetUrl, filename));
                        }
                        else if (string.IsNullOrEmpty(defaultFilename))
                        {
                            if (supportDownload)
                            {
                                // With no default image to show meanwhile, the downloaded texture
                                // is saved and also displayed.
                                StartCoroutine(DowloadFile(baseURL, filename, true));
                            }
                        }
                        else
                        {
                            // The default is shown now. The requested file is downloaded only to
                            // be saved, so it appears on a later load rather than this one.
                            LoadDefault();
                            if (supportDownload)
                            {
                                StartCoroutine(DowloadFile(baseURL, filename, false));
                            }
                        }
                    }
                    break;
            }

            return result;
        }

        /// <summary>
        /// 尝试加载默认图片
        /// </summary>
        private void LoadDefault()
        {
            // Does nothing when no default filename is set. Unlike preferLocalFile, it downloads a
            // missing default even when supportDownload is false.
            if (!string.IsNullOrEmpty(defaultFilename))
            {
                string localPath = Path.Combine(GamePath.writablePath, defaultFilename);
                if (File.Exists(localPath))
                {
                    StartCoroutine(LoadTexture_relativeURL_Impl(GamePath.writableAssetUrl, defaultFilename));
                }
                else
                {
                    StartCoroutine(DowloadFile(defaultBaseURL, defaultFilename, true));

                }
            }
        }

        /// <summary>
        /// 绝对路径加载静态图
        /// </summary>
        /// <param name="baseURL"></param>
        /// <param name="filename"></param>
        /// <returns></returns>
        private IEnumerator LoadTexture_absoluteURL_Impl(string baseURL, string filename)
        {
            // Unity runs a coroutine up to its first yield inside StartCoroutine, so this copies
            // the counter value set by the call that started it.
            int version = m_LoadVersion;
            // URL joining: an empty base means filename is the whole URL; otherwise the two are
            // joined with "/".
            if (string.IsNullOrEmpty(baseURL))
            {
                baseURL = filename;
            }
            else
            {
                baseURL = baseURL + "/" + filename;
            }
            ///加载行为    
            using (UnityWebRequest request = UnityWebRequestTexture.GetTexture(baseURL))
            {
                yield return request.SendWebRequest();

                // On failure the error is only logged. The image keeps its previous texture and
                // current color.
                if (request.result != UnityWebRequest.Result.Success)
                {
                    Debug.LogError(request.error);
                    yield break;
                }
                Texture2D texture = DownloadHandlerTexture.GetContent(request);
                OnLoadTexture(texture, version);
            }
        }

        /// <summary>
        /// 相对路径加载Raw静态图
        /// </summary>
        /// <param name="baseURL"></param>
        /// <param name="filename"></param>
        private IEnumerator LoadTexture_relativeURL_Impl(string baseURL, string filename)
        {
            int version = m_LoadVersion;
            if (string.IsNullOrEmpty(baseURL))
            {
                baseURL = filename;
            }
            else
            {
                baseURL = baseURL + "/" + filename;
            }

            using (UnityWebRequest request = UnityWebRequestTexture.GetTexture(baseURL))
            {
                // Same flow as the absolute loader; callers have already prefixed baseURL with the
                // streaming assets or writable asset URL.
                yield return request.SendWebRequest();

                if (request.result != UnityWebRequest.Result.Success)
                {
                    Debug.LogError(request.error);
                    yield break;
                }
                Texture2D texture = DownloadHandlerTexture.GetContent(request);

                OnLoadTexture(texture, version);
            }

        }

        /// <summary>
        /// 下载文件到本地
        /// </summary>
        private IEnumerator DowloadFile(string baseURL, string filename, bool loadTexture)
        {
            // The counter copy matters only when the texture is to be shown; with loadTexture
            // false the texture is destroyed regardless.
            int version = m_LoadVersion;
            if (string.IsNullOrEmpty(baseURL))
            {
                baseURL = filename;
            }
            else
            {
                baseURL = baseURL + "/" + filename;
            }

            using (UnityWebRequest request = UnityWebRequestTexture.GetTexture(baseURL))
            {
                yield return request.SendWebRequest();

                if (request.result != UnityWebRequest.Result.Success)
                {
                    Debug.LogError(request.error);
                    yield break;
                }
                Texture2D texture = DownloadHandlerTexture.GetContent(request);

                string localFilename = Path.Combine(GamePath.writablePath, filename);
                FileHelper.CheckFileSavePath(localFilename);

                //获取字节流
                if (texture != null)
                {
                    // The texture is re-encoded as PNG and written under the given filename, even
                    // when that name ends in .jpg.
                    File.WriteAllBytes(localFilename, texture.EncodeToPNG());
                }
                
                if (loadTexture)
                {
                    OnLoadTexture(texture, version);
                }
                else
                {
                    // A texture downloaded only for caching is not displayed, so it is released
                    // right after saving.
                    Destroy(texture);
                }

            }
        }

        /// <summary>
        /// 加载Raw静态图完成
        /// </summary>
        /// <param name="texture"></param>
        private void OnLoadTexture(Texture2D texture, int version)
        {
            // A texture from a load that a later LoadTexture call replaced is dropped.
            if (version != m_LoadVersion)
            {
                Destroy(texture);
                return;
            }
            // If there is no target or no texture, the result is dropped; the counter check above
            // has already passed.
            if (rawImage != null && texture != null)
            {
                // The same texture arriving twice is not destroyed; any other previous texture is
                // freed before being replaced.
                if (m_LoadedTexture != null && m_LoadedTexture != texture)
                {
                    Destroy(m_LoadedTexture);
                }
                m_LoadedTexture = texture;
                rawImage.texture = texture;
                if (m_IsSetNativeSize)
                {
                    // Native size applies to this one load only, then falls back to the component
                    // default.
                    rawImage.SetNativeSize();
                    m_IsSetNativeSize = defaultSetNativeSize;
                }

                //图片加载完成后的处理
                if (loadFinishDuration > 0)
                {
                    // Killing running tweens first stops an earlier fade from fighting the new
                    // one.
                    rawImage.DOKill();
                    rawImage.DOColor(loadFinishColor, loadFinishDuration);
                }
                else
                {
                    rawImage.color = loadFinishColor;
                }
            }
        }
    }
}
