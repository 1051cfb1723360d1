/*
 * Keeps a global LOD value and a registry of LOD components keyed by Unity instance ID, and pushes
 * level changes to every registered component. A duplicate add or an unknown remove does nothing.
 * Components read the global value when they start or when they receive a level of zero or less.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Rendering
{
public class RendererLODManager : Common.Singleton<RendererLODManager>
{
    /// <summary>
    /// This is the default global level used before any SetGlobalLOD call.
    /// </summary>
    private int globalLODVaule = 2;

    private Dictionary<int,ILODBase> m_rendererLODDic = new Dictionary<int, ILODBase>();

    public void SetGlobalLOD(int LODLevel)
    {
        // The values are copied first so a component can register or unregister during the loop.
        // Enumerating the dictionary directly would then throw.
        List<ILODBase> renderLODList = new List<ILODBase>(m_rendererLODDic.Values);

        for (int index = 0; index < renderLODList.Count; index++)
        {
            if (renderLODList[index] != null)
            {
                renderLODList[index].SetLOD(LODLevel);
            }
        }

        renderLODList = null;
        // The value is stored after the loop. So a call with 0 makes each component resolve to the
        // previous global value, and then 0 becomes the stored global.
        globalLODVaule = LODLevel;
    }

    public void SetGlobalLODDefaultValue(int LODLevel)
    {
        // Only the stored value changes here. Registered components are not updated until they
        // next read it.
        globalLODVaule = LODLevel;
    }

    public int GetCurrentGlobalLODValue()
        {
            return globalLODVaule;
        }

        public void AddRendererLOD(LODBase lod)
        {
            int id =  lod.GetInstanceID();

            if (!m_rendererLODDic.ContainsKey(id))
            {
                m_rendererLODDic.Add(id,lod);
            }
        }

        public void RemoveRendererLOD(LODBase lod)
        {
            int id = lod.GetInstanceID();
            if (m_rendererLODDic.ContainsKey(id))
            {
                m_rendererLODDic.Remove(lod.GetInstanceID());
            }
        }

        public void SetGameObjectInPreviewRendering(GameObject go,bool isInPreview)
        {
            if (go != null)
            {
                // Only the preview flag is set. Each component's current level stays as it is
                // until its next SetLOD call.
                LODBase[] renderLODList = go.GetComponentsInChildren<LODBase>();
                if (renderLODList != null)
                {
                    for (int index = 0; index < renderLODList.Length;index++)
                    {
                        renderLODList[index].SetIsPreview(isInPreview);
                    }
                }
            }
        }
    }
}
