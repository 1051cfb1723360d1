/*
 * Runs a client connection over a WebSocket and walks it through a fixed handshake before packets
 * can flow. Connect opens the socket; OnOpen reports the connection and sends a text forwarding
 * header plus a local time-based salt. The first message back must carry the remote salt, after
 * which a 2-byte key checksum is sent and the state becomes NS_COMMU. From then on each received
 * message is parsed as a single packet and queued in the shared NetPoolManager pool, while
 * SendToSrv encodes outgoing packets with the same Encoder. Disconnect moves to NS_CLOSE, drops
 * the socket and fires the disconnect listener once.
 */
using System;
using System.IO;
using System.Text;
using Common;
using UnityEngine;
using UnityWebSocket;
using Debug = UnityEngine.Debug;

namespace NetWorkUnit {
    public class NetWebSocket : INetProtocolInterface {
        public delegate void LogPacketDelegate(int flag, NetPacket packet);

        public delegate int ProcessNetMsgDelegate(ref byte[] buff, int buff_size, Encrypt encrypt);

        public delegate void PushNetPacketDelegate(NetPacket packet);

        public delegate void RecycleNetPacketDelegate(NetPacket packet);

        /// <summary>
        /// These counters are shared by every instance and hold byte totals received and handed to
        /// the socket; nothing here resets them.
        /// </summary>
        public static int S_DOWNLOADED = 0;
        public static int S_UPLOADED = 0;
        public static uint S_LATENCY = 0;
        private static int MAX_RECV_BUFF = 262144;

        public NetWebSocket() {
            webSocket = null;
            Encoder = new Encrypt();
        }

        public uint connectionID;
        public OnConnected OnConnectedCallback { get; set; }
        public OnCommunicated OnCommunicatedCallback { get; set; }
        public OnDisconnect OnDisconnectCallback { get; set; }
        public OnError OnErrorCallback { get; set; }
        public static LogPacketDelegate LogPacket { get; set; }

        public WebSocket webSocket { get; private set; }
        public string Address { get; private set; }

        public int Port { get; private set; }


        public Encrypt Encoder { get; private set; }

        /// <summary>
        /// Connection setup and teardown share _mConnLocker, while salt handling and packet parsing
        /// share _mRecvLocker.
        /// </summary>
        private readonly object _mConnLocker = new object();
        private readonly object _mRecvLocker = new object();
        private readonly object _mSendLocker = new object();
        /// <summary>
        /// The local salt is sent during the handshake and later given to the Encoder as its target
        /// salt.
        /// </summary>
        private int _mSalt = 0;
        /// <summary>
        /// Handshake progress runs NS_NONE, NS_CONNECT, NS_ENCRYREQ, NS_ENCRYACK, NS_COMMU, with
        /// NS_CLOSE after Disconnect; incoming messages are acted on only in NS_ENCRYACK and
        /// NS_COMMU.
        /// </summary>
        private NetStatus _mState;

        /// <summary>
        /// When the object is collected with a socket still set, the socket is closed without
        /// firing any listener.
        /// </summary>
        ~NetWebSocket() {
            if (webSocket != null) {
                webSocket.CloseAsync();
                webSocket = null;
            }
        }

        public void SetError(NetRet ret, int code, string msg, uint id) {
            Debug.Log(string.Format("WebSocket异常：{0} {1} {2}", code, msg, id));
            if (OnErrorCallback != null) OnErrorCallback(ret, code, msg, id);
        }

        public void OnSocketError(object sender, UnityWebSocket.ErrorEventArgs args) {
            SetError(NetRet.NS_RET_CONNECT_BEGIN_ERROR, -1, args.Message, connectionID);
        }

        public void OnClose(object sender, CloseEventArgs args) {
            // Close events from a socket replaced by a later Connect are ignored.
            if (sender != webSocket)
                return;
            SetError(NetRet.NS_RET_RECV_REMOTE_CLOSE, args.Code, args.Reason, connectionID);
        }

