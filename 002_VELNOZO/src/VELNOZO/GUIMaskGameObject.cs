using Common;
using Newtonsoft.Json.Linq;
using UnityEngine;
using UnityEngine.UI;
namespace VELNOZO
{
    public class GUIMaskGameObject : GUIMaskBase
    {
        /// <summary>
        /// Hides this object when the covering window type matches and the state check passes, and
        /// returns windowType so the caller knows which window masked it; otherwise it returns 0.
        /// </summary>
        public override int MaskWindow(int typeVal)
        {
            int windowVal = 0;
            if (IsContainCurrentType(typeVal) && CheckState(true))
            {
                this.gameObject.SetActive(false);
                windowVal = windowType;
            }
            return windowVal;
        }
        public override void UnMaskWindow(int typeVal)
        {
            // Applies the same type test as MaskWindow and the opposite state test, so only an
            // object that masking hid gets shown again.
            if (IsContainCurrentType(typeVal) && CheckState(false))
            {
                this.gameObject.SetActive(true);
            }
        }
    }
}
