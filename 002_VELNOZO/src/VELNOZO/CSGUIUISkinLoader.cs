using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using DG.Tweening;
using System.IO;

namespace VELNOZO
{
    public class CSGUIUISkinLoader : MonoBehaviour
    {
        public Color loadFinishColor = Color.white;
        public float loadFinishDuration = 0.2f;

        public RawImage rawImage;
        public string imgFileName;
        public UISkinPathType type;

        RuntimePlatform platform = Application.platform;

        void Awake()
        {
            // An empty file name means nothing is loaded, and the RawImage keeps its inspector
            // state.
            if (string.IsNullOrEmpty(imgFileName)) return;
            string localPath = Path.Combine(GetRootPath(type), imgFileName);// uiSkin.macosx/1517/63b2.png
            StartCoroutine(LoadImg(localPath));
        }

        public void SetType(int t)
        {
            // Parsing the number's string form gives the enum value for t. A number with no
            // matching member still parses, and GetRootPath then returns an empty root for it.
            type = (UISkinPathType)System.Enum.Parse(typeof(UISkinPathType), t.ToString());
        }

        public string GetRootPath(UISkinPathType inputType)
        {
            // Both roots end in a "skin" folder; WebGL uses the URL form of each location, and
            // other platforms use the file path form.
            switch (inputType)
            {
                case UISkinPathType.StreamingAsset:
                    if (Application.platform == RuntimePlatform.WebGLPlayer)
                    {
                        return Path.Combine(FileSystem.GamePath.streamingAssetsUrl, "skin");
                    }
                    return Path.Combine(FileSystem.GamePath.streamingAssetsPath, "skin");
                case UISkinPathType.LocalFiles:
                    if(Application.platform == RuntimePlatform.WebGLPlayer)
                    {
                        return Path.Combine(FileSystem.GamePath.writableAssetUrl, "skin");
                    }
                    return Path.Combine(FileSystem.GamePath.writablePath, "skin");
            }
            return string.Empty;
        }

        private bool CheckExists(string path, out string truePath)
        {
            // For StreamingAsset the path is only translated and reported as found, with no disk
            // check. The test uses the type field, not where the path came from.
            if (type == UISkinPathType.StreamingAsset)
            {
                truePath = FileSystem.FileNameTranslator.Translate(path);
                return true;
            }
            string filePath = path.Replace("file://", string.Empty);
            if (File.Exists(filePath))
            {
                truePath = filePath;
                return true;
            }
            string pngPath = filePath + ".png";
            if (File.Exists(pngPath))
            {
                if (Application.platform == RuntimePlatform.WebGLPlayer)
                    truePath = "file://" + pngPath;
                else
                    truePath = pngPath;
                return true;
            }
            string jpgPath = filePath + ".jpg";
            if (File.Exists(jpgPath))
            {
                if (Application.platform == RuntimePlatform.WebGLPlayer)
                    truePath = "file://" + jpgPath;
                else
                    truePath = jpgPath;
                return true;
            }
            truePath = string.Empty;
            return false;
        }

        IEnumerator LoadImg(string p)
        {
            // The image stays black while loading and only tweens to loadFinishColor after a
            // success, so a failed load leaves it black.
            rawImage.color = Color.black;
            string url;
            if (!CheckExists(p, out url))
            {
                Debug.LogWarningFormat(CSTRING.GET_CN(54), p); // 回退到StreamingAssets加载图片:
                // The fallback is built from the imgFileName field, not from the path passed in,
                // and always ends in ".jpg".
                string newP =  FileSystem.FileNameTranslator.Translate(imgFileName); // 转为png 或者 jpg

                url = Path.Combine(GetRootPath(UISkinPathType.StreamingAsset), newP) + ".jpg";
                Debug.LogWarning("[CSGUIUISkinLoader] Fallback to StreamingAsset " + url);
            }
            bool isOK = false;
            if (url.StartsWith("file://"))
            {
                using (WWW www = new WWW(url))
                {
                    yield return www;
                    if (string.IsNullOrEmpty(www.error))
                    {
                        if (rawImage.texture != null)
                        {
                            // The previous texture is destroyed before the new one is assigned, so
                            // repeated loads on one RawImage don't leave textures behind.
                            DestroyImmediate(rawImage.texture);
                        } 
                        rawImage.texture = www.texture;
                        isOK = true;
                    }
                    else
                    {
                        Debug.LogErrorFormat("[CSGUIUISkinLoader] unable to load {0} {1}", url, www.error);
                    }
                }
            }
            else if (File.Exists(url))
            {
                byte[] bytes = File.ReadAllBytes(url);
                // The 2x2 size is only a placeholder, since LoadImage replaces it with the image's
                // own size; the true flag makes the texture non-readable afterwards.
                Texture2D texture2d = new Texture2D(2, 2);
                texture2d.LoadImage(bytes, true);
                texture2d.name = url;
                if (rawImage.texture != null)
                {
                    DestroyImmediate(rawImage.texture);
                }
                rawImage.texture = texture2d;
                isOK = true;
            }
            else
            {
                Debug.LogErrorFormat("error:{0},url:{1}", "File No Exists",url);
            }
            
            if (isOK)
            {
                // Killing running tweens first keeps an earlier fade from competing with this one.
                rawImage.DOKill();
                rawImage.DOColor(loadFinishColor,loadFinishDuration);
            }
        }

        //这个方法，只是在lua调用 
        //但是因为直接ulua写[LuaInterface.NoToLua]会报错，所以只好额外写个方法处理一下
        public void LoadImgFromLua(string imgName)
        {
            string p ="";
            
            // Works like Awake but with a caller-given name, so one loader can be pointed at other
            // images after startup.
            p = Path.Combine(GetRootPath(type), imgName);
            StartCoroutine(LoadImg(p));
            
        }

        #region exportedToLua
        void OnDestroy()
        {
            // Frees the last loaded texture, which this component created.
            if (rawImage.texture != null)
            {
                DestroyImmediate(rawImage.texture);
            }
            rawImage.texture = null;
        }
        #endregion
    }
}
