/*
 * Drives dissolve shader properties on this object's TilemapRenderer material. SetOption sets
 * scale, offset, range and translucency, SetDissolveValue sets _Edge, and PlayDissolve tweens
 * _Edge from its current value to a target. Awake caches the renderer, so these calls must come
 * after it.
 */
using Lua;
using System;
using UnityEngine;
using UnityEngine.Tilemaps;

namespace IsoTilemapGame {
    public class TilemapDissolve : MonoBehaviour
    {
        private TilemapRenderer m_Render;

        private void Awake()
        {
            m_Render = GetComponent<TilemapRenderer>();
        }

        public void SetOption(float scale, float offset, float range, float translucent)
        {
            // Renderer.material gives this renderer its own material instance, so changes do not
            // reach other users of the shared material.
            var mat = m_Render.material;
            mat.SetFloat("_Scale", scale);
            mat.SetFloat("_Offset", offset);
            mat.SetFloat("_Range", range);
            mat.SetFloat("_Translucent", translucent);
        }

        public void SetDissolveValue(float value)
        {
            m_Render.material.SetFloat("_Edge", value);
        }

        public TweenerProxy PlayDissolve(float endValue, float duration)
        {
            // The tween reads and writes a captured local that starts at the current _Edge, and
            // each step writes the new value back to the material.
            float currentValue = m_Render.material.GetFloat("_Edge");
            System.Func<float> getter = () => { return currentValue; };
            System.Action<float> setter = x => {
                currentValue = x;
                SetDissolveValue(currentValue);
            };
            return DOTweenProxyExtensions.DoValueTo(getter, setter, endValue, duration);
        }
    }
}
