/*
 * Material version of the generic single-asset loader component.
 */
using UnityEngine;

namespace AssetBundleSystem.Loader
{
    public class AssetRefMaterialLoaderMono : AssetRefLoaderGenericMono<Material>
    {
    }
}
