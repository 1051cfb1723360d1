/*
 * Builds reusable DOTween tweens for this GameObject's rotation, scale and position from inspector
 * lists, or from a shared entry fetched by ID from GUIConfig, and plays them when the object is
 * enabled. Awake creates each tweener once, tags it with the GameObject as its target and turns
 * off auto-kill, so the tweens survive completion and can be played, restarted or rewound by
 * target. OnEnable or Start plays them according to PlayMode. OnDisable rewinds them and clears
 * IsStarted so the next enable plays them again, and OnDestroy kills them. DOTweenInfo is the
 * shared form of the three lists, with a name.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using DG.Tweening.Plugins.Options;

namespace Common
{
    [System.Serializable]
    public class DOTweenRotation
    {
        public DG.Tweening.RotateMode optionalRotationMode = DG.Tweening.RotateMode.Fast;//Rotation模式
        public float duration = 1f;//tween的过程,时间单位
        public Vector3 value;
        /// <summary>
        /// The delay comes before the tween starts, and Rewind(true) and Restart(gameObject, true)
        /// bring it back into play.
        /// </summary>
        public float delay = 0;
        public eDOTweenTransformType transformType = eDOTweenTransformType.eLocal;
        public Ease easeType = Ease.OutQuad;//Tween过程的效果
        /// <summary>
        /// When true, DOTween treats duration as a speed in units per second instead of a time.
        /// </summary>
        public bool speedBased = false;
    }
    [System.Serializable]
    public class DOTweenScale
    {
        public float duration = 1f;//tween的过程,时间单位
        public Vector3 value;
        public float delay = 0;
        public eDOTweenTransformType transformType = eDOTweenTransformType.eLocal;
        public Ease easeType = Ease.OutQuad;//Tween过程的效果
        public bool speedBased = false;
    }
    [System.Serializable]
    public class DOTweenMove
    {
        public float duration = 1f;//tween的过程,时间单位
        public Vector3 value;//最后目标位置为目标Transform.position值(世界/本地)，本地或者世界，看eposType
        public float delay = 0;
        /// <summary>
        /// For moves, eLocal and eWorld tween to value as an end position, while the blend types
        /// add value as an offset that can combine with other tweens.
        /// </summary>
        public eDOTweenTransformType transformType = eDOTweenTransformType.eLocal;        
        public Ease easeType = Ease.OutQuad;//Tween过程的效果
        public bool speedBased = false;
    }

    [System.Serializable]
    public class DOTweenInfo
    {
        [SerializeField]
        public List<DOTweenRotation> mDOTweenRotation;

        [SerializeField]
        public List<DOTweenScale> mDOTweenScale;

        [SerializeField]
        public List<DOTweenMove> mDOTweenMove;

        public string name;
    }
    public class DOTweenBuilder : MonoBehaviour
    {
        [SerializeField]
        public List<DOTweenRotation> mDOTweenRotation;

        [SerializeField]
        public List<DOTweenScale> mDOTweenScale;

        [SerializeField]
        public List<DOTweenMove> mDOTweenMove;

        /// <summary>
        /// With AutoPlay off, Start, OnEnable and OnDisable do nothing, so playback must be driven
        /// from elsewhere.
        /// </summary>
        public bool AutoPlay = true;
        /// <summary>
        /// Prevents a double play on first activation, when both OnEnable and Start run; OnDisable
        /// clears it.
        /// </summary>
        public bool IsStarted = false;

        /// <summary>
        /// 动画类型
        /// </summary>
        public eDOTweenPlayMode PlayMode = eDOTweenPlayMode.eOnce;

        /// <summary>
        /// Holds every tweener built in Awake, in rotation, scale and move order, for rewinding and
        /// killing.
        /// </summary>
        public List<Tweener> PlayingTweener;

        /// <summary>
        /// 动画ID
        /// </summary>
        public string sharedTweenID;

        void Awake()
        {
            // A set ID replaces all three inspector lists with the shared entry's lists before any
            // tween is built.
            if(sharedTweenID != "")
            {
                DOTweenInfo mInfo = VELNOZO.GUIConfig.Instance.GetDOTweenInfo(sharedTweenID);
                mDOTweenRotation = mInfo.mDOTweenRotation;
                mDOTweenScale = mInfo.mDOTweenScale;
                mDOTweenMove = mInfo.mDOTweenMove;
            }

            PlayingTweener = new List<Tweener>();

            if (mDOTweenRotation != null)
            {
                for (int i = 0; i < mDOTweenRotation.Count; i++)
                {
                    DOTweenRotation mRotate = mDOTweenRotation[i];
                    Tweener mDOTweener = null;
                    // Local and world rotations tween to value, while the blendable variants
                    // rotate by value so they can stack with other tweens on the same transform.
                    switch (mRotate.transformType)
                    {
                        case eDOTweenTransformType.eLocal:
                            mDOTweener = transform.DOLocalRotate(mRotate.value, mRotate.duration, mRotate.optionalRotationMode).SetDelay(mRotate.delay).SetEase(mRotate.easeType).SetSpeedBased(mRotate.speedBased);
                            break;
                        case eDOTweenTransformType.eWorld:
                            mDOTweener = transform.DORotate(mRotate.value, mRotate.duration, mRotate.optionalRotationMode).SetDelay(mRotate.delay).SetEase(mRotate.easeType).SetSpeedBased(mRotate.speedBased);
                            break;
                        case eDOTweenTransformType.eBlendLocal:
                            mDOTweener = transform.DOBlendableLocalRotateBy(mRotate.value, mRotate.duration, mRotate.optionalRotationMode).SetDelay(mRotate.delay).SetEase(mRotate.easeType).SetSpeedBased(mRotate.speedBased);
                            break;
                        case eDOTweenTransformType.eBlendWorld:
                            mDOTweener = transform.DOBlendableRotateBy(mRotate.value, mRotate.duration, mRotate.optionalRotationMode).SetDelay(mRotate.delay).SetEase(mRotate.easeType).SetSpeedBased(mRotate.speedBased);
                            break;
                    }
                    // Targeting the GameObject lets DOTween.Play and DOTween.Restart find these
                    // tweens by gameObject. With auto-kill off they remain after completion so
                    // they can replay and rewind, and recyclable lets DOTween pool them.
                    mDOTweener.SetTarget(gameObject);
                    mDOTweener.SetAutoKill(false);
                    mDOTweener.SetRecyclable(true);

                    PlayingTweener.Add(mDOTweener);
                }
            }

            if (mDOTweenScale != null)
            {
                for (int i = 0; i < mDOTweenScale.Count; i++)
                {
                    DOTweenScale mScale = mDOTweenScale[i];
                    Tweener mDOTweener = null;
                    switch (mScale.transformType)
                    {
                        // Scale has no world variant here: eLocal and eWorld both tween localScale
                        // to value, and both blend types scale by value.
                        case eDOTweenTransformType.eLocal:
                        case eDOTweenTransformType.eWorld:
                            mDOTweener = transform.DOScale(mScale.value, mScale.duration).SetDelay(mScale.delay).SetEase(mScale.easeType).SetSpeedBased(mScale.speedBased);
                            break;
                        case eDOTweenTransformType.eBlendLocal:
                        case eDOTweenTransformType.eBlendWorld:
                            mDOTweener = transform.DOBlendableScaleBy(mScale.value, mScale.duration).SetDelay(mScale.delay).SetEase(mScale.easeType).SetSpeedBased(mScale.speedBased);
                            break;
                    }
                    mDOTweener.SetTarget(gameObject);
                    mDOTweener.SetAutoKill(false);
                    mDOTweener.SetRecyclable(true);

                    PlayingTweener.Add(mDOTweener);
                }
            }

            if (mDOTweenMove != null)
            {

                for (int i = 0; i < mDOTweenMove.Count; i++)
                {
                    DOTweenMove mMove = mDOTweenMove[i];
                    Tweener mDOTweener = null;
                    switch (mMove.transformType)
                    {
                        case eDOTweenTransformType.eLocal:
                            // The false argument turns off snapping to integer positions.
                            mDOTweener = transform.DOLocalMove(mMove.value, mMove.duration, false).SetDelay(mMove.delay).SetEase(mMove.easeType).SetSpeedBased(mMove.speedBased);
                            break;
                        case eDOTweenTransformType.eWorld:
                            mDOTweener = transform.DOMove(mMove.value, mMove.duration, false).SetDelay(mMove.delay).SetEase(mMove.easeType).SetSpeedBased(mMove.speedBased);
                            break;
                        case eDOTweenTransformType.eBlendLocal:
                            mDOTweener = transform.DOBlendableLocalMoveBy(mMove.value, mMove.duration, false).SetDelay(mMove.delay).SetEase(mMove.easeType).SetSpeedBased(mMove.speedBased);
                            break;
                        case eDOTweenTransformType.eBlendWorld:
                            mDOTweener = transform.DOBlendableMoveBy(mMove.value, mMove.duration, false).SetDelay(mMove.delay).SetEase(mMove.easeType).SetSpeedBased(mMove.speedBased);
                            break;
                    }
                    mDOTweener.SetTarget(gameObject);
                    mDOTweener.SetAutoKill(false);
                    mDOTweener.SetRecyclable(true);

                    PlayingTweener.Add(mDOTweener);
                }
            }
        }
        /// <summary>
        /// Plays every tween whose target is this GameObject, which Awake set for all tweens built
        /// here.
        /// </summary>
        private void Run()
        {
            DG.Tweening.DOTween.Play(gameObject);
        }

        /// <summary>
        /// Restarts those tweens from the beginning; true includes their delays.
        /// </summary>
        private void Restart()
        {
            DG.Tweening.DOTween.Restart(gameObject, true);
        }

        void DORewind()
        {
            // Walks the list backwards, skips null or uninitialized tweens and rewinds the rest to
            // their start, delays included.
            for (int i = PlayingTweener.Count - 1; i > -1; i--)
            {
                Tween mTween = PlayingTweener[i];
                if (mTween != null && mTween.IsInitialized())
                    mTween.Rewind(true);
            }
        }
        void DOAnimation()
        {

            switch (PlayMode)
            {
                // eOnce only plays, so a finished tween stays at its end, while eRestart replays
                // from the start with delays; after OnDisable has rewound them, both start over.
                case eDOTweenPlayMode.eOnce:
                    DG.Tweening.DOTween.Play(gameObject);
                    break;
                case eDOTweenPlayMode.eRestart:
                    DG.Tweening.DOTween.Restart(gameObject, true);
                    break;
            }
        }

        void Start()
        {
            // On first activation OnEnable runs before Start, so Start usually returns on
            // IsStarted and plays only if OnEnable has not.
            if (AutoPlay == false) return;
            if (IsStarted) return;
            IsStarted = true;
            DOAnimation();
        }

        void OnEnable()
        {
            if (AutoPlay == false) return;
            if (IsStarted) return;
            IsStarted = true;
            DOAnimation();
        }

        void OnDisable()
        {
            if (AutoPlay == false) return;
            // Clearing IsStarted and rewinding lets the next OnEnable replay the tweens from their
            // start.
            IsStarted = false;
            if (PlayingTweener != null)
            {
                for (int i = 0; i < PlayingTweener.Count; i++)
                {
                    PlayingTweener[i].Rewind(true);
                }
            }
        }

        void OnDestroy()
        {
            // Kills tweens whose target is the Transform, then this builder's own tweens, which
            // target the GameObject.
            transform.DOKill();
            if (PlayingTweener != null)
            {
                for (int i = 0; i < PlayingTweener.Count; i++)
                {
                    if (PlayingTweener[i] != null)
                        PlayingTweener[i].Kill();
                }
            }
        }
    }
}
