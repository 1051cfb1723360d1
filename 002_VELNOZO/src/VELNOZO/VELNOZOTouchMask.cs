/*
 * Owns the full-screen mask overlays and a touch blocker. Awake registers this object with
 * VELNOZOManager, instantiates each mask prefab and parents it under the m_ParentList entry named
 * by its own root type. List indices follow prefab order: index 0 serves the black screen and
 * index 1 the low-HP warning. BlockAllTouch switches the blocker on or off. Update force-closes
 * all masks and unblocks touch once the blocker has stayed on longer than the guard time.
 */
using System.Collections.Generic;
using UnityEngine;

namespace VELNOZO
{
    public class VELNOZOTouchMask : MonoBehaviour
    {
        [SerializeField]
        protected GameObject[] m_MaskObj;

        public List<Transform> m_ParentList = new List<Transform>();

        public float m_MaskGuardOverTime = 50;

        protected List<VELNOZOImageMask> m_MaskObjectList = new List<VELNOZOImageMask>();

        bool showingHp;
        /// <summary>
        /// Needs at least two parent entries; index 1 is returned as the canvas root.
        /// </summary>
        public Transform GetCanvasRoot()
        {
            return m_ParentList[1];
        }

        void Awake()
        {
            VELNOZOManager.Instance.m_TouchMask = this;
            for (int i = 0; i < m_MaskObj.Length; i++)
            {
                VELNOZOImageMask newMask = Instantiate(m_MaskObj[i]).transform.GetComponent<VELNOZOImageMask>();
                m_MaskObjectList.Add(newMask);
                // init receives the list index, and SlashScreen later reaches the same mask
                // through the SlashBackType value cast to that index.
                newMask.init(i);
                m_MaskObjectList[i].transform.SetParent(m_ParentList[newMask.m_RootType],false);
            }
        }

        protected float m_MaskEnableTime;
        public VELNOZOClicker m_ClickCutOutMask;
        void Update()
        {
            if (m_ClickCutOutMask.enabled)
            {
                m_MaskEnableTime += Time.deltaTime;
                // With the default of 50, a blocker left on for over 50 seconds is switched off
                // and every mask is closed.
                if (m_MaskEnableTime > m_MaskGuardOverTime)
                {
                    Close();
                    m_MaskEnableTime = 0;
                    BlockAllTouch(false);
                }
            }
        }

        void OnDestroy()
        {
        }

        public void ShowScreenBlack(float duration)
        {
            if (duration <= 0)
            {
                duration = 1;
            }
            // The duration becomes a rate: 0.5 s gives speed 2, and zero or negative durations
            // fall back to 1 s.
            m_MaskObjectList[0].SlashScreen(SlashAnimatorType.eFadeInToLoop, 1 / duration, 0);
        }

        public void CloseScreenBlack(float duration, float delay = 0)
        {
            if (duration <= 0)
            {
                duration = 1;
            }
            m_MaskObjectList[0].SlashScreen(SlashAnimatorType.eLoopToFadeOut, 1 / duration, 0);
        }

        public void ShowHpWarning(float duration)
        {
            // showingHp keeps repeated show or close calls from restarting the warning animation.
            if (showingHp)
            {
                return;
            }
            showingHp = true;
            if (duration <= 0)
            {
                duration = 1;
            }
            m_MaskObjectList[1].SlashScreen(SlashAnimatorType.eFadeInToLoop, 1 / duration, 0);
        }

        public void CloseHpWarning(float duration, float delay = 0)
        {
            if (!showingHp)
            {
                return;
            }
            showingHp = false;
            if (duration <= 0)
            {
                duration = 1;
            }
            m_MaskObjectList[1].SlashScreen(SlashAnimatorType.eLoopToFadeOut, 1 / duration, 0);
        }

        public void SlashScreen(SlashAnimatorType slashType, SlashBackType backType, float speed, float delay)
        {
            // A backType outside the list falls back to eCrossScene.
            if ((int)backType < 0 || (int)backType >= m_MaskObjectList.Count)
            {
                backType = SlashBackType.eCrossScene;
            }
            m_MaskObjectList[(int)backType].SlashScreen(slashType, speed, delay);
        }

        public void useSlashScreen(bool show)
        {
            // Toggles masks 1 and 2 only; the black screen at index 0 is untouched.
            m_MaskObjectList[1].useSlashScreen(show);
            m_MaskObjectList[2].useSlashScreen(show);
        }

        public void BlockAllTouch(bool block)
        {
            m_ClickCutOutMask.enabled = block;
            if (block)
            {
                // Enabling resets the guard timer, so each block gets the full guard time.
                m_MaskEnableTime = 0;
            }
        }

        public void Close()
        {
            for (int i = 0; i < m_MaskObjectList.Count; i++)
            {
                m_MaskObjectList[i].Close();
            }
        }
    }
}
