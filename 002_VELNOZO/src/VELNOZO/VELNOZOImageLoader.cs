/*
 * Image that loads its sprite once Start has run. Names set in the Inspector, or passed to
 * SetTexture before Start, are kept and loaded in Start. After Start, SetTexture loads at once.
 */
using UnityEngine;
using UnityEngine.UI;

namespace VELNOZO
{
    public class VELNOZOImageLoader : VELNOZOImage
    {
        public string assetBundleNameToLoad;
        public string assetNameToLoad;
        protected bool _hasStarted = false;
        protected void Start()
        {
            _hasStarted = true;
            // A bundle name goes to SetSprite; a bare asset name goes to SetIcon instead.
            if (!string.IsNullOrEmpty(assetBundleNameToLoad))
                SetSprite(assetBundleNameToLoad, assetNameToLoad);
            else if (!string.IsNullOrEmpty(assetNameToLoad))
                SetIcon(assetNameToLoad);
        }
        public override void SetTexture(string ab, string asset)
        {
            if (string.IsNullOrEmpty(ab))
            {
                // An empty bundle name clears the shown sprite rather than loading anything.
                IconImage.overrideSprite = null;
                return;
            }

            if (!_hasStarted)
            {
                // Stored here so Start loads them later.
                assetBundleNameToLoad = ab;
                assetNameToLoad = asset;
                return;
            }

            LoadSpriteAsset(ab, asset);
        }
    }
}
