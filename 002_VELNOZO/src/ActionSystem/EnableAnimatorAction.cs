/*
 * Turns on animation playback for the GameObject held in variable slot 0. It prefers an Animator
 * and falls back to a legacy Animation component, which is also started with Play. All the work
 * happens in OnStart, and the action reports Success on its first tick. A missing object, or one
 * with neither component, is skipped without error.
 */
using UnityEngine;

namespace ActionSystem
{
    public class EnableAnimatorAction : Action
    {
        public GameObject InputGameObject
        {
            get { return GetSharedVariable<GameObject>(0); }
            set { SetSharedVariable(0, value); }
        }

        public override ActionType typeid =>  ActionType.EnableAnimator;

        protected override void OnStart()
        {
            if (InputGameObject)
            {
                Animator animator = InputGameObject.GetComponent<Animator>();
                if (animator)
                {
                    animator.enabled = true;
                }
                else
                {
                    Animation animation = InputGameObject.GetComponent<Animation>();
                    if (animation)
                    {
                        animation.enabled = true;
                        animation.Play();
                    }
                }
            }
        }

        protected override ActionStatus OnUpdate()
        {
            return ActionStatus.Success;
        }

        protected override void OnEnd()
        {
        }

        protected override void OnActionRunnerComplete()
        {
        }
    }
}