        void OnMessage(object sender, MessageEventArgs args) {
            ReceiveBody(sender, args);
        }

        public void SetConnectionID(uint id) {
            connectionID = id;
        }

        public void SetErrorListener(OnError listener) {
            OnErrorCallback = listener;
        }

        public void SetConnectedListener(OnConnected listener) {
            OnConnectedCallback = listener;
        }

        public void SetCommunicatedListener(OnCommunicated listener) {
            OnCommunicatedCallback = listener;
        }

        public void SetDisconnectListener(OnDisconnect listener) {
            OnDisconnectCallback = listener;
        }

        public string GetAddress() {
            return Address;
        }

        public int GetPort() {
            return Port;
        }

        public bool Connect(string address, int remotePort) {
            // A socket in any state but Closed is kept and reported as success, so calling Connect
            // again while connecting or open does nothing.
            if (webSocket != null && webSocket.ReadyState != WebSocketState.Closed) {
                Debug.LogError("webSocket is not closed!");
                return true;
            }

            try {
                lock (_mConnLocker) {
                    Address = address;
                    Port = remotePort;
                    _mState = NetStatus.NS_NONE;
                    string url;
                    // Config value 0, also the default, gives a secure wss URL; any other value
                    // gives plain ws.
                    if (AppDataModel.AppConfig_GetInt("WebSocketConnectType", 0) == 0)
                        url = string.Format("wss://{0}:{1}", address, remotePort);
                    else
                        url = string.Format("ws://{0}:{1}", address, remotePort);
                    webSocket = new WebSocket(url);
                    webSocket.OnOpen += OnOpen;
                    webSocket.OnMessage += OnMessage;
                    webSocket.OnError += OnSocketError;
                    webSocket.OnClose += OnClose;
                    if (LogPacket != null)
                        LogPacket(-1, null);
                    Debug.Log("Connect " + url);
                    webSocket.ConnectAsync();
                }
            }
            catch (Exception e) {
                Debug.LogError(string.Format("连接异常：{0}", e));
                // The socket is torn down before the error is reported; the error listener
                // survives Disconnect, so it still receives this call.
                Disconnect();
                SetError(NetRet.NS_RET_CONNECT_BEGIN_ERROR, -1, e.Message, connectionID);

                return false;
            }

            return true;
        }

        void OnOpen(object sender, OpenEventArgs args) {
            try {
                Debug.Log("webSocket OnOpen");
                // Only the first open of the current socket starts the handshake; a repeat, or an
                // open from an old socket, returns here.
                if (_mState != NetStatus.NS_NONE || webSocket == null)
                    return;
                if (sender != webSocket)
                    return;


                // The connected listener runs before any handshake bytes are sent.
                _mState = NetStatus.NS_CONNECT;
                if (OnConnectedCallback != null)
                    OnConnectedCallback(connectionID);

                _mState = NetStatus.NS_ENCRYREQ;
                if (_mState == NetStatus.NS_ENCRYREQ)
                    SetSafe();
            }
            catch (Exception e) {
                var error = 1006;
                Disconnect();
                SetError(NetRet.NS_RET_CONNECT_END_ERROR, error, e.Message, connectionID);
            }
        }

        /// <summary>
        /// Two sends go out in order: the text header naming the current address and port, then the
        /// 4-byte salt.
        /// </summary>
        void SetSafe() {
            var msg = string.Format("tgw_l7_forward\r\nHost:{0}:{1}\r\n\r\n", Address, Port);
            // The buffer is sized by character count, which equals the UTF-8 byte count only while
            // Address is ASCII.
            var data = new byte[msg.Length];
            Encoding.UTF8.GetBytes(msg, 0, msg.Length, data, 0);
            SendSync_Impl(data);

            // The salt is the current time as whole seconds since the Unix epoch, sent as 4 bytes
            // in the platform's byte order.
            _mSalt = Utils.ConvertDateTimeInt(DateTime.Now);
            var ss = BitConverter.GetBytes(_mSalt);
            SendSync_Impl(ss);
            _mState = NetStatus.NS_ENCRYACK;
        }


