/*
 * Animates a pooled floating-text widget. Play places it at a start point and computes an end
 * point along a direction, and PlayAction starts DOTween move, scale and fade-in tweens. When the
 * fade-in completes, a fade-out begins after the stay time. When that fade-out completes, the
 * widget is recycled: it returns to the UIHUDFlow pool through OnDespwan, or it is destroyed when
 * it has no owner. m_Normal from Play scales the travel distance, the target scale and every
 * duration. OnSpwan is the pool's entry hook that links the widget to its owner and gives it an
 * ID.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace VELNOZO
{
    /// <summary>
    /// 飘字
    /// </summary>
    public class UIFlowComponent : VELNOZOWidgetBase, IUIFlow
    {
        public float fadeInTime = 0.2f;
        public float fadeOutTime = 0.2f;
        public float offset = 0.8f;
        public Ease moveEase = Ease.Linear;
        public float moveTime;
        public float scale = 1.5f;
        public Ease scaleEase = Ease.Linear;
        public float scaleTime = 0.5f;
        public CanvasGroup canvasCroup;
        protected UIHUDFlow m_FlowMrg;
        protected int m_prefabIndex;
        protected Transform m_Transform;
        protected Vector3 m_StartPos;
        protected Vector3 m_EndPos;
        protected float m_Time;
        protected float m_Normal;
        protected float m_stayTime;
        protected Tweener m_ScaleTweener;
        protected Tweener m_MoveTweenner;
        protected Tweener m_FadeTweener;
        protected int m_ID;
        protected Action<VELNOZOWidgetBase> m_OnDespwan;
        private void Awake()
        {
            m_Transform = this.transform;
        }

        private void Update()
        {
        }
        protected void StopAction()
        {
            // A tween is killed and its reference dropped only while it is playing.
            if (m_ScaleTweener != null && m_ScaleTweener.IsPlaying())
            {
                m_ScaleTweener.Kill();
                m_ScaleTweener = null;
            }
            if (m_MoveTweenner != null && m_MoveTweenner.IsPlaying())
            {
                m_MoveTweenner.Kill();
                m_MoveTweenner = null;
            }
            if (m_FadeTweener != null && m_FadeTweener.IsPlaying())
            {
                m_FadeTweener.Kill();
                m_FadeTweener = null;
            }
        }
        public void PlayAction()
        {
            StopAction();
            // A zero moveTime snaps straight to the end position instead of tweening.
            if (moveTime > 0)
            {
                m_MoveTweenner = m_Transform.DOMove(m_EndPos, moveTime * m_Normal);
                m_MoveTweenner.SetEase(moveEase);
            }
            else
            {
                m_Transform.position = m_EndPos;
            }

            if (scale > 0)
            {
                // Grows from the zero scale set in Play to scale*m_Normal; for example, scale 1.5
                // and normal 2 reach 3 over scaleTime*2 seconds.
                m_ScaleTweener = m_Transform.DOScale(scale * m_Normal, scaleTime * m_Normal);
                m_ScaleTweener.SetEase(scaleEase);
            }
            // The fade-in drives the rest of the lifecycle through its completion callback, for
            // example lasting 0.4 s when fadeInTime is 0.2 and normal is 2.
            m_FadeTweener = canvasCroup.DOFade(1, fadeInTime * m_Normal);
            m_FadeTweener.onComplete = OnFadeInComplte;
        }
        public void OnFadeInComplte()
        {
            // Stays fully visible for m_stayTime before fading out; completing this fade recycles
            // the widget.
            m_FadeTweener = canvasCroup.DOFade(0, fadeOutTime * m_Normal).SetDelay(m_stayTime);
            m_FadeTweener.onComplete = OnComplete;
        }

        public void FadeOut()
        {
            // Cancels either the fade-in or a pending delayed fade-out so the fade-out starts now;
            // the move and scale tweens keep running.
            if (m_FadeTweener != null && m_FadeTweener.IsPlaying())
            {
                m_FadeTweener.Kill();
                m_FadeTweener = null;
            }
            m_FadeTweener = canvasCroup.DOFade(0, fadeOutTime * m_Normal);
            m_FadeTweener.onComplete = OnComplete;
        }
        public void OnComplete()
        {
            Recycle();
        }
        public int GetID()
        {
            return m_ID;
        }

        public void Play(float normal, float _stayTime, Vector3 startPos, Vector3 dir)
        {
            m_Normal = normal;
            m_stayTime = _stayTime;
            // With scaling on, the widget starts at zero size and grows in PlayAction; otherwise
            // it holds its normalized size.
            if (scale > 0)
            {
                m_Transform.localScale = Vector3.zero;
            }
            else
            {
                m_Transform.localScale = Vector3.one * m_Normal;
            }
            m_Transform.position = startPos;

            // Example: offset 0.8, normal 2 and dir (0,1,0) put the end 1.6 units above the start
            // in world space.
            m_EndPos = startPos + m_Normal * offset * dir;
            PlayAction();
        }
        public void Stop()
        {
            FadeOut();
        }

        public void OnSpwan(UIHUDFlow mgr, int typo, Action<VELNOZOWidgetBase> onSpwanAction, Action<VELNOZOWidgetBase> onDespwan)
        {
            m_FlowMrg = mgr;
            m_prefabIndex = typo;
            // IDs come from a shared static counter on UIHUDFlow, so each spawn receives the next
            // number.
            m_ID = UIHUDFlow.s_globalID++;
            gameObject.SetActive(true);
            // As the last sibling it draws on top of the earlier children of the same parent.
            m_Transform.SetAsLastSibling();
            if (onSpwanAction != null)
            {
                onSpwanAction(this);
            }

            m_OnDespwan = onDespwan;
        }

        public void Recycle()
        {
            // A pooled widget is reset and handed back to its manager; a widget with no manager is
            // destroyed instead.
            if (m_FlowMrg != null)
            {
                OnDespwan();
                m_FlowMrg.Recycle(this);
            }
            else
            {
                UnityEngine.Object.Destroy(gameObject);
            }
        }

        public int GetPrefabType()
        {
            return m_prefabIndex;
        }
        public void OnDespwan()
        {
            StopAction();
            if (m_OnDespwan != null)
            {
                m_OnDespwan(this);
            }

            // Resets the widget so a reused one starts at unit scale and stays hidden until it is
            // spawned again.
            m_Time = float.MaxValue;
            m_Transform.localScale = Vector3.one;
            gameObject.SetActive(false);
        }
    }
}
