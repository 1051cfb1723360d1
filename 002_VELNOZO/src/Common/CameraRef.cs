using UnityEngine;

namespace Common
{
    /// <summary>
    /// 为UI动画提供参考系，设置特定场景下的camera 作为引用参数
    /// </summary>
    public class CameraRef : MonoBehaviour {
        /// <summary>
        /// A reference only; holds no behaviour of its own.
        /// </summary>
        public Camera m_refCamera;    
    }
}
