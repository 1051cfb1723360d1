// Stand-in for the game server: listens on 127.0.0.1 only, over plain TCP or (with --ws) over
// WebSocket (ws://), does the server's side of the client's handshake (client salt in, server salt
// out, key CRC checked) and then reads the client's packets (tag, body length, body CRC16, header
// CRC16; the 4 checksum bytes XORed with the key) and answers each one with a packet of its own in
// the same format, carrying the same system id, message id and payload. A packet that fails a check
// closes the connection. It knows no game logic.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net.Sockets;
using System.Net.WebSockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Servers
{
    /// <summary>A packet as the server read it: the series, ids and payload of the client's body.</summary>
    public sealed class ClientPacket
    {
        public int Series;
        public byte SysId;
        public byte MsgId;
        public byte[] Payload;
    }

    public sealed class GameServer : IDisposable
    {
        const int HeaderLength = 12;
        const int Tag = 0xCCEE;
        const ushort HeaderSum = 0x765D;
        const int KeyOffset = 8254;
        const int MaxBody = 32768;

        readonly LoopbackListener listener;

        /// <summary>The port the server listens on (the one asked for, or the one given for 0).</summary>
        public int Port
        {
            get { return listener.Port; }
        }

        public bool WebSocket { get; private set; }
        /// <summary>Every packet read, in order, from all connections.</summary>
        public BlockingCollection<ClientPacket> Received { get; private set; }

        GameServer(int port, bool webSocket)
        {
            WebSocket = webSocket;
            Received = new BlockingCollection<ClientPacket>();
            listener = new LoopbackListener(port, Serve);
        }

        public static GameServer Start(int port, bool webSocket)
        {
            return new GameServer(port, webSocket);
        }

        public void Dispose()
        {
            listener.Dispose();
        }

        async Task Serve(TcpClient client)
        {
            string who = client.Client.RemoteEndPoint.ToString();
            try
            {
                using (client)
                {
                    client.NoDelay = true;
                    Link link = WebSocket ? await WsLink.Accept(client.GetStream(), listener.Token) : new TcpLink(client.GetStream(), listener.Token);
                    if (link == null)
                    {
                        Log(who, "not a WebSocket upgrade request");
                        return;
                    }
                    await Talk(link, who);
                    await link.Close();
                }
            }
            catch (Exception e)
            {
                if (!listener.Token.IsCancellationRequested)
                {
                    Log(who, "connection ended: " + e.Message);
                }
            }
        }

        async Task Talk(Link link, string who)
        {
            if (WebSocket)
            {
                byte[] forward = await link.ReadMessage();
                if (forward == null || !Encoding.UTF8.GetString(forward).StartsWith("tgw_l7_forward\r\n", StringComparison.Ordinal))
                {
                    Log(who, "no forward header: " + (forward == null ? "closed" : forward.Length + " bytes"));
                    return;
                }
            }
            byte[] clientSalt = await link.ReadExact(4);
            if (clientSalt == null)
            {
                return;
            }
            int serverSalt = RandomNumberGenerator.GetInt32(1, int.MaxValue);
            await link.Write(BitConverter.GetBytes(serverSalt));
            byte[] key = BitConverter.GetBytes((serverSalt ^ BitConverter.ToInt32(clientSalt, 0)) + KeyOffset);
            byte[] keyCrc = await link.ReadExact(2);
            if (keyCrc == null || BitConverter.ToUInt16(keyCrc, 0) != Crc16(key, 0, 4))
            {
                Log(who, "wrong key CRC");
                return;
            }
            Log(who, "handshake done");
            while (true)
            {
                byte[] head = await link.ReadExact(HeaderLength);
                if (head == null)
                {
                    Log(who, "closed by the client");
                    return;
                }
                XorSums(head, key);
                int length = BitConverter.ToInt32(head, 4);
                if (BitConverter.ToInt32(head, 0) != Tag || length < 6 || length > MaxBody)
                {
                    Log(who, "bad header: tag " + BitConverter.ToInt32(head, 0).ToString("X") + " length " + length);
                    return;
                }
                byte[] body = await link.ReadExact(length);
                if (body == null)
                {
                    return;
                }
                ushort headSum = BitConverter.ToUInt16(head, 10);
                WriteUShort(head, 10, HeaderSum);
                if (BitConverter.ToUInt16(head, 8) != Crc16(body, 0, length) || headSum != Crc16(head, 0, HeaderLength))
                {
                    Log(who, "bad checksum");
                    return;
                }
                ClientPacket packet = new ClientPacket
                {
                    Series = BitConverter.ToInt32(body, 0),
                    SysId = body[4],
                    MsgId = body[5],
                    Payload = new byte[length - 6],
                };
                Array.Copy(body, 6, packet.Payload, 0, packet.Payload.Length);
                Log(who, string.Format("packet series {0} sys {1} msg {2}, {3} bytes of payload", packet.Series, packet.SysId, packet.MsgId, packet.Payload.Length));
                Received.Add(packet);
                await link.Write(Answer(packet, key));
            }
        }

        /// <summary>The server's packet: header, then sysId, msgId and the payload (no series).</summary>
        static byte[] Answer(ClientPacket packet, byte[] key)
        {
            int length = 2 + packet.Payload.Length;
            byte[] frame = new byte[HeaderLength + length];
            BitConverter.GetBytes(Tag).CopyTo(frame, 0);
            BitConverter.GetBytes(length).CopyTo(frame, 4);
            frame[HeaderLength] = packet.SysId;
            frame[HeaderLength + 1] = packet.MsgId;
            packet.Payload.CopyTo(frame, HeaderLength + 2);
            WriteUShort(frame, 8, Crc16(frame, HeaderLength, length));
            WriteUShort(frame, 10, HeaderSum);
            WriteUShort(frame, 10, Crc16(frame, 0, HeaderLength));
            XorSums(frame, key);
            return frame;
        }

        static void XorSums(byte[] head, byte[] key)
        {
            for (int i = 8; i < 12; i++)
            {
                head[i] ^= key[i & 3];
            }
        }

        static void WriteUShort(byte[] buffer, int offset, ushort value)
        {
            buffer[offset] = (byte)value;
            buffer[offset + 1] = (byte)(value >> 8);
        }

        /// <summary>CRC-16 with polynomial 0x1021, reflected input and output, initial value 0.</summary>
        static ushort Crc16(byte[] data, int start, int length)
        {
            int crc = 0;
            for (int i = start; i < start + length; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0x8408 : crc >> 1;
                }
            }
            return (ushort)crc;
        }

        void Log(string who, string text)
        {
            Console.WriteLine("GameServer {0}: {1}", who, text);
        }

        /// <summary>usage: GameServer [--ws] PORT (0 picks a free port); runs until Ctrl+C.</summary>
        public static int Main(string[] args)
        {
            bool ws = args.Length == 2 && args[0] == "--ws";
            int port;
            if (args.Length != (ws ? 2 : 1) || !int.TryParse(args[args.Length - 1], out port))
            {
                Console.Error.WriteLine("usage: GameServer [--ws] PORT");
                return 2;
            }
            using (GameServer server = Start(port, ws))
            {
                Console.WriteLine("GameServer: listening on 127.0.0.1:{0} ({1})", server.Port, ws ? "ws" : "tcp");
                ManualResetEventSlim done = new ManualResetEventSlim();
                Console.CancelKeyPress += (sender, e) =>
                {
                    e.Cancel = true;
                    done.Set();
                };
                done.Wait();
            }
            return 0;
        }

        abstract class Link
        {
            /// <summary>n bytes, or null when the peer has closed.</summary>
            public abstract Task<byte[]> ReadExact(int n);
            public abstract Task<byte[]> ReadMessage();
            public abstract Task Write(byte[] data);
            public abstract Task Close();
        }

        sealed class TcpLink : Link
        {
            readonly Stream stream;
            readonly CancellationToken token;

            public TcpLink(Stream stream, CancellationToken token)
            {
                this.stream = stream;
                this.token = token;
            }

            public override async Task<byte[]> ReadExact(int n)
            {
                byte[] data = new byte[n];
                int got = 0;
                while (got < n)
                {
                    int read = await stream.ReadAsync(data, got, n - got, token);
                    if (read == 0)
                    {
                        return null;
                    }
                    got += read;
                }
                return data;
            }

            public override Task<byte[]> ReadMessage()
            {
                throw new NotSupportedException();
            }

            public override Task Write(byte[] data)
            {
                return stream.WriteAsync(data, 0, data.Length, token);
            }

            public override Task Close()
            {
                return Task.CompletedTask;
            }
        }

        /// <summary>A server-side WebSocket: each Write is one binary message; ReadExact reads
        /// across messages.</summary>
        sealed class WsLink : Link
        {
            const string Guid = "258EAFA5-E914-47DA-95CA-C5AB0DC85B11";
            readonly System.Net.WebSockets.WebSocket socket;
            readonly CancellationToken token;
            byte[] pending = new byte[0];

            WsLink(System.Net.WebSockets.WebSocket socket, CancellationToken token)
            {
                this.socket = socket;
                this.token = token;
            }

            /// <summary>Answers the HTTP upgrade request; null when it is not one.</summary>
            public static async Task<Link> Accept(Stream stream, CancellationToken token)
            {
                StringBuilder request = new StringBuilder();
                byte[] one = new byte[1];
                while (!request.ToString().EndsWith("\r\n\r\n", StringComparison.Ordinal))
                {
                    if (await stream.ReadAsync(one, 0, 1, token) == 0 || request.Length > 8192)
                    {
                        return null;
                    }
                    request.Append((char)one[0]);
                }
                string key = null;
                foreach (string line in request.ToString().Split("\r\n"))
                {
                    if (line.StartsWith("Sec-WebSocket-Key:", StringComparison.OrdinalIgnoreCase))
                    {
                        key = line.Substring(line.IndexOf(':') + 1).Trim();
                    }
                }
                if (key == null)
                {
                    byte[] refuse = Encoding.ASCII.GetBytes("HTTP/1.1 400 Bad Request\r\nContent-Length: 0\r\n\r\n");
                    await stream.WriteAsync(refuse, 0, refuse.Length, token);
                    return null;
                }
                string accept = Convert.ToBase64String(SHA1.HashData(Encoding.ASCII.GetBytes(key + Guid)));
                byte[] answer = Encoding.ASCII.GetBytes("HTTP/1.1 101 Switching Protocols\r\nUpgrade: websocket\r\nConnection: Upgrade\r\nSec-WebSocket-Accept: " + accept + "\r\n\r\n");
                await stream.WriteAsync(answer, 0, answer.Length, token);
                return new WsLink(System.Net.WebSockets.WebSocket.CreateFromStream(stream, new WebSocketCreationOptions { IsServer = true, KeepAliveInterval = TimeSpan.Zero }), token);
            }

            public override async Task<byte[]> ReadMessage()
            {
                MemoryStream message = new MemoryStream();
                byte[] buffer = new byte[8192];
                while (true)
                {
                    WebSocketReceiveResult result = await socket.ReceiveAsync(new ArraySegment<byte>(buffer), token);
                    if (result.MessageType == WebSocketMessageType.Close)
                    {
                        return null;
                    }
                    message.Write(buffer, 0, result.Count);
                    if (result.EndOfMessage)
                    {
                        return message.ToArray();
                    }
                }
            }

            public override async Task<byte[]> ReadExact(int n)
            {
                while (pending.Length < n)
                {
                    byte[] message = await ReadMessage();
                    if (message == null)
                    {
                        return null;
                    }
                    byte[] joined = new byte[pending.Length + message.Length];
                    pending.CopyTo(joined, 0);
                    message.CopyTo(joined, pending.Length);
                    pending = joined;
                }
                byte[] data = new byte[n];
                Array.Copy(pending, data, n);
                pending = pending.AsSpan(n).ToArray();
                return data;
            }

            public override Task Write(byte[] data)
            {
                return socket.SendAsync(new ArraySegment<byte>(data), WebSocketMessageType.Binary, true, token);
            }

            public override async Task Close()
            {
                if (socket.State == WebSocketState.Open || socket.State == WebSocketState.CloseReceived)
                {
                    await socket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, "", CancellationToken.None);
                }
            }
        }
    }
}
