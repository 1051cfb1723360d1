// Stand-in servers' shared part (compiled into each server): a TCP listener on 127.0.0.1 only that
// hands every connection to its server's handler on a pool thread, until it is disposed.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace Servers
{
    internal sealed class LoopbackListener : IDisposable
    {
        readonly TcpListener listener;
        readonly CancellationTokenSource stop = new CancellationTokenSource();
        readonly Func<TcpClient, Task> serve;

        public LoopbackListener(int port, Func<TcpClient, Task> serve)
        {
            this.serve = serve;
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            Task.Run(AcceptLoop);
        }

        /// <summary>The port listened on (the one asked for, or the one given for 0).</summary>
        public int Port { get; private set; }

        /// <summary>Cancelled when the listener is disposed.</summary>
        public CancellationToken Token
        {
            get { return stop.Token; }
        }

        public void Dispose()
        {
            stop.Cancel();
            listener.Stop();
        }

        async Task AcceptLoop()
        {
            while (!stop.IsCancellationRequested)
            {
                TcpClient client;
                try
                {
                    client = await listener.AcceptTcpClientAsync(stop.Token);
                }
                catch (Exception)
                {
                    return;
                }
                _ = Task.Run(() => serve(client));
            }
        }
    }
}
