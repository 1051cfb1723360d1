/*
 * Sends Message with nParam through MsgDispatcher, either when the task starts or, with
 * OnCompleteOnly set, when the behavior completes; the task itself succeeds at once.
 */
using System;
using MessageSystem;
using Common;
namespace BehaviorDesigner.Runtime.Tasks
{
    public class SendGameMessage : Action
    {
        public GlobalEventType Message = GlobalEventType.UIScheduleEvent;
        public int nParam;
        public bool OnCompleteOnly;
        public bool MustSend;
        private bool _mHasMessageSended;

        public override void OnStart()
        {
            if (!OnCompleteOnly)
            {
                _mHasMessageSended = true;
                MsgDispatcher.SendMessage(Message, nParam);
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
        /// <summary>
        /// With OnCompleteOnly set, exactly one send happens here. Otherwise a send happens here
        /// only if MustSend is set and OnStart never sent, for example when the task was not
        /// reached.
        /// </summary>
        public override void OnBehaviorComplete()
        {
            if (!_mHasMessageSended && MustSend)
            {
                MsgDispatcher.SendMessage(Message, nParam);
            }
            else
            {
                if (OnCompleteOnly)
                {
                    MsgDispatcher.SendMessage(Message, nParam);
                }
            }
        }
    }
}
