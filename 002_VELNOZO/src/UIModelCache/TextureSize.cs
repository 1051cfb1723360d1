/*
 * Texture size tiers; High is 3, not 2, so casts to int skip 2.
 */
using UnityEngine;
using Lua;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using LuaInterface;

namespace UIModelCache
{
    public enum TextureSize
    {
        Low = 0,
        Medium = 1,
        High = 3,
    }
}
