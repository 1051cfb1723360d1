/*
 * Loads an image from streaming assets, the writable folder or a given path and shows it on the
 * attached Image as a sprite. LoadTexture, or Awake for a load requested earlier or set in the
 * inspector, resolves the path and looks the filename up in a static table shared by every loader,
 * so each filename gets one request object whose coroutine reads the texture. Each caller then
 * runs its own coroutine that waits on that request, and only the loader's most recent request is
 * applied. ParseLoaded turns the texture into a Simple, Filled or Sliced sprite, and OnSpriteLoad
 * puts it on the Image.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;
using FileSystem;
using PathType = VELNOZO.VELNOZORawImageLoader.PathType;

namespace VELNOZO
{
    [RequireComponent(typeof(Image))]
    public class VELNOZOExternalImageLoader : MonoBehaviour
    {
        public Image image;
        public float loadFinishDuration = 0;
        public Color loadStartColor = new Color(0, 0, 0, 0);
        public Color loadFinishColor = Color.white;
        public PathType preloadPathType;
        public string preloadFilename;
        public bool loadFinishIsNativeSize;
        protected bool _hasAwaken = false;
        private VELNOZOExternalImageLoaderRequest _currentRequest;
        public bool   cacheSprite;  //是否缓存Sprite
        private void Awake()
        {
            _hasAwaken = true;
            if (!string.IsNullOrEmpty(preloadFilename))
            {
                LoadTexture_Impl(preloadPathType, preloadFilename);
            }
        }
        public void LoadTexture(PathType pathType, string filename)
        {
            // Before Awake the request is only stored in the preload fields, replacing any earlier
            // one, and Awake carries it out.
            if (!_hasAwaken)
            {
                preloadPathType = pathType;
                preloadFilename = filename;
                return;
            }
            LoadTexture_Impl(pathType, filename);
        }

        /// <summary>
        /// Shared by all loaders and keyed by the filename as passed in, not the resolved path;
        /// nothing in this class removes an entry, so each filename is requested once and later
        /// callers reuse its texture.
        /// </summary>
        private static Dictionary<string, VELNOZOExternalImageLoaderRequest> s_loadRequest = new Dictionary<string, VELNOZOExternalImageLoaderRequest>();

        /// <summary>
        /// Acts as its own yield instruction: MoveNext reports true until IsDone is set, so a
        /// coroutine that yields it keeps waiting frame by frame until the texture is stored.
        /// </summary>
        public class VELNOZOExternalImageLoaderRequest : IEnumerator
        {
            public bool IsDone { get; private set; }

            public string filename;

            public string error { get; private set; }

            public Texture2D texture;

            public object Current => null;

            public bool MoveNext()
            {
                return !IsDone;
            }

            public void Reset()
            {
            }

            public IEnumerator LoadTexture_Impl(string url)
            {
                if (url.StartsWith("file://"))
                {
                    bool isOK = false;
                    using (var www = new WWW(url))
                    {
                        yield return www;
                        if (string.IsNullOrEmpty(www.error))
                        {
                            texture = www.texture;
                            isOK = true;
                        }
                        else
                        {
                            Debug.LogErrorFormat("error:{0},url:{1}", www.error, filename);
                        }
                    }

                    if (isOK)
                    {
                        IsDone = true;
                    }
                }
                else if (File.Exists(url))
                {
                    byte[] bytes = File.ReadAllBytes(url);

                    // The 2x2 size is a placeholder that LoadImage replaces with the decoded
                    // image's size; passing true frees the CPU-side copy after upload, leaving the
                    // pixels unreadable from script.
                    Texture2D loadedTexture = new Texture2D(2, 2);
                    loadedTexture.LoadImage(bytes, true);
                    texture = loadedTexture;
                    IsDone = true;
                }
                else
                {
                    Debug.LogErrorFormat("error:{0},url:{1}", "File No Exists", filename);
                }
            }
        }

        protected void LoadTexture_Impl(PathType pathType, string filename)
        {
            string httpRequestString = null;

            switch (pathType)
            {
                case PathType.streamingAsset:
                    //如果在streamingAssets目录中，作者可在这里增加一些逻辑

                    var cfgfilename = FileNameTranslator.Translate(filename);
                    if (Application.platform == RuntimePlatform.Android)
                    {
                        httpRequestString = Path.Combine(GamePath.streamingAssetsUrl, cfgfilename);
                    }
                    else
                    {
                        httpRequestString = Path.Combine(GamePath.streamingAssetsPath, cfgfilename);
                    }

                    break;
                case PathType.localFiles:
                    //如果在读写目录中，作者可在这里增加一些逻辑
                    if (Application.platform == RuntimePlatform.Android)
                    {
                        httpRequestString = Path.Combine(GamePath.writableAssetUrl, filename);
                    }
                    else
                    {
                        httpRequestString = Path.Combine(GamePath.writablePath, filename);
                    }

                    break;
                case PathType.absoluteURL:
                    //如果在指定的路径中，作者可在这里增加一些逻辑
                    httpRequestString = filename;
                    break;
            }

            // A finished entry is parsed right away; for one still loading, the coroutine started
            // below does the parsing when it completes.
            if (s_loadRequest.TryGetValue(filename, out var request))
            {
                if (request.IsDone)
                {
                    ParseLoaded(request.filename, request.texture);
                }
            }
            else
            {
                request = new VELNOZOExternalImageLoaderRequest();
                request.filename = filename;
                s_loadRequest.Add(filename, request);
                CoroutineRunner.StartCoroutine(request.LoadTexture_Impl(httpRequestString));
            }

            // Every caller, new or repeat, waits on the shared request and parses the texture
            // itself unless a later load on this loader has replaced it.
            _currentRequest = request;
            CoroutineRunner.StartCoroutine(LoadTexture_Impl(request));
        }

        /// <summary>
        /// aburl is the request's filename. The text between the last '@' and the last '.' picks
        /// the sprite type: for "bar@s-4-6-4-6.png" it is "s-4-6-4-6", giving a Sliced sprite with
        /// border (4, 6, 4, 6) in left, bottom, right, top order; "f-N" makes a Filled image using
        /// fill method N, and anything else makes it Simple. An Image already set to Filled keeps
        /// its type and gets a plain sprite.
        /// </summary>
        public void ParseLoaded(string aburl, Texture2D rawTexture)
        {
            Sprite sprite;
            var spritetypeIndex = aburl.LastIndexOf("@");
            if (spritetypeIndex >= 0)
            {
                var spritetype = aburl.Substring(spritetypeIndex + 1);
                spritetype = spritetype.Substring(0, spritetype.LastIndexOf("."));
                string[] parsers = spritetype.Split('-');

                if (image.type != Image.Type.Filled)
                {
                    switch (parsers[0])
                    {
                        case "f":
                            image.type = Image.Type.Filled;
                            image.fillMethod = (Image.FillMethod) int.Parse(parsers[1]);
                            sprite = Sprite.Create(rawTexture, new Rect(Vector2.zero, new Vector2(rawTexture.width, rawTexture.height)), new Vector2(0.5f, 0.5f));
                            break;

                        case "s":
                            image.type = Image.Type.Sliced;
                            sprite = Sprite.Create(rawTexture, new Rect(Vector2.zero, new Vector2(rawTexture.width, rawTexture.height)), new Vector2(0.5f, 0.5f),
                                100, 0, SpriteMeshType.FullRect,
                                new Vector4(float.Parse(parsers[1]), float.Parse(parsers[2]), float.Parse(parsers[3]), float.Parse(parsers[4])));
                            break;

                        default:
                            image.type = Image.Type.Simple;
                            sprite = Sprite.Create(rawTexture, new Rect(Vector2.zero, new Vector2(rawTexture.width, rawTexture.height)), new Vector2(0.5f, 0.5f));
                            break;
                    }
                }
                else
                {
                    sprite = Sprite.Create(rawTexture, new Rect(Vector2.zero, new Vector2(rawTexture.width, rawTexture.height)), new Vector2(0.5f, 0.5f));
                }
            }
            else
            {
                if (image.type != Image.Type.Filled)
                {
                    image.type = Image.Type.Simple;
                }

                sprite = Sprite.Create(rawTexture, new Rect(Vector2.zero, new Vector2(rawTexture.width, rawTexture.height)), new Vector2(0.5f, 0.5f));
            }

            OnSpriteLoad(sprite);
        }

        /// <summary>
        /// overrideSprite is set, so the Image's own sprite field is left as it was.
        /// </summary>
        private void OnSpriteLoad(Sprite inputSprite)
        {
            image.overrideSprite = inputSprite;
            if (loadFinishIsNativeSize)
            {
                image.SetNativeSize();
            }

            image.color = loadFinishColor;
        }

        /// <summary>
        /// Drops out after the wait if this loader has since started another load, so a slow
        /// earlier file cannot replace a newer one.
        /// </summary>
        IEnumerator LoadTexture_Impl(VELNOZOExternalImageLoaderRequest req)
        {
            yield return req;

            if (req != _currentRequest)
            {
                yield break;
            }

            ParseLoaded(req.filename, req.texture);

            if (loadFinishDuration > 0)
            {
                // Any tween still running on the Image is stopped first so only the new color
                // tween drives it.
                image.DOKill();
                image.DOColor(loadFinishColor, loadFinishDuration);
            }
        }
    }
}
