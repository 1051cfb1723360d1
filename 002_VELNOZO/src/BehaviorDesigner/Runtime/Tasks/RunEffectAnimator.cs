/*
 * Holds an effect handle, an animation ID and a trigger flag, with no task methods overridden.
 */
using System;
using EffectSystem;
namespace BehaviorDesigner.Runtime.Tasks
{
    public class RunEffectAnimator : Action
    {
        public SharedInt EffectHandle;
        public SharedInt AnimationID;
        public bool isTrigger;
    }
}
