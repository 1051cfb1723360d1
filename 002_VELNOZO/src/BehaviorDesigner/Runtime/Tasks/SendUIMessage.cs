/*
 * Raises a UIScheduleEvent carrying the open flag, the main-operation flag, the window name, the
 * nParam value, paramList and second. This happens either when the task starts or, with
 * OnCompleteOnly set, when the behavior completes.
 */
using System;
using MessageSystem;
using Common;
using UnityEngine;
namespace BehaviorDesigner.Runtime.Tasks
{

    public class SendUIMessage : Action
    {
        public bool openUI = true;
        public bool operationMain;
        public string windowName;
        public SharedInt nParam;
        public Vector4 paramList;
        public bool OnCompleteOnly;
        public bool MustSend;
        public float second;
        private bool _mHasMessageSended;

        public override void OnStart()
        {
            if (!OnCompleteOnly)
            {
                _mHasMessageSended = true;
                SendMessage();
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
        /// With OnCompleteOnly set, this always sends once. Otherwise it sends only if MustSend is
        /// set and OnStart did not send, so a normal run never sends twice.
        /// </summary>
        public override void OnBehaviorComplete()
        {
            if (!_mHasMessageSended && MustSend)
            {
                SendMessage();
            }
            else
            {
                if (OnCompleteOnly)
                {
                    SendMessage();
                }
            }
        }

        private void SendMessage()
        {
            MsgDispatcher.SendMessage(GlobalEventType.UIScheduleEvent, openUI, operationMain, windowName, nParam.Value, paramList, second);
        }
    }
}
