// Stand-in for UnityWebSocket's WebSocket: a real client over .NET's ClientWebSocket, for this
// machine only (a host other than 127.0.0.1 or localhost is refused with an error). As in the
// library, the events are raised on the main thread, from the frame loop.
using System;
using System.Collections.Concurrent;
using System.Net.WebSockets;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;

namespace UnityWebSocket
{
    public enum WebSocketState
    {
        Connecting,
        Open,
        Closing,
        Closed
    }

    public partial class OpenEventArgs : EventArgs
    {
    }

    public partial class MessageEventArgs : EventArgs
    {
        public byte[] RawData { get; private set; }

        internal MessageEventArgs(byte[] rawData)
        {
            RawData = rawData;
        }
    }

    public partial class CloseEventArgs : EventArgs
    {
        public ushort Code { get; private set; }
        public string Reason { get; private set; }

        internal CloseEventArgs(ushort code, string reason)
        {
            Code = code;
            Reason = reason;
        }
    }

    public partial class ErrorEventArgs : EventArgs
    {
        public string Message { get; private set; }

        internal ErrorEventArgs(string message)
        {
            Message = message;
        }
    }

    public partial class WebSocket
    {
        const ushort AbnormalClosure = 1006;

        readonly string address;
        readonly object sendLock = new object();
        Task sending = Task.CompletedTask;
        ClientWebSocket socket;
        CancellationTokenSource cancel;
        volatile WebSocketState state = WebSocketState.Closed;

        public event EventHandler<OpenEventArgs> OnOpen;
        public event EventHandler<MessageEventArgs> OnMessage;
        public event EventHandler<CloseEventArgs> OnClose;
        public event EventHandler<ErrorEventArgs> OnError;

        public WebSocket(string address)
        {
            this.address = address;
        }

        public WebSocketState ReadyState
        {
            get { return state; }
        }

        public void ConnectAsync()
        {
            if (state != WebSocketState.Closed)
            {
                return;
            }
            state = WebSocketState.Connecting;
            WebSocketDispatcher.Ensure();
            Uri uri;
            if (!Uri.TryCreate(address, UriKind.Absolute, out uri) || (uri.Scheme != "ws" && uri.Scheme != "wss"))
            {
                Post(() => Fail("invalid WebSocket address: " + address));
                return;
            }
            // The library connects to any host, whereas this stub refuses every host but these
            // two. The refusal is reported through OnError, and the state is left Closed without
            // raising OnClose.
            if (uri.Host != "127.0.0.1" && uri.Host != "localhost")
            {
                Post(() => Fail("connections to hosts other than 127.0.0.1 and localhost are refused: " + uri.Host));
                return;
            }
            socket = new ClientWebSocket();
            cancel = new CancellationTokenSource();
            Task.Run(() => Run(uri, socket, cancel.Token));
        }

        public void SendAsync(byte[] data)
        {
            Send(new ArraySegment<byte>(data), WebSocketMessageType.Binary);
        }

        public void CloseAsync()
        {
            if (state == WebSocketState.Connecting)
            {
                state = WebSocketState.Closing;
                cancel.Cancel();
                return;
            }
            if (state != WebSocketState.Open)
            {
                return;
            }
            state = WebSocketState.Closing;
            ClientWebSocket ws = socket;
            Task.Run(async () =>
            {
                try
                {
                    await ws.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, "", CancellationToken.None);
                }
                catch (Exception)
                {
                    cancel.Cancel();
                }
            });
        }

        // Sends go out one after another, in the order they were asked for.
        void Send(ArraySegment<byte> data, WebSocketMessageType type)
        {
            if (state != WebSocketState.Open)
            {
                return;
            }
            ClientWebSocket ws = socket;
            lock (sendLock)
            {
                sending = sending.ContinueWith(async previous =>
                {
                    try
                    {
                        await ws.SendAsync(data, type, true, CancellationToken.None);
                    }
                    catch (Exception e)
                    {
                        Post(() => RaiseError(e.Message));
                    }
                }).Unwrap();
            }
        }

        async Task Run(Uri uri, ClientWebSocket ws, CancellationToken token)
        {
            try
            {
                await ws.ConnectAsync(uri, token);
            }
            catch (Exception e)
            {
                Post(() => Fail(e.Message));
                return;
            }
            Post(() =>
            {
                if (state != WebSocketState.Connecting)
                {
                    return;
                }
                state = WebSocketState.Open;
                if (OnOpen != null)
                {
                    OnOpen(this, new OpenEventArgs());
                }
            });
            byte[] buffer = new byte[8192];
            System.IO.MemoryStream message = new System.IO.MemoryStream();
            try
            {
                while (true)
                {
                    WebSocketReceiveResult result = await ws.ReceiveAsync(new ArraySegment<byte>(buffer), token);
                    if (result.MessageType == WebSocketMessageType.Close)
                    {
                        ushort code = (ushort)(result.CloseStatus ?? WebSocketCloseStatus.Empty);
                        string reason = result.CloseStatusDescription ?? "";
                        if (ws.State == System.Net.WebSockets.WebSocketState.CloseReceived)
                        {
                            await ws.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, "", CancellationToken.None);
                        }
                        Post(() => Closed(code, reason));
                        return;
                    }
                    message.Write(buffer, 0, result.Count);
                    if (result.EndOfMessage)
                    {
                        byte[] data = message.ToArray();
                        message.SetLength(0);
                        Post(() =>
                        {
                            if (OnMessage != null)
                            {
                                OnMessage(this, new MessageEventArgs(data));
                            }
                        });
                    }
                }
            }
            catch (Exception e)
            {
                string error = e.Message;
                Post(() =>
                {
                    if (state == WebSocketState.Open)
                    {
                        RaiseError(error);
                    }
                    Closed(AbnormalClosure, error);
                });
            }
        }

        void Fail(string message)
        {
            state = WebSocketState.Closed;
            RaiseError(message);
        }

        void RaiseError(string message)
        {
            if (OnError != null)
            {
                OnError(this, new ErrorEventArgs(message));
            }
        }

        void Closed(ushort code, string reason)
        {
            if (state == WebSocketState.Closed)
            {
                return;
            }
            state = WebSocketState.Closed;
            if (OnClose != null)
            {
                OnClose(this, new CloseEventArgs(code, reason));
            }
        }

        static void Post(Action action)
        {
            WebSocketDispatcher.Post(action);
        }
    }

    // Runs the sockets' events on the main thread: an object kept across scenes that empties the
    // queue in its Update, made by the first connect.
    internal partial class WebSocketDispatcher : MonoBehaviour
    {
        static readonly ConcurrentQueue<Action> queue = new ConcurrentQueue<Action>();
        static WebSocketDispatcher instance;

        internal static void Post(Action action)
        {
            queue.Enqueue(action);
        }

        // Called on the main thread, by ConnectAsync.
        internal static void Ensure()
        {
            if (instance == null)
            {
                GameObject go = new GameObject("[UnityWebSocket]");
                DontDestroyOnLoad(go);
                instance = go.AddComponent<WebSocketDispatcher>();
            }
        }

        void Update()
        {
            Action action;
            while (queue.TryDequeue(out action))
            {
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
        }
    }
}
