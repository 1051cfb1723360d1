/*
 * Builds a packet from Pid and Sid and sends it through NetworkManager when the task starts. The
 * byte casts keep only the low byte, so in an unchecked context 300 becomes 44.
 */
using System;
using NetWorkUnit;

namespace BehaviorDesigner.Runtime.Tasks
{
    public class SendServerMessage : Action
    {
        public int Pid;
        public int Sid;
        public bool LogSend = true;
        public override void OnStart()
        {
            NetworkManager net = NetworkManager.Instance;
            NetPacket p = net.CreatePacket((byte)Pid, (byte)Sid, 0);
            net.SendPacket(p, 0);
        }
        public override TaskStatus OnUpdate()
        {
            return TaskStatus.Success;
        }
    }
}
