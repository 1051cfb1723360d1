/*
 * Passes window settings read from the action data, plus the window id in variable slot 0, to
 * BossBornUIController.OnCreateWindow. Send timing follows the same OnCompleteOnly and MustSend
 * rules as the game-message action. The _mHasMessageSended flag is reset in OnAwake and limits it
 * to one call per awake.
 */
using MessageSystem;
using UnityEngine;

namespace ActionSystem
{
    public class SendUIMessageAction : Action
    {
        public bool openUI = true;
        public bool operationMain;
        public string windowName;
        public bool OnCompleteOnly;
        public bool MustSend;
        public Vector4 paramList;
        public float second;

        private bool _mHasMessageSended;
        public int nParam //OpenWindow界面ID   CloseWindow 通过WindowName关闭
        {
            get { return GetSharedVariable<int>(0); }
            set { SetSharedVariable(0, value); }
        }

        public override ActionType typeid =>  ActionType.SendUIMessage;

        public override void ReadActionData(ActionData data)
        {
            // The read order here must match the order in which the fields were written into the
            // action data.
            base.ReadActionData(data);
            openUI = data.ReadBool();
            operationMain = data.ReadBool();
            windowName = data.ReadString();
            OnCompleteOnly = data.ReadBool();
            MustSend = data.ReadBool();
            paramList = data.ReadVector4();
            second = data.ReadFloat();
        }
        protected override void OnAwake()
        {
            base.OnAwake();
            _mHasMessageSended = false;
        }

        protected override void OnStart()
        {
        }

        protected override ActionStatus OnUpdate()
        {
            if (!OnCompleteOnly)
            {
                SendMessage();
            }
            return ActionStatus.Success;
        }

        protected override void OnEnd()
        {
        }

        protected override void OnActionRunnerComplete()
        {
            if (MustSend || OnCompleteOnly)
            {
                SendMessage();
            }
        }

        private void SendMessage()
        {
            if (_mHasMessageSended)
                return;
            _mHasMessageSended = true;
            // The receiver gets the values by position in this fixed order, with the bools, the
            // int, the Vector4 and the float boxed. Reordering the array changes their meaning on
            // the receiving side.
            ActorSystem.BossBornUIController.Instance.OnCreateWindow(new object[] { openUI, operationMain, windowName, nParam, paramList, second });
        }
    }
}
