/*
 * Chains tweens on this object or on chosen transforms into one DOTween Sequence. Awake records
 * the local position, rotation and scale. InitAnimation builds the sequence from mDOTweens in list
 * order, scales each entry's value per axis by an offset and can attach a completion callback.
 * ResetSelf kills the sequence and restores the recorded transform and full CanvasGroup alpha, and
 * OnDestroy kills the sequence.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using DG.Tweening.Plugins.Options;
using UIFramework;

namespace Common
{
    [Serializable]
    public class DOTweenType
    {
        /// <summary>
        /// When this is null, the tween runs on the transform that owns the sequence.
        /// </summary>
        public Transform target;
        public AnimType type;
        public float duration = 1f;
        /// <summary>
        /// Gives the jump height for LocalJump, while num gives the number of jumps.
        /// </summary>
        public float strength = 1f;
        public int num = 1;
        public Ease easeType;

        /// <summary>
        /// When true, the tween joins the previous step and runs alongside it; otherwise it is
        /// appended after the sequence so far.
        /// </summary>
        public bool isJoinLast = false;
        public float delay = 0;

        [HideInInspector]
        public Vector3 value;
        /// <summary>
        /// Holds the end value for Scale (uniform) and Fade (alpha), while value is used by the
        /// move, rotate and jump types.
        /// </summary>
        [HideInInspector]
        public float endVlaue;
        [HideInInspector]
        public RotateMode optionalRotationMode = RotateMode.Fast;
    }

    public class DOTweenSequence : MonoBehaviour
    {
        [SerializeField]
        public List<DOTweenType> mDOTweens;

        private Vector3 originPos;
        private Quaternion quaternion;
        private Vector3 scale;

        private Sequence sequence;

        void Awake()
        {
            originPos = transform.localPosition;
            quaternion = transform.localRotation;
            scale = transform.localScale;
        }
        void Start()
        {
        }
        private void Run()
        {
            TweenCallback tweenCallback = null;
            // A unit offset leaves each value unchanged, and no callback is attached.
            InitAnimation(tweenCallback, new Vector3(1f, 1f, 1f));
        }

        private void ResetSelf()
        {
            if (sequence != null)
            {
                // Kill(false) stops the sequence without completing it, so the transform is then
                // set back by hand.
                sequence.Kill(false);
            }

            transform.localPosition = originPos;
            transform.localRotation = quaternion;
            transform.localScale = scale;

            CanvasGroup frame = transform.GetComponent<CanvasGroup>();
            if (frame != null)
            {
                frame.alpha = 1;
            }

        }

        public void InitAnimation(TweenCallback callback, Vector3 offset)
        {
            // Each call makes a fresh sequence and overwrites the reference, so ResetSelf and
            // OnDestroy kill only the latest one.
            sequence = DOTween.Sequence();
            for (int i = 0; i < mDOTweens.Count; i++)
            {
                DOTweenType mTween = mDOTweens[i];
                Transform mTranform = mTween.target;
                if (mTranform == null)
                    mTranform = transform;
                Tween mTweener = null;
                AnimType type = mTween.type;
                Vector3 mVector = mTween.value;
                // The offset scales each axis: value (2, 4, 0) with offset (0.5, 1, 1) gives (1,
                // 4, 0).
                mVector = new Vector3(mVector.x * offset.x, mVector.y * offset.y, mVector.z * offset.z);
                float duration = mTween.duration;
                switch (type)
                {
                    case AnimType.LocalMove:
                        mTweener = mTranform.DOLocalMove(mVector, duration, false);
                        break;
                    case AnimType.LocalRotate:
                        mTweener = mTranform.DOLocalRotate(mVector, duration, mTween.optionalRotationMode);
                        break;
                    case AnimType.Scale:
                        mTweener = mTranform.DOScale(mTween.endVlaue, duration);
                        break;
                    // The jump tween is itself a sequence, so it is held as a Tween and added to
                    // the sequence like the others.
                    case AnimType.LocalJump:
                        mTweener = mTranform.DOLocalJump(mVector, mTween.strength, mTween.num, duration);
                        break;
                    case AnimType.Fade:
                        // Fade needs a CanvasGroup on the target; without one no tween is made and
                        // the entry is skipped.
                        CanvasGroup mCanvasGroup = mTranform.GetComponent<CanvasGroup>();
                        if (mCanvasGroup != null)
                        {
                            mTweener = mCanvasGroup.DOFade(mTween.endVlaue, duration);
                        }
                        break;
                }

                if (mTweener != null)
                {
                    mTweener.SetEase(mTween.easeType);
                    if (mTween.isJoinLast)
                    {
                        if (mTween.delay > 0)
                            sequence.Join(mTweener.SetDelay(mTween.delay));
                        sequence.Join(mTweener);
                    }
                    else
                    {
                        if (mTween.delay > 0)
                            sequence.Append(mTweener.SetDelay(mTween.delay));
                        sequence.Append(mTweener);
                    }
                }

            }
            // The callback fires once the whole sequence has completed.
            if (callback != null)
                sequence.OnComplete(callback);
        }

        void OnDestroy()
        {
            if (sequence != null)
                sequence.Kill(false);
        }
    }
}
