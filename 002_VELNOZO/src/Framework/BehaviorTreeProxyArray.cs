/*
 * Keeps a list of behavior tree proxy components on this GameObject and forwards calls to one of
 * them, picked by its index in that list. InitBehaviors must run first, because every other method
 * reads Behaviors[index] and fails while the list is null. A typical sequence is SetupBehavior to
 * stop a running tree and apply a configured behavior through BehaviorActionConfig, then
 * EnableBehavior. The variable setters and event senders hand each key or event name and its
 * values straight to the chosen proxy.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using EntitySystem;
using BehaviorDesigner.Runtime.Tasks;
//行为树管理器
namespace Framework
{
    public class BehaviorTreeProxyArray : Common.Scheduler
    {
        public List<BehaviorTreeProxy> Behaviors;
        //初始化Behavior
        public void InitBehaviors(int count)
        {
            // Creates count new proxy components on this GameObject and replaces the list. A count
            // of 0 leaves the list empty, and a negative count throws from the List constructor.
            Behaviors = new List<BehaviorTreeProxy>(count);
            for (int i = 0; i < count; i++)
            {
                Behaviors.Add(gameObject.AddComponent<BehaviorTreeProxy>());
            }
        }
        //禁用
        public void DisableBehavior(int index, bool pause)
        {
            var behavior_tree = Behaviors[index];
            // Only a tree whose status is Running is disabled. Any other status makes this call do
            // nothing, so it can be called on an idle slot.
            if (behavior_tree.ExecutionStatus == TaskStatus.Running)
            {
                behavior_tree.DisableBehavior(pause);
            }
        }
        //设置行为树
        public void SetupBehavior(int index, int behaviorIndex)
        {
            var behavior_tree = Behaviors[index];
            // Any running tree is stopped with pause false before the new behavior is applied.
            // SetupBehavior does not call EnableBehavior, so the caller must start the tree
            // afterwards.
            DisableBehavior(index, false);
            Common.Singleton<BehaviorActionConfig>.Instance().SetupBehavior(behavior_tree, behaviorIndex);
        }
        //开启Behavior
        public void EnableBehavior(int index)
        {
            var behavior_tree = Behaviors[index];
            behavior_tree.EnableBehavior();
        }//是否可用
        //运行中：Running = 3
        public int GetBehaviorState(int index)
        {
            // Returns the TaskStatus as a plain int for callers that compare numbers.
            return (int)Behaviors[index].ExecutionStatus;
        }
        //设置int值
        public void SetBehaviorValueInt(int index, string key, int value)
        {
            var behavior_tree = Behaviors[index];
            behavior_tree.SetVariableValue(key, value);
        }
        //设置bool值
        public void SetBehaviorValueBool(int index, string key, bool value)
        {
            var behavior_tree = Behaviors[index];
            behavior_tree.SetVariableValue(key, value);
        }
        //设置float值
        public void SetBehaviorValueFloat(int index, string key, float value)
        {
            var behavior_tree = Behaviors[index];
            behavior_tree.SetVariableValue(key, value);
        }
        public void SetBehaviorValueString(int index, string key, string value)
        {
            var behavior_tree = Behaviors[index];
            behavior_tree.SetVariableValue(key, value);
        }
        //设置transform值
        public void SetBehaviorValueTransform(int index, string key, Transform value)
        {
            var behavior_tree = Behaviors[index];
            behavior_tree.SetVariableValue(key, value);
        }
        //设置vector3值
        public void SetBehaviorValueVector3(int index, string key, Vector3 value)
        {
            var behavior_tree = Behaviors[index];
            behavior_tree.SetVariableValue(key, value);
        }
        //设置vector3值
        public void SetBehaviorValueXZ(int index, string key, float x, float z)
        {
            var behavior_tree = Behaviors[index];
            // Builds a vector on the ground plane with y forced to 0: x 3 and z -2 become (3, 0,
            // -2). It goes through the proxy's own SetBehaviorValueVector3 rather than
            // SetVariableValue.
            behavior_tree.SetBehaviorValueVector3(key, new Vector3(x, 0f, z));
        }
        public void SetBehaviorValueStringArray(int index, string key, string[] value)
        {
            var behavior_tree = Behaviors[index];
            behavior_tree.SetVariableValue(key, value);
        }
        //发送无参事件（eventname 需与节点中定义的事件名保持一致）
        public void SendBehaviorEvent(int index, string eventname)
        {
            var behavior_tree = Behaviors[index];
            behavior_tree.SendEvent(eventname);
        }
        /// <summary>
        /// The event senders below differ only in how many values they pass to SendEvent, one or
        /// two, in the order given.
        /// </summary>
        public void SendBehaviorEventString(int index, string eventname, string value)
        {
            var behavior_tree = Behaviors[index];
            behavior_tree.SendEvent(eventname, value);
        }
        public void SendBehaviorEventVector3(int index, string eventname, Vector3 value)
        {
            var behavior_tree = Behaviors[index];
            behavior_tree.SendEvent(eventname, value);
        }
        public void SendBehaviorEventStringString(int index, string eventname, string value0, string value1)
        {
            var behavior_tree = Behaviors[index];
            behavior_tree.SendEvent(eventname, value0, value1);
        }
        public void SendBehaviorEventStringVector3(int index, string eventname, string value0, Vector3 value1)
        {
            var behavior_tree = Behaviors[index];
            behavior_tree.SendEvent(eventname, value0, value1);
        }
        public void SendBehaviorEventVector3Vector3(int index, string eventname, Vector3 value0, Vector3 value1)
        {
            var behavior_tree = Behaviors[index];
            behavior_tree.SendEvent(eventname, value0, value1);
        }
        public void SendBehaviorEventStringArray(int index, string eventname, string[] value)
        {
            var behavior_tree = Behaviors[index];
            behavior_tree.SendEvent(eventname, value);
        }
        public void SetBehaviorValueGameObject(int index, string key, GameObject value)
        {
            var behavior_tree = Behaviors[index];
            // GameObject values go through the proxy's SetBehaviorValueGameObject, not
            // SetVariableValue like the other setters.
            behavior_tree.SetBehaviorValueGameObject(key, value);
        }
        public void SetBehaviorValue(int index, string key, System.Object value)
        {
            var behavior_tree = Behaviors[index];
            // Untyped fallback: the value is passed as object, so its type is left to the proxy.
            behavior_tree.SetVariableValue(key, value);            
        }
    }
}
