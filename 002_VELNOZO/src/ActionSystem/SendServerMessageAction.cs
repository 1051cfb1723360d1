/*
 * Sends a network packet identified by Pid and Sid when the action starts, then reports Success on
 * the same tick. The three fields are read from the action data in the order Pid, Sid, LogSend.
 */
namespace ActionSystem
{
    public class SendServerMessageAction : Action
    {
        public int Pid;
        public int Sid;
        public bool LogSend = true;

        public override ActionType typeid =>  ActionType.SendServerMessage;

        public override void ReadActionData(ActionData data)
        {
            base.ReadActionData(data);
            Pid = data.ReadInt32();
            Sid = data.ReadInt32();
            LogSend = data.ReadBool();
        }

        protected override void OnActionRunnerComplete()
        {
        }

        protected override void OnEnd()
        {
        }

        protected override void OnStart()
        {
            NetWorkUnit.NetworkManager nm = NetWorkUnit.NetworkManager.Instance;
            // Both ids are truncated to a byte, so values above 255 wrap; for example, 256 becomes
            // 0.
            NetWorkUnit.NetPacket p = nm.CreatePacket((byte)Pid, (byte)Sid);
            nm.SendPacket(p);
        }

        protected override ActionStatus OnUpdate()
        {
            return ActionStatus.Success;
        }

    }
}
