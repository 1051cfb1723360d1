/*
 * Base for objects on a hex map: it keeps the cell coordinate in position and moves the transform
 * to that cell's centre through HexagonMapManager. It also drives an optional Animator. It can set
 * parameters and fire the tBreak trigger, or play a state and poll each frame until it finishes,
 * then run a stored callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Tilemaps;

namespace IsoTilemapGame
{
    public class HexTilemapObject : MonoBehaviour
    {
        /// <summary>
        /// Cell coordinate; only this class and its subclasses can set it.
        /// </summary>
        public Vector3Int position
        {
            get;
            protected set;
        }

        //设置在对应坐标
        public void SetPosition(Vector3Int pos, HexMapLayer mapLayer)
        {
            position = pos;
            transform.position =HexagonMapManager.Instance().GetCellCenterWorld(pos, mapLayer);
        }

        /// <summary>
        /// Unlike the overload that takes a layer, this one uses GetCellCenterLocal and assigns the
        /// result to the world position.
        /// </summary>
        public virtual void SetPosition(Vector3Int pos)
        {
            position = pos;
            transform.position = HexagonMapManager.Instance().GetCellCenterLocal(pos);
        }

        public void SetScale(Vector3 scale)
        {
            transform.localScale = scale;
        }

        protected void Awake()
        {

        }

        protected void Start()
        {

        }
        protected void OnDestroy()
        {

        }

        public Animator m_Animator;

        public void SetAnimatorEnable(bool enable)
        {
            if (m_Animator == null)
            {
                return;
            }
            m_Animator.enabled = enable;
        }
        
        /// <summary>
        /// Re-enables a disabled Animator before firing tBreak so the trigger is processed; does
        /// nothing if there is no Animator.
        /// </summary>
        public void SetSpriteAnimator(string keyName, int nstateID)
        {
            if (m_Animator == null)
            {
                return;
            }
            m_Animator.SetInteger(keyName, nstateID);
            if (!m_Animator.isActiveAndEnabled)
            {
                m_Animator.enabled = true;
            }
            m_Animator.SetTrigger("tBreak");
        }

        public void SetSpriteAnimator(string keyName, float nstateID)
        {
            if (m_Animator == null)
            {
                return;
            }
            m_Animator.SetFloat(keyName, nstateID);
            if (!m_Animator.isActiveAndEnabled)
            {
                m_Animator.enabled = true;
            }
            m_Animator.SetTrigger("tBreak");
        }

        protected Action spriteAnimCallBack;

        public void RunSpriteAnimator(string state, int layer = 0, Action action = null)
        {
            if (m_Animator == null)
            {
                return;
            }
            if (!m_Animator.isActiveAndEnabled)
            {
                m_Animator.enabled = true;
            }
            m_Animator.Play(state, layer);
            // Only one callback is held, so a second call replaces the callback from the first.
            spriteAnimCallBack = action;
            StartCoroutine(WaitSpriteAnimationEnd(state, layer));
        }

        IEnumerator WaitSpriteAnimationEnd(string state, int layer = 0)
        {
            // Waits one frame so the Play call has taken effect before the state is read.
            yield return null;
            var curInfo = m_Animator.GetCurrentAnimatorStateInfo(layer);
            //已经执行到最后一帧（此方法存在一定误差）
            if (curInfo.normalizedTime >= 1)
            {
                // When the state finishes, runs the callback and disables the Animator.
                CreateEnd();
                m_Animator.enabled = false;
            }
            else
            {
                var nextInfo = m_Animator.GetNextAnimatorStateInfo(layer);
                // Polling continues while the state is current or being transitioned to. If
                // neither is the requested state, polling stops and the callback never runs.
                if (curInfo.IsName(state) || nextInfo.IsName(state))
                {
                    StartCoroutine(WaitSpriteAnimationEnd(state, layer));
                }
            }
        }

        public void CreateEnd()
        {
            spriteAnimCallBack?.Invoke();
        }
    }
}
