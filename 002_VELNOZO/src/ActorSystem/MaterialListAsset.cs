/*
 * ScriptableObject holding an array of materials that is loaded and applied as one asset.
 */
using UnityEngine;

namespace ActorSystem
{
    public class MaterialListAsset : UnityEngine.ScriptableObject
    {
        public const string assetNamePrefix = "mtlls_";
        public Material[] materials;
    }
}
