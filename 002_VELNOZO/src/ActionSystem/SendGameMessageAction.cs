/*
 * Dispatches one game message with an integer parameter through MsgDispatcher, either on the
 * action's first tick or when the owning runner completes. The _mHasMessageSended flag is cleared
 * in OnAwake and limits sending to once per awake.
 */
using MessageSystem;

namespace ActionSystem
{
    public class SendGameMessageAction : Action
    {
        public int Message;
        public int nParam;
        public bool OnCompleteOnly;
        public bool MustSend;
        private bool _mHasMessageSended;

        public override ActionType typeid =>  ActionType.SendGameMessage;

        public override void ReadActionData(ActionData data)
        {
            base.ReadActionData(data);
            Message = data.ReadInt32();
            nParam = data.ReadInt32();
            OnCompleteOnly = data.ReadBool();
            MustSend = data.ReadBool();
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
            // With OnCompleteOnly false, the message goes out on the first tick. MustSend then
            // adds a second attempt at runner completion, which the flag turns into a no-op if the
            // first send already happened. With OnCompleteOnly true, nothing is sent until
            // completion.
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
            MsgDispatcher.SendMessage(Message, nParam);

        }
    }
}
