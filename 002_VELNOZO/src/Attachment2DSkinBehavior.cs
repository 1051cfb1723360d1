/*
 * Applies sprite swaps to named nodes of a 2D attachment. The first LoadSprite call indexes
 * RendererArray by GameObject name, and each request then goes through an
 * AssetRef2DSpriteLoaderMono on the node's GameObject. Loaders that this class adds are
 * remembered, so OnDespawn can cancel their pending loads before the base despawn runs.
 */
using System.Collections.Generic;
using ActorSystem;
using AssetBundleSystem.Loader;
using UnityEngine;

public class Attachment2DSkinBehavior : AttachmentBehavior
{
    private List<AssetRef2DSpriteLoaderMono> m_AssetRef2DSpriteLoaderMonos;

    private Dictionary<string, SpriteRenderer> m_CacheSpriteSkins;

    public override void LoadSprite(string node, string abName, string assetName)
    {
        // If RendererArray is null the cache stays null, so the build is retried on the next call
        // and this call does nothing.
        if (m_CacheSpriteSkins == null)
        {
            InitSpriteSkinCache();
        }

        SpriteRenderer sr;
        if (m_CacheSpriteSkins != null && m_CacheSpriteSkins.TryGetValue(node, out sr) && sr != null)
        {
            var go = sr.gameObject;
            var assetRefSpriteLoader = go.GetComponent<AssetRef2DSpriteLoaderMono>();
            // Only loaders created here go into the list; a loader already present on the node is
            // reused but not tracked for cancelling.
            if (assetRefSpriteLoader == null)
            {
                assetRefSpriteLoader = go.AddComponent<AssetRef2DSpriteLoaderMono>();
                m_AssetRef2DSpriteLoaderMonos.Add(assetRefSpriteLoader);
            }
            assetRefSpriteLoader.LoadSpriteAsset(sr, abName, assetName, true);
        }
    }

    void SetSprite(SpriteRenderer sr, Sprite sprite)
    {
        if (sr != null)
        {
            sr.sprite = sprite;
        }
    }

    private void InitSpriteSkinCache()
    {
        if (RendererArray != null)
        {
            m_AssetRef2DSpriteLoaderMonos = new List<AssetRef2DSpriteLoaderMono>();
            m_CacheSpriteSkins = new Dictionary<string, SpriteRenderer>();
            for (int i = 0; i < RendererArray.Count; i++)
            {
                var renderer = RendererArray[i];
                if (renderer != null)
                {
                    var go = renderer.gameObject;
                    // Renderers that are not SpriteRenderers are stored as null entries, which
                    // LoadSprite skips through its sr != null test.
                    var sr = renderer as SpriteRenderer;
                    // When two nodes share a name, the first one is kept and the second is only
                    // logged.
                    if (!m_CacheSpriteSkins.ContainsKey(go.name))
                    {
                        m_CacheSpriteSkins.Add(go.name, sr);
                    }
                    else
                    {
                        Debug.LogErrorFormat("Dump SpriteSkin name {0}", go.name);
                    }
                }
            }
        }
    }

    public override void OnDespawn()
    {
        if (m_AssetRef2DSpriteLoaderMonos != null)
        {
            for (int i = 0; i < m_AssetRef2DSpriteLoaderMonos.Count; i++)
            {
                m_AssetRef2DSpriteLoaderMonos[i].CancelLoaded();
            }
        }
        base.OnDespawn();
    }
}
