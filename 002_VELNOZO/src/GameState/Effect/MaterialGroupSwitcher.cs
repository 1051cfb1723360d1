/*
 * Swaps renderers' shared material arrays from a serialized list, applying every entry in one
 * pass. Each entry targets either a directly assigned renderer or a child renderer found by name
 * under a root transform.
 */
using UnityEngine;
using System.Collections.Generic;

namespace GameState.Effect
{
    [System.Serializable]
    public class MaterialGroupData
    {
        public int id;
        public Material[] sharedMaterials;
        public Renderer renderer;
        public string rendererName;
    }

    // 材质强制切换
    public class MaterialGroupSwitcher : MonoBehaviour
    {
        public List<MaterialGroupData> materialGroup;

        public void Apply(int id)
        {
            Apply(id, transform);
        }

        public void Apply(int id, Transform root)
        {
            foreach (MaterialGroupData d in materialGroup)
            {
                // An empty name uses the assigned renderer. Otherwise the renderer is found by
                // path under root (the component's own transform in the one-argument overload) and
                // must exist there.
                if (string.IsNullOrEmpty(d.rendererName))
                {
                    d.renderer.sharedMaterials = d.sharedMaterials;
                }
                else
                {
                    Renderer r = root.Find(d.rendererName).GetComponent<Renderer>();
                    r.sharedMaterials = d.sharedMaterials;
                }
            }
        }
    }
}
