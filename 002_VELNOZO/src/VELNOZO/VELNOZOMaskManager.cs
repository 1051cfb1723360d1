/*
 * Singleton that keeps every registered GUIMaskBase and broadcasts mask and unmask requests to
 * them as bit values. currentMaskValue gathers the window-type bits that parts actually masked.
 * The WithId variants remember those bits per caller id so that one later call can undo them.
 * Leaving the game state resets everything through Reset.
 */
using System.Collections.Generic;
using UnityEngine;
using Common;

namespace VELNOZO
{
    public class VELNOZOMaskManager : SharedSingletonBehaviour<VELNOZOMaskManager>, IGameStateListener
    {
        /// <summary>
        /// OR of the windowType bits returned by parts that switched to masked; UnMaskWindow clears
        /// bits from it and Reset zeroes it.
        /// </summary>
        public int currentMaskValue;
        /// <summary>
        /// 遮罩窗口列
        /// </summary>
        public List<GUIMaskBase> guiMaskWindows = new();

        /// <summary>
        /// Bits masked per caller id. GetMaskValWithId removes an entry as it reads it, so each id
        /// unmasks only once.
        /// </summary>
        private Dictionary<int, int> m_MaskValWithId = new();

        protected override void OnDestroy()
        {
            base.OnDestroy();
            guiMaskWindows.Clear();
            guiMaskWindows = null;
            m_MaskValWithId.Clear();
            m_MaskValWithId = null;
        }

        private int GetMaskValWithId(int id)
        {
            if (!m_MaskValWithId.TryGetValue(id, out int val))
            {
                // An unknown id gives 0, and UnMaskWindow(0) matches no part, so nothing changes.
                val = 0;
            }
            else
            {
                m_MaskValWithId.Remove(id);
            }
            return val;
        }

        private void SetMaskValWithId(int id, int val)
        {
            if (!m_MaskValWithId.TryGetValue(id, out int v))
            {
                v = 0;
            }
            // Repeated masks under one id merge their bits; for example, 2 and then 8 store 10.
            m_MaskValWithId[id] = v | val;
        }

        /// <summary>
        /// 重置
        /// </summary>
        public void Reset()
        {
            // Clears the bookkeeping first, then asks each part to unmask its own type; parts
            // already unmasked ignore this through CheckState.
            currentMaskValue = 0;
            m_MaskValWithId.Clear();
            for (int i = 0; i < guiMaskWindows.Count; i++)
            {
                if (guiMaskWindows[i] != null)
                {
                    guiMaskWindows[i].ResetWindow();
                }
            }
        }

        /// <summary>
        /// 开启遮罩
        /// </summary>
        /// <param name="windiowType">以类型枚举的形式开启遮罩</param>
        public int MaskWindow(params GUIWindowType[] windiowType)
        {
            int maskVal=0;
            for(int i = 0; i < windiowType.Length; i++)
            {
                // Enum flags combine by OR; for example, bigWindow and WindowUI give 2 | 8 = 10.
                maskVal |= (int)windiowType[i];
            }
            return MaskWindow(maskVal);
        }

        public int MaskWindowWithId(int id,params GUIWindowType[] windiowType)
        {
            int val = MaskWindow(windiowType);
            // Stores what the parts reported. This can hold more bits than requested when a part's
            // windowType has several flags.
            SetMaskValWithId(id, val);
            return val;
        }

        /// <summary>
        /// 开启遮罩
        /// </summary>
        /// <param name="maskTypeValue">以值的形式开启遮罩</param>
        public int MaskWindow(int maskTypeValue)
        {
            int rVal = 0;
            for (int i = 0; i < guiMaskWindows.Count; i++)
            {
                if (guiMaskWindows[i] != null)
                {
                    // A part returns its full windowType only if it just changed to masked. Parts
                    // already masked or not matching return 0 and add nothing.
                    int val = guiMaskWindows[i].MaskWindow(maskTypeValue);
                    rVal |= val;
                }
            }
            currentMaskValue |= rVal;
            return rVal;
        }
        public int MaskWindowWithId(int id, int maskTypeValue)
        {
            int val = MaskWindow(maskTypeValue);
            SetMaskValWithId(id, val);
            return val;
        }

        /// <summary>
        /// 关闭遮罩
        /// </summary>
        /// <param name="windiowType">以类型枚举的形式关闭遮罩</param>
        public void UnMaskWindow(params GUIWindowType[] windiowType)
        {
            int typeVal = 0;
            for (int i = 0; i < windiowType.Length; i++)
            {
                typeVal |= (int)windiowType[i];
            }
            UnMaskWindow(typeVal);
        }
        public void UnMaskWindowWithId(int id)
        {
            int val = GetMaskValWithId(id);
            UnMaskWindow(val);
        }

        /// <summary>
        /// 关闭遮罩
        /// </summary>
        /// <param name="maskTypeValue">以值的形式关闭遮罩</param>
        public void UnMaskWindow(int maskTypeValue)
        {
            // The given bits are cleared; bits that are not set stay cleared.
            // Callers should only pass values that were returned by MaskWindow.
            currentMaskValue &= ~maskTypeValue;
            for (int i = 0; i < guiMaskWindows.Count; i++)
            {
                if (guiMaskWindows[i] != null)
                {
                     // Each part checks the bits itself and restores only if it shares one and is
                     // currently masked.
                     guiMaskWindows[i].UnMaskWindow(maskTypeValue);
                }
            }
        }

        /// <summary>
        /// 添加遮罩窗口基类（窗口基类会自动根据设置的具体开启遮罩相关的变量调用遮罩管理器的此方法）
        /// </summary>
        /// <param name="mask"></param>
        public void AddMaskBase(GUIMaskBase mask)
        {
            // Duplicates are ignored, so a part that registers twice is still called once per
            // request.
            if (!guiMaskWindows.Contains(mask))
            {
                guiMaskWindows.Add(mask);
            }
        }

        /// <summary>
        /// 移除遮罩窗口基类
        /// </summary>
        /// <param name="mask"></param>
        public void RemoveMaskBase(GUIMaskBase mask)
        {
            if (guiMaskWindows.Contains(mask))
            {
                guiMaskWindows.Remove(mask);
            }
        }

        public void StartupApplication()
        {
            
        }

        public void EnterGameState()
        {
          
        }

        public void LeaveGameState()
        {
            // Leaving a game state unmasks all parts and forgets every id.
            Reset();
        }

        public void QuitApplication()
        {

        }
    }
}
