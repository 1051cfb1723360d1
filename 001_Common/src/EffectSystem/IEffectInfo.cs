using System.Collections.Generic;

namespace EffectSystem
{    
    public interface IEffectInfo
    {
        /// <summary>
        /// Returned as a list of floats rather than a Vector3, so callers must check the count
        /// before reading components.
        /// </summary>
        List<float> GetLocalPosition();
        List<float> GetLocalRotation();

        /// <summary>
        /// 0 not mirror
        /// 1 左右镜像
        /// 2 上下镜像
        /// </summary>
        /// <returns></returns>
        int GetMirrorType();
    }
}
