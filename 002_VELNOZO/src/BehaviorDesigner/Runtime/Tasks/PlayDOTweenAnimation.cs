/*
 * Restarts a DOTweenAnimation on this GameObject and keeps the task Running until that tween
 * reports completion through SetComplete. A non-empty TweenID picks the first component whose id
 * matches; otherwise the first DOTweenAnimation component is restarted.
 */
using System;
using DG.Tweening;
namespace BehaviorDesigner.Runtime.Tasks
{
    public class PlayDOTweenAnimation : Action
    {
        public SharedString TweenID;
        public bool IsComplete;
        DOTweenAnimation Tween = null;
        public override void OnStart()
        {
            // Pauses the tweens targeting this transform before one of them is restarted.
            transform.DOPause();
            // Starts out complete, so the task succeeds on its next update when no component
            // matches TweenID.
            IsComplete = true;
            Tween = null;
            if (TweenID != null && !string.IsNullOrEmpty(TweenID.Value))
            {
                var tweens = gameObject.GetComponents<DOTweenAnimation>();
                for (int i = 0; i < tweens.Length; i++)
                {
                    var tween = tweens[i];
                    if (tween.id == TweenID.Value)
                    {
                        Tween = tween;
                        Tween.DORestartById(TweenID.Value);
                        IsComplete = false;
                        break;
                    }
                }
            }
            else
            {
                Tween = gameObject.GetComponent<DOTweenAnimation>();
                Tween.DORestart(true);
                IsComplete = false;
            }
            if (Tween != null)
                Tween.tween.OnComplete(SetComplete);
        }
        public override TaskStatus OnUpdate()
        {

            if (IsComplete)
            {
                return TaskStatus.Success;
            }
            else
                return TaskStatus.Running;
        }

        /// <summary>
        /// Registers SetComplete on the tween again when the behavior finishes.
        /// </summary>
        public override void OnBehaviorComplete()
        {
            if (Tween != null)
            {
                Tween.tween.OnComplete(SetComplete);
            }
            base.OnBehaviorComplete();
        }

        void SetComplete()
        {
            IsComplete = true;
        }
    }

}