        private void ReceiveBody(object sender, MessageEventArgs args) {
            try {
                // Messages after Disconnect, or while the socket is not Open, are dropped unread.
                if (_mState == NetStatus.NS_CLOSE || webSocket == null ||
                    webSocket.ReadyState != WebSocketState.Open)
                    return;
                var body_buff = args.RawData;

                var body_recv_len = body_buff.Length;
                // A zero-length message is treated as the remote side closing.
                if (body_recv_len < 1) {
                    Disconnect();
                    SetError(NetRet.NS_RET_RECV_REMOTE_CLOSE, 1006, "closed", connectionID);
                    return;
                }

                S_DOWNLOADED += body_recv_len;
                // In NS_ENCRYACK the message is the remote salt; messages arriving in earlier
                // states fall through both branches and are ignored.
                if (_mState == NetStatus.NS_ENCRYACK) {
                    var salt_size = 0;
                    lock (_mRecvLocker) {
                        salt_size = RecvSalt(body_buff, body_recv_len); //推送盐值
                    }

                    // A message shorter than 4 bytes returns 0 and keeps the state, so the next
                    // message is tried as the salt; with 6 bytes the salt is read, the warning
                    // logged and the last 2 bytes discarded.
                    if (salt_size != body_recv_len)
                        Debug.LogWarning(string.Format("something after salt{0}", body_recv_len));
                }
                else if (_mState == NetStatus.NS_COMMU) ProcessNetMsg(body_buff);
            }
            catch (Exception e) {
                var error = 1006;
                Disconnect();

                Debug.LogWarning(string.Format("Recv Error:{0}", e.Message));
                SetError(NetRet.NS_RET_RECV_END_ERROR, error, e.Message, connectionID);
            }
        }

        private void ProcessNetMsg(byte[] buff) {
            lock (_mRecvLocker) {
                // The state is checked again inside the lock, so parsing starts only if the
                // connection is still in NS_COMMU at that point.
                if (_mState == NetStatus.NS_COMMU) ProcessNetMsg(buff, Encoder);
            }
        }

        private int RecvSalt(byte[] buf, int size) {
            if (_mState == NetStatus.NS_ENCRYACK && size >= 4) {
                // The remote salt is read from the first 4 bytes in platform byte order.
                var remote_salt = BitConverter.ToInt32(buf, 0);
                // SendKeyCrc already sets NS_COMMU, so the communicated listener runs with sending
                // enabled.
                SendKeyCrc(remote_salt);

                if (OnCommunicatedCallback != null)
                    OnCommunicatedCallback(connectionID);
                _mState = NetStatus.NS_COMMU;
                return 4;
            }

            return 0;
        }

        public void SendKeyCrc(int salt) {
            // The remote salt becomes the Encoder's self salt and the local one its target salt;
            // only the low 16 bits of the key checksum are sent, as 2 bytes.
            Encoder.SetSelfSalt(salt);
            Encoder.SetTargetSalt(_mSalt);
            var key = BitConverter.GetBytes((ushort)Encoder.GetKeyCRC());
            SendSync_Impl(key);
            _mState = NetStatus.NS_COMMU;
        }

        public bool SendToSrv(NetPacket pack) {
            return SendSync(pack);
        }

        protected bool SendSync(NetPacket pack) {
            // Before the handshake finishes, or after Disconnect, packets are refused and false is
            // returned.
            if (_mState != NetStatus.NS_COMMU)
                return false;

            // The packet is encoded with the shared Encoder before its bytes are taken for
            // sending.
            pack.Packet(Encoder);

            SendSync_Impl(pack.GetSendData());
            return true;
        }

        protected void SendSync_Impl(byte[] bts) {
            if (webSocket == null || webSocket.ReadyState != WebSocketState.Open)
                return;

            webSocket.SendAsync(bts);

            // The byte counter grows when bytes are handed to SendAsync, not when they reach the
            // server.
            S_UPLOADED += bts.Length;
        }

