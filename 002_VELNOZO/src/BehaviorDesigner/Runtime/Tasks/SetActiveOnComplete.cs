/*
 * Succeeds at once and acts only when the whole behavior completes, calling SetActive(active) on
 * the GameObject resolved from targetGameObject. The change is therefore applied after the tree's
 * other tasks have run. OnReset drops the target and sets active back to false.
 */
using System;
using UnityEngine;
namespace BehaviorDesigner.Runtime.Tasks
{
    [TaskCategory("技能和通用行为/通用")]
    [TaskDescription("行为树结束的时候SetActive")]
    public class SetActiveOnComplete : Action
    {
        [Tooltip("The GameObject that the task operates on. If null the task GameObject is used.")]
        public SharedGameObject targetGameObject;
        [Tooltip("Active state of the GameObject")]
        public SharedBool active;

        public override TaskStatus OnUpdate()
        {
            return TaskStatus.Success;
        }
        public override void OnBehaviorComplete()
        {
            var go = GetDefaultGameObject(targetGameObject.Value);
            go.SetActive(active.Value);
        }

        public override void OnReset()
        {
            targetGameObject = null;
            active = false;
        }
    }
}
