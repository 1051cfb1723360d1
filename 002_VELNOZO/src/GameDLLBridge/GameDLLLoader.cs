///
///GameDLL动态库资源加载类
///在游戏中挂载，负责加载游戏库资源脚本类
///

using System.Reflection;
using System.Collections;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GameDLLBridge
{
    public class GameDLLLoader : MonoBehaviour
    {
        /// <summary>
        /// Overwritten in Start with the "DLLAssetBundleName" app config value, which defaults to
        /// empty. On Android it then becomes a full path under the writable asset bundle folder.
        /// </summary>
        public string DLLAssetBundleName;
        public string DLLAssetName;
        public bool LoadFromDLL; //是否从动态库中加载脚本
        public string DLLLoadScriptClassName = "GameDLL.LoadingScript";
        public string DLLUpdateScriptClassName = "GameDLL.UpdateScript";

        [SerializeField] public Transform[] prefabs;
        public Component gameDLLComponent;

        /// <summary>
        /// 由动态加载的dll实例
        /// </summary>
        [HideInInspector]
        private static Assembly s_gameDLLAssembly;

        /// <summary>
        /// Loading脚本类对象
        /// </summary>
        [HideInInspector]
        public static Type LoadScriptType;

        /// <summary>
        /// 缓存已经获取的Type
        /// </summary>
        private static Dictionary<string, Type> s_typeLookup = new Dictionary<string, Type>();

        /// <summary>
        /// Results are cached by name. Lookups go to the downloaded assembly once Start has loaded
        /// it, and to Type.GetType before that, so a name resolved early stays cached even after
        /// the assembly arrives. Failed lookups log an error, return null and are not cached, so
        /// they are retried on the next call.
        /// </summary>
        public static Type GetType(string className)
        {
            Type result = null;
            if (s_typeLookup.TryGetValue(className, out result))
            {
                return result;
            }

            result = s_gameDLLAssembly != null ? s_gameDLLAssembly.GetType(className) : Type.GetType(className);
            if (result == null)
            {
                Debug.LogErrorFormat("GetType {0} not found", className);
                return null;
            }

            s_typeLookup.Add(className, result);

            return result;
        }


        void Awake()
        {
            DontDestroyOnLoad(gameObject);
        }

        IEnumerator Start()
        {
            string dLLAssetBundleName = AppDataModel.AppConfig_GetString("DLLAssetBundleName", "");
            DLLAssetBundleName = dLLAssetBundleName;
            // The assembly is loaded from the bundle only on Android with a non-empty bundle name.
            // Until the yielded request finishes, LoadScriptType stays null and GetType resolves
            // from the running assemblies.
            if (Application.platform == RuntimePlatform.Android && !string.IsNullOrEmpty(DLLAssetBundleName))
            {
                DLLAssetBundleName = System.IO.Path.Combine(FileSystem.GamePath.writableAssetBundlePath,
                    DLLAssetBundleName);
                AssetBundleCreateRequest assetBundleCreate = AssetBundle.LoadFromFileAsync(DLLAssetBundleName);
                yield return assetBundleCreate;
                s_gameDLLAssembly =
                    Assembly.Load(assetBundleCreate.assetBundle.LoadAsset<TextAsset>(DLLAssetName).bytes);
                // The bundle and its loaded assets are unloaded once the DLL bytes have gone to
                // Assembly.Load.
                assetBundleCreate.assetBundle.Unload(true);
                LoadScriptType = s_gameDLLAssembly.GetType(DLLLoadScriptClassName);
                gameDLLComponent = gameObject.AddComponent(s_gameDLLAssembly.GetType(DLLUpdateScriptClassName));
            }
            else
            {
                // Fallback path: both script types come from the assemblies already loaded.
                LoadScriptType = Type.GetType(DLLLoadScriptClassName);
                gameObject.AddComponent(Type.GetType(DLLUpdateScriptClassName));
            }
        }
    }
}