        public void Disconnect() {
            _mState = NetStatus.NS_CLOSE;
            // The disconnect listener is captured before all three lifecycle listeners are
            // cleared, so it fires at most once and later open or handshake events reach no one.
            var tmpEvent = OnDisconnectCallback;
            OnConnectedCallback = null;
            OnCommunicatedCallback = null;
            OnDisconnectCallback = null;
            try {
                lock (_mConnLocker) {
                    // Returning here with no socket still runs the finally block, so the captured
                    // listener fires even when nothing was open.
                    if (webSocket != null)
                        webSocket.CloseAsync();
                    else
                        return;
                }
            }
            catch (Exception e) {
                Debug.LogException(e);
            }
            finally {
                webSocket = null;
                if (tmpEvent != null)
                    tmpEvent();
            }
        }

        public void Update() { }

        public bool Status {
            get {
                // True only while a socket object exists and is not in the Open state.
                return webSocket != null && !(webSocket.ReadyState == WebSocketState.Open);
            }
        }

        public enum ReadNetPackCode {
            eOK,
            eReadNext,
            eNeedMergePackage,
            eError
        }

        /// <summary>
        /// Treats the whole buffer as one packet: it checks the length, the tag and the declared
        /// data length, then unpacks a pooled packet. The packet is queued for the update loop only
        /// in NS_COMMU, and bytes past its end are ignored.
        /// </summary>
        public ReadNetPackCode ReadNetPack(byte[] buff, Encrypt encrypt) {
            int readablebytes = buff.Length;
            if (readablebytes < NetBitStream.HEADER_LENGTH) {
                Debug.LogErrorFormat("WebSocket NetPacket length[{0}] is less HEADER_LENGTH bytes last_sid={1} last_pid={2}", readablebytes, last_sid, last_pid);
                return ReadNetPackCode.eError;
            }

            var tag = BitConverter.ToUInt16(buff, NetBitStream.TAG_OFFSET);
            if (tag != NetPacket.TAG_VALUE) {
                Debug.LogErrorFormat("WebSocket NetPacket no header TAG_VALUE found skip [{0}] bytes last_sid={1} last_pid={2}", readablebytes, last_sid, last_pid);
                return ReadNetPackCode.eError;
            }

            var pack_len = BitConverter.ToInt32(buff, NetBitStream.DATALEN_OFFSET);
            // The declared data length plus the header must fit in the message; with a data length
            // of 100, at least 100 + HEADER_LENGTH bytes are needed.
            var netPacketsize = pack_len + NetBitStream.HEADER_LENGTH;
            if (netPacketsize > readablebytes) {
                Debug.LogErrorFormat("WebSocket NetPacket Data length[{0}] is less HEADER_LENGTH bytes last_sid={1} last_pid={2}", netPacketsize, last_sid, last_pid);
                return ReadNetPackCode.eError;
            }


            var poolManager = NetPoolManager.Instance();
            var recvPacket = poolManager.GetNetPacket();
            recvPacket.UnPacket(buff, 0, netPacketsize, pack_len);
            last_sid = recvPacket.SysId;
            last_pid = recvPacket.MsgId;
            last_size = netPacketsize;
            if (_mState == NetStatus.NS_COMMU) {
                // Packets are stamped with the connection id so NetWorkService can skip packets
                // from an older connection.
                recvPacket.connectionID = connectionID;
                poolManager.AddRecvPacket(recvPacket);
            }

            return ReadNetPackCode.eOK;
        }

        /// <summary>
        /// These fields are shared by all instances, set from the last parsed packet and printed by
        /// the error logs above.
        /// </summary>
        public static int last_sid = 0;
        public static int last_pid = 0;
        public static int last_size = 0;

        protected int ProcessNetMsg(byte[] buff, Encrypt encrypt) {
            // The parse result is discarded, and 0 is returned in every case.
            ReadNetPack(buff, encrypt);
            return 0;
        }
    }
}
