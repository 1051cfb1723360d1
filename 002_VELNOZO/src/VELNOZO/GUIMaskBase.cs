/*
 * Base for UI parts that hide themselves when the mask manager masks a window-type bit they carry.
 * Each instance registers with the manager in Start and unregisters in OnDestroy. Subclasses
 * override MaskWindow and UnMaskWindow, use IsContainCurrentType to test the bits, and use
 * CheckState so that a repeated mask or unmask does nothing.
 */
using UnityEngine;
using Common;

namespace VELNOZO
{
    /// <summary>
    /// 遮罩窗口基类
    /// </summary>
    public class GUIMaskBase : MonoBehaviour
    {
        /// <summary>
        /// Bit set of GUIWindowType values; 0 matches no mask request.
        /// </summary>
        public int windowType = 0;
        public bool currentMaskState;
        public bool isMaskInStart;
        protected virtual void Start()
        {
            SharedSingletonBehaviour<VELNOZOMaskManager>.Instance.AddMaskBase(this);
            // Lets a part created while a mask is already active take on the manager's current
            // bits at once.
            if (isMaskInStart)
            {
                MaskWindow(SharedSingletonBehaviour<VELNOZOMaskManager>.Instance.currentMaskValue);
            }
        }

        protected virtual void OnDestroy()
        {
            if (SharedSingletonBehaviour<VELNOZOMaskManager>.Instance != null)
            {
                SharedSingletonBehaviour<VELNOZOMaskManager>.Instance.RemoveMaskBase(this);
            }
        }

        public virtual int MaskWindow(int typeVal)
        {
            return 0;
        }

        public virtual void UnMaskWindow(int typeVal)
        {

        }

        public virtual void ResetWindow()
        {
            UnMaskWindow(windowType);
        }
        /// <summary>
        /// 判定是当前窗口否包含 指定窗口的类型 值
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        protected bool IsContainCurrentType(int value)
        {
            // True when any bit is shared. For example, windowType 6 (bigWindow|smallWindow) and
            // value 4 give 4 > 0.
            if ((value & windowType) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        protected bool CheckState(bool state)
        {
            // Returns true only on a change, so a second mask call cannot overwrite the state
            // saved by the first.
            if (state == currentMaskState)
                return false;
            currentMaskState = state;
            return true;
        }
    }

    /// <summary>
    /// Flags start at 1&lt;&lt;1, so bit value 1 belongs to no type.
    /// </summary>
    public enum GUIWindowType
    {
        bigWindow=1<<1,
        smallWindow = 1<<2,
        WindowUI = 1<<3,
        BottomUI = 1<<4,
        SceneUI = 1<<5,
        HUDFlow = 1<<6,
        HUDName = 1<<7,
        ModelAnd3DUI = 1<<8,
        UISystemMsgTip = 1<<9,
    }
}
