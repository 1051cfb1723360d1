/*
 * Sends Message with nParamArray, cast so that it travels as one object argument. The send happens
 * either in OnStart or, with OnCompleteOnly set, in OnBehaviorComplete; the task itself succeeds
 * on its first update.
 */
using System;
using MessageSystem;
using Common;
namespace BehaviorDesigner.Runtime.Tasks
{
    public class SendGameMessageEX : Action
    {
        public GlobalEventType Message = GlobalEventType.LModelShowEvent;
        public bool OnCompleteOnly;
        public bool MustSend;
        /// <summary>
        /// Set when OnStart sends and cleared only in OnReset; OnBehaviorComplete checks it so that
        /// MustSend still sends once when OnStart never ran.
        /// </summary>
        private bool _mHasMessageSended;

        public int[] nParamArray;
        public override void OnStart()
        {
            if (!OnCompleteOnly)
            {
                _mHasMessageSended = true;
                MsgDispatcher.SendMessage(Message, (object)nParamArray);
            }
        }
        public override TaskStatus OnUpdate()
        {
            return TaskStatus.Success;
        }
        public override void OnReset()
        {
            _mHasMessageSended = false;
        }
        public override void OnBehaviorComplete()
        {
            if (!_mHasMessageSended && MustSend)
            {
                MsgDispatcher.SendMessage(Message, (object)nParamArray);
            }
            else
            {
                if (OnCompleteOnly)
                {
                    MsgDispatcher.SendMessage(Message, (object)nParamArray);
                }
            }
        }
    }
}
