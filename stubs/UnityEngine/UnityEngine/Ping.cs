// Stand-in for UnityEngine.Ping. No run reaches beyond this machine: an address of this machine
// answers at once in 0 ms; any other address never answers, so the caller's own timeout ends the wait.
using System.Net;

namespace UnityEngine
{
    public partial class Ping
    {
        public Ping(string address)
        {
            ip = address;
            IPAddress parsed;
            if (IPAddress.TryParse(address, out parsed) && IPAddress.IsLoopback(parsed))
            {
                isDone = true;
                time = 0;
            }
        }

        public string ip { get; private set; }

        public bool isDone { get; private set; }

        /// <summary>The round trip in milliseconds, -1 while no answer has come.</summary>
        public int time { get; private set; } = -1;

        public void DestroyPing()
        {
        }
    }
}
