/*
 * GameObject version of the generic single-asset loader component.
 */
using UnityEngine;

namespace AssetBundleSystem.Loader
{
    public class AssetRefGameObjectLoaderMono : AssetRefLoaderGenericMono<GameObject>
    {
    }
}
