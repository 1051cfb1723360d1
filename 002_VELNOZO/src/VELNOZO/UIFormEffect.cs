/*
 * Declares abstract MonoBehaviour bases for UI effects that are played and stopped by an integer
 * index, plus a shader-based variant that carries a public effect ID field.
 */
using UnityEngine;
using UnityEngine.UI;

namespace VELNOZO
{
    public abstract class UIEffect: MonoBehaviour     // 特效基类
    {
        //播放特效
        public abstract void PlayEffect(int index);

        //结束特效
        public abstract void StopEffect(int index);
    }

    public abstract class UIShaderEffect : UIEffect
    {
        public int shaderEffectID = 0;
    }
}
