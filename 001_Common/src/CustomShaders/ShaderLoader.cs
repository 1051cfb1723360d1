/*
 * Loads shaders from an asset bundle and gets them ready for use. ShaderManager.LoadShader
 * requests the ShaderLoader asset; when it arrives, OnLoad keeps the asset reference and runs
 * DOLoad as a coroutine. DOLoad registers runtime shaders by name, warms up variant collections,
 * sets global textures, caches property ids for local textures and passes the loader to
 * ShaderHelper. MarkFinish then sets ShaderManager's finish flag, which ShaderLoadRequest polls so
 * callers can yield on it. The shader map is static and shared by all lookups.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using AssetBundleSystem.Loader;
namespace CustomShaders
{
    [UnityEngine.SerializeField]
    public class ShaderLoader : ScriptableObject
    {
        public const string assetPath = "Assets/Prefabs/Shader/ShaderLoader.asset";
        public delegate void OnLoadFinish();
        /// <summary>
        /// Retains the reference before the coroutine starts, and DOLoad releases it after warm-up,
        /// so each OnLoad pairs one Retain with one Release.
        /// </summary>
        public void OnLoad(AssetBundleSystem.IAssetRef assetRef, OnLoadFinish finishCallback)
        {
            assetRef.Retain();
            m_assetRef = assetRef;
            CoroutineRunner.StartCoroutine(DOLoad(assetRef, finishCallback));
        }
        /// <summary>
        /// Reads a static flag, so it reports whether any ShaderLoader has finished loading, not
        /// this instance in particular.
        /// </summary>
        public bool isLoaded
        {
            get
            {
                return s_isLoaded;
            }
        }

        /// <summary>
        /// The finish callback fires once warm-up, global textures, local hashes and ShaderHelper
        /// are done, so code that waits on load finish can use them all.
        /// </summary>
        IEnumerator DOLoad(AssetBundleSystem.IAssetRef assetRef, OnLoadFinish finishCallback)
        {
            // AddShader uses Dictionary.Add, so a second shader with the same name, or loading
            // this asset a second time, throws.
            for (int i = 0; i < m_runtimeShaders.Length; i++)
            {
                ShaderManager.AddShader(m_runtimeShaders[i]);
            }
            for (int i = 0; i < m_preWarmupShaders.Length; i++)
            {
                m_preWarmupShaders[i].WarmUp();
                // With m_delay above zero each collection's warm-up is followed by a wait of that
                // many seconds, spreading the cost over frames; at zero all collections warm up in
                // the same frame.
                if (m_delay > 0.0f)
                    yield return Yielders.GetWaitForSeconds(m_delay);
            }
            m_assetRef.Release();
            m_assetRef = null;
            foreach (var globalTexture in m_ShaderGlobalTexture)
            {
                Shader.SetGlobalTexture(globalTexture.key, globalTexture.texture);
            }
            // hash is NonSerialized, so it is computed here; GetLocalTexture reports 0 for it
            // until DOLoad reaches this loop.
            foreach (var localTexture in m_ShaderLocalTexture)
            {
                localTexture.hash = Shader.PropertyToID(localTexture.key);
            }
            ShaderHelper.Initialize(this);
            s_isLoaded = true;
            finishCallback();
        }

        public UnityEngine.ShaderVariantCollection[] m_preWarmupShaders;
        public UnityEngine.Shader[] m_runtimeShaders;

        /// <summary>
        /// Linear search by name in which the first match wins; no match gives a null texture and
        /// hash 0.
        /// </summary>
        public bool GetLocalTexture(string name, out Texture2D texture, out int hash)
        {
            foreach (var localTexture in m_ShaderLocalTexture)
            {
                if (localTexture.name == name)
                {
                    texture = localTexture.texture;
                    hash = localTexture.hash;
                    return true;
                }
            }
            texture = null;
            hash = 0;
            return false;
        }

        public UnityEngine.Material GetMaterial(string name)
        {
            foreach (var material in m_Material)
            {
                if (material.name == name)
                    return material;
            }
            return null;
        }

        /// <summary>
        /// Matches on the mapping's name, not the shader's; the first match wins, and null means no
        /// mapping.
        /// </summary>
        public UnityEngine.Shader FindTransparentShader(string name)
        {
            foreach (var mapping in m_TransparentShaderMapping)
            {
                if (mapping.name == name)
                {
                    return mapping.shader;
                }
            }
            return null;
        }

        [Serializable]
        public class ShaderTexture
        {
            public string key;
            public string name;
            public Texture2D texture;
            [NonSerialized]
            public int hash;
        }
        [Serializable]
        public class ShaderQuality
        {
            public string[] enableKeyword;
            public string[] disableKeyword;
        }

        [Serializable]
        public class TransparentShaderMapping
        {
            public string name;
            public UnityEngine.Shader shader;
        }

        /// <summary>
        /// Seconds to wait after each warm-up collection; zero or below means no wait.
        /// </summary>
        public float m_delay;

        [SerializeField]
        protected ShaderTexture[] m_ShaderGlobalTexture = null;
        [SerializeField]
        protected ShaderTexture[] m_ShaderLocalTexture = null;
        [SerializeField]
        protected TransparentShaderMapping[] m_TransparentShaderMapping = null;

        public Texture2D Texture2D_Reapper_Noise;

        public ShaderQuality[] m_ShaderQuality = null;
        public Material[] m_Material;
        [SerializeField]
        protected string m_RoleShowShaderForceKeyword;
        static bool s_isLoaded = false;
        AssetBundleSystem.IAssetRef m_assetRef;
    }
    /// <summary>
    /// Lets a coroutine yield on shader loading: MoveNext returns true until MarkFinish has run,
    /// and Current is null, so each step waits one frame.
    /// </summary>
    public class ShaderLoadRequest : IEnumerator
    {
        public object Current
        {
            get
            {
                return null;
            }
        }

        public bool MoveNext()
        {
            return !ShaderManager.Instance.IsLoadFinish();
        }

        public void Reset()
        {

        }
    }
    public class ShaderManager
    {
        public static Dictionary<string, Shader> mShaderMap = new Dictionary<string, Shader>();
        private List<string> _shaderAbLst = null;
        private int _loadCount = 0;
        private bool mIsLoadFinish = false;
        private static ShaderManager _instance = null;
        private string shaderABName;
        /// <summary>
        /// Created and initialized on first access.
        /// </summary>
        public static ShaderManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new ShaderManager();
                    _instance.Init();
                }
                return _instance;
            }
        }
        private void Init()
        {
            Debug.Log("ShaderManager Init()");
        }
        public bool IsLoadFinish()
        {
            return mIsLoadFinish;
        }
        // load shader
        public ShaderLoadRequest LoadShader(string Url, int countForFrame = 5) {
            shaderABName = Url;
            int count = 1;
            // Loading is asynchronous; the returned request completes only after OnLoadFinish and
            // the whole DOLoad coroutine have run.
            AssetLoader.LoadAsset<ShaderLoader>(null, Url, "ShaderLoader", true, count, OnLoadFinish, null, eABLoadPriority.eMid);
            return new ShaderLoadRequest();
        }
        public void OnLoadFinish(object[] args, ShaderLoader loader, AssetBundleSystem.IAssetRef assetRef)
        {
            loader.OnLoad(assetRef, MarkFinish);
        }

        private void MarkFinish()
        {
            mIsLoadFinish = true;
        }
        public static Shader Find(string key)
        {
            Shader shader = null;
            mShaderMap.TryGetValue(key, out shader);
            return shader;
        }
        /// <summary>
        /// Falls back to defaultkey only when key is missing, and returns null when both are
        /// missing.
        /// </summary>
        public static Shader Find(string key, string defaultkey)
        {
            Shader shader = null;
            if (mShaderMap.TryGetValue(key, out shader))
                return shader;
            mShaderMap.TryGetValue(defaultkey, out shader);
            return shader;
        }
        public static bool TryGetShader(string key, out Shader shader)
        {
            return mShaderMap.TryGetValue(key, out shader);
        }
        /// <summary>
        /// Keyed by Shader.name; Add throws on a duplicate name.
        /// </summary>
        public static void AddShader(Shader shader)
        {
            mShaderMap.Add(shader.name, shader);
        }
    }
}
