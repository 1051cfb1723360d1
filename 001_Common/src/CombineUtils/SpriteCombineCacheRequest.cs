/*
 * A pooled, yieldable handle for a sprite combine: a coroutine that yields it keeps waiting until
 * DoneLoad swaps in the combined sprite and its atlas.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.U2D;

namespace CombineUtils
{
    public sealed class SpriteCombineCacheRequest : IEnumerator, Pools.IRecyclable
    {
        public enum SpriteCombineState
        {
            notSupport,
            shouldCombine,
            isCached,
        }

        public Sprite sprite { get; private set; }
        public SpriteAtlas spriteAtlas { get; private set; }
        public string textureAtlasName { get; private set; }
        public int atlasTextureSize { get; private set; }
        bool m_IsDone;


        public object Current { get { return null; } }

        /// <summary>
        /// Returning true tells a coroutine the request is still running, so it waits while
        /// m_IsDone is false.
        /// </summary>
        public bool MoveNext()
        {
            return !m_IsDone;
        }

        public void Reset()
        {
        }

        /// <summary>
        /// m_IsDone is not touched here. OnRecycle resets it, so a request taken from the pool
        /// starts unfinished.
        /// </summary>
        public void Initialize(Sprite sourceSprite, string sourceTextureAtlasName, int sourceAtlasTextureSize)
        {
            sprite = sourceSprite;
            spriteAtlas = null;
            textureAtlasName = sourceTextureAtlasName;
            atlasTextureSize = sourceAtlasTextureSize;
        }

        public void DoneLoad(Sprite newSprite, SpriteAtlas newSpriteAtlas)
        {
            m_IsDone = true;
            sprite = newSprite;
            spriteAtlas = newSpriteAtlas;
        }

        public void OnRecycle()
        {
            sprite = null;
            spriteAtlas = null;
            m_IsDone = false;
        }
    }
}
