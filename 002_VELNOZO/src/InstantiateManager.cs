/*
 * Creates config-driven GameObject instances from asset bundles and tracks each one under an
 * integer guid. AddInstance looks up the config by type, registers a loading entry and returns the
 * guid at once. The load callback then retains the asset, instantiates it under the parent,
 * attaches InstanceControl and calls back. RemoveInstance destroys and releases a loaded entry, or
 * just drops a loading one so the pending callback finds nothing. Init must run first, because
 * AddInstance reads both the config table and the async setting.
 */
using System;
using System.Collections.Generic;
using AssetBundleSystem;
using AssetBundleSystem.Loader;
using ConfigData;
using Common;
using UnityEngine;

public static class InstantiateManager
{
    /// <summary>
    /// loading stays true from AddInstance until the callback instantiates; instance and assetRef
    /// are set only after that.
    /// </summary>
    class InstanceData
    {
        public bool loading;
        public GameObject instance;
        public IAssetRef assetRef;
    }
    
    //模型实例数据
    private static readonly Dictionary<int, InstanceData> m_InstanceDictionary = new Dictionary<int, InstanceData>();
    //配置数据
    private static RawDataIntDictionary<instantiateconfig> m_Config;
    //id
    private static int m_ID;
    //设置
    private static InstantiateSetting setting;
    
    public static void Init(InstantiateSetting s)
    {
        setting = s;
        m_Config = instantiateconfig.CreateRawDataIntDictionary(null);
    }

    public static RawDataIntDictionary<instantiateconfig> InstantiateCfg
    {
        get { return m_Config; }
    }
    
    //获取新的唯一编号
    private static int GetID()
    {
        // Pre-increment makes the first guid 1, so guids stay positive and never equal the -1
        // failure value.
        return ++m_ID;
    }

    public static string GetTransformFullName(Transform trans)
    {
        var result = string.Empty;
        var current = trans;
        while (current != null)
        {
            // Builds the path root first with a trailing slash: root A with child B gives A/B/. A
            // null transform gives an empty string.
            result = current.name + "/" + result;
            current = current.parent;
        }
        return result;
    }

    //添加实例
    public static int AddInstance(int type, Transform parent, Action<int> callback)
    {
        var cfg = m_Config.Get(type);
        if (cfg != null)
        {
            //获取取实例guid
            var guid = GetID();
            // Recorded now so the callback can tell a parent destroyed during loading apart from
            // no parent at all.
            var name = GetTransformFullName(parent);
            
            var instanceData = new InstanceData {loading = true};
            m_InstanceDictionary.Add(guid, instanceData);
            
            AssetLoader.LoadAssetAsGameObject(null, cfg.abName, cfg.assetName, setting.useAsync, 0, (args, sp, assetRef) =>
            {
                // A missing entry means RemoveInstance ran while loading, so the loaded asset is
                // neither retained nor instantiated.
                if (m_InstanceDictionary.TryGetValue(guid, out instanceData))
                {

                    // A non-empty path with a parent that now compares equal to null means the
                    // parent was destroyed. The entry is still marked loading, so RemoveInstance
                    // only drops it.
                    if (!string.IsNullOrEmpty(name) && parent == null)
                    {
                        RemoveInstance(guid);
                        Debug.LogFormat(string.Format("实例化的挂点丢失！挂点路径：{0} 资源名称：{1} GUID：{2}",name, cfg.abName, guid));
                        return;
                    }
                    // This Retain is paired with the Release in RemoveInstance.
                    assetRef.Retain();
                    instanceData.assetRef = assetRef;
                    instanceData.loading = false;
                    var instance = UnityEngine.Object.Instantiate(sp, parent);

                    // InstanceControl removes this entry however the object comes to be destroyed.
                    instance.AddComponent<InstanceControl>().guid = guid;
                    instanceData.instance = instance;
                    
                    //callback
                    if (callback != null)
                    {
                        callback(guid);
                    }

                }
            });

            // GetInstance and both GetComponent overloads return null for this guid until the
            // callback has instantiated the object.
            return guid;
        }
        Debug.LogError(string.Format("[InstantiateManager][AddInstance] 配置不存在，无法加载实例 id:{0}", type));
        return -1;
    }

    //获取实例
    public static Transform GetInstance(int guid)
    {
        InstanceData data;
        // Uses Unity's object truth test, so an instance destroyed outside the manager also yields
        // null.
        if (m_InstanceDictionary.TryGetValue(guid, out data) && data.instance)
        {
            return data.instance.transform;
        }
        return null;
    }

    //移除实例
    public static void RemoveInstance(int guid)
    {
        InstanceData data;
        if (m_InstanceDictionary.TryGetValue(guid, out data))
        {
            //还没加载完毕的情况下不用释放（加完后会直接释放） 
            if (!data.loading)
            {
                // Only loaded entries own both an object and a retained asset reference, and both
                // are given up here.
                UnityEngine.Object.Destroy(data.instance);
                data.assetRef.Release();
            }
            m_InstanceDictionary.Remove(guid);
        }
    }

    //获取组建
    public static Component GetComponent(int guid, string name)
    {
        InstanceData data;
        if (m_InstanceDictionary.TryGetValue(guid, out data) && !data.loading)
        {
            return data.instance.GetComponent(name);    
        }
        return null;
    }

    //获取组件
    public static T GetComponent<T>(int guid) where T:Component
    {
        InstanceData data;
        if (m_InstanceDictionary.TryGetValue(guid, out data) && !data.loading)
        {
            return data.instance.GetComponent<T>();    
        }
        return null;
    }

}
