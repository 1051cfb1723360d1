/*
 * Runs one TCP client connection: an asynchronous connect, a handshake that swaps salts to set up
 * Encrypt, an asynchronous receive loop that cuts the byte stream into NetPackets for
 * NetPoolManager's receive queue, and sending in sync, async or queued mode. _mState moves
 * NS_CONNECT → NS_ENCRYREQ → NS_ENCRYACK → NS_COMMU and becomes NS_CLOSE on Disconnect. Packets
 * are sent or decoded only in NS_COMMU. _mRecvBuff holds bytes between reads, and _mNextOffset
 * counts the leftover bytes of an incomplete packet. The queued modes need Update to be called
 * repeatedly to flush batches. Every failure calls Disconnect and then reports through
 * OnErrorCallback.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Collections.Generic;
using Debug = UnityEngine.Debug;

namespace NetWorkUnit
{
    /// <summary>
    /// 错误事件.
    /// </summary>
    public struct NetErrorEvent
    {
        public NetRet m_errorType; //< 发生错误的类型，建链错误、发包错误、收包错误
        public SocketError m_errorCode; //< 只有建链，连接断开返回错误才有效值。
        public string m_errorMsg; //错误原因（部分）
        public uint m_connectID;

        /// <summary>
        /// The int code is cast straight to SocketError; callers here pass -1 or 0 when there is no
        /// real socket error.
        /// </summary>
        public NetErrorEvent(NetRet ret, int code, string msg, uint id)
        {
            m_errorType = ret;
            m_errorCode = (SocketError)code;
            m_errorMsg = msg;
            m_connectID = id;
        }
    }

    /// <summary>
    /// 网络连接 TCP
    /// </summary>
    public class NetTCP : INetProtocolInterface
    {
        #region 公共属性
        /// <summary>
        /// 统计接收到的总字节数
        /// </summary>
        public static int S_DOWNLOADED = 0;

        /// <summary>
        /// 统计发送的总字节数
        /// </summary>
        public static int S_UPLOADED = 0;

        /// <summary>
        /// 网络延迟
        /// </summary>
        public static uint S_LATENCY = 0;

        /// <summary>
        /// This is static, so every NetTCP instance shares it. SendToSrv and Update read it on each
        /// call, and any value other than Sync or Async takes the queued path in SendToSrv.
        /// </summary>
        public static NetTCPSendMethodType sendMethodType = NetTCPSendMethodType.QueueSync;
        #endregion

        #region 静态成员
        /// <summary>
        /// 游戏服务器数据接受缓存区大小
        /// </summary>
        int MAX_RECV_BUFF = 256 * 1024; //256KB

        /// <summary>
        /// A NetworkStream over the given socket that also keeps a reference to one packet.
        /// </summary>
        public class NetPacketStream : NetworkStream
        {
            private NetPacket _netPacket;

            public NetPacketStream(Socket socket, NetPacket packet)
                : base(socket)
            {
                _netPacket = packet;
            }
        }


        /// <summary>
        /// 适应TSS在WIFI下的网络波动导致断开
        /// </summary>
        private static readonly int s_RECV_TIMEOUT = 5 * 60 * 1000; // 5分钟
        /// <summary>
        /// A 1000 ms limit on the blocking Socket.Send used by SendSync_Impl; the receive limit
        /// above is five minutes.
        /// </summary>
        private static readonly int s_SEND_TIMEOUT = 1000;

        #endregion

        #region 成员变量
        /// <summary>
        /// 连接ID
        /// </summary>
        public uint connectionID;

        /// <summary>
        /// 本地盐值
        /// </summary>
        private int _mSalt;

        /// <summary>
        /// Connection state that callbacks on other threads check before they act; Disconnect sets
        /// NS_CLOSE first so pending callbacks give up.
        /// </summary>
        private NetStatus _mState;
        /// <summary>
        /// Number of bytes at the start of _mRecvBuff kept from earlier reads because they belong
        /// to a packet not yet complete; the next BeginReceive writes after them.
        /// </summary>
        private int _mNextOffset;
        /// <summary>
        /// Receive buffer, replaced by one twice as large when leftover bytes fill it.
        /// </summary>
        private byte[] _mRecvBuff;
        #endregion

        #region 默认构造
        /// <summary>
        /// Only allocates the buffer and encryptor; no socket exists until Connect.
        /// </summary>
        public NetTCP()
        {
            Socket = null;
            _mRecvBuff = new byte[MAX_RECV_BUFF]; //公用接受、解析缓冲区
            Encoder = new Encrypt();
        }

        /// <summary>
        /// Closes a socket still held when the object is collected.
        /// </summary>
        ~NetTCP()
        {
            if (Socket != null)
            {
                Socket.Close();
                Socket = null;
            }
        }

        #endregion
        /// <summary>
        /// 连接成功回调，参数表示连接的ID
        /// </summary>
        public OnConnected OnConnectedCallback { get; set; }

        /// <summary>
        /// 回调设置
        /// </summary>
        public OnCommunicated OnCommunicatedCallback { get; set; }

        /// <summary>
        /// 断开回调
        /// </summary>
        public OnDisconnect OnDisconnectCallback { get; set; }

        public delegate void RecycleNetPacketDelegate(NetPacket packet);

        public RecycleNetPacketDelegate RecycleNetPacketHandler { get; set; }

        /// <summary>
        /// 网络错误
        /// </summary>
        public OnError OnErrorCallback { get; set; }

        public delegate void LogPacketDelegate(int flag, NetPacket packet);

        /// <summary>
        /// Static hook shared by all connections: Connect calls it with (-1, null), and
        /// NetPoolManager.GetRecvPacket calls it with (0, packet).
        /// </summary>
        public static LogPacketDelegate LogPacket { get; set; }

        public string Address { get; private set; }

        public int Port { get; private set; }

        public Socket Socket { get; private set; }

        public Encrypt Encoder { get; private set; }

        //主链接线程锁
        private readonly object _mConnLocker = new object();

        //主接受线程锁
        private readonly object _mRecvLocker = new object();

        //主发送线程锁
        private readonly object _mSendLocker = new object();

        //指定网关使用的key
        public string StringKeyForConnection { get; set; }

        /// <summary>
        /// Does nothing when no error listener is set; the code reaches the listener as an int.
        /// </summary>
        public void SetError(NetRet ret, SocketError code, string msg, uint id)
        {
            if (null != OnErrorCallback)
                OnErrorCallback(ret, (int)code, msg, id);
        }

        public void SetConnectionID(uint id)
        {
            connectionID = id;
        }
        public void SetErrorListener(OnError listener)
        {
            OnErrorCallback = listener;
        }

        public void SetConnectedListener(OnConnected listener)
        {
            OnConnectedCallback = listener;
        }

        public void SetCommunicatedListener(OnCommunicated listener)
        {
            OnCommunicatedCallback = listener;
        }

        public void SetDisconnectListener(OnDisconnect listener)
        {
            OnDisconnectCallback = listener;
        }

        public string GetAddress()
        {
            return Address;
        }

        public int GetPort()
        {
            return Port;
        }
        /// <summary>
        /// 连接网络
        /// </summary>
        public bool Connect(string address, int remotePort)
        {
            //如果链接已经建立则直接返回
            if (null != Socket && Socket.Connected)
            {
                // When already connected this returns true without using the new address or port.
                return true;
            }


            try
            {
                lock (_mConnLocker)
                {
                    Address = address;
                    Port = remotePort;
                    // Leftover bytes from an earlier connection must not be merged into the new
                    // stream.
                    _mNextOffset = 0;

                    // IPAddress.Parse takes only a literal IP. A host name throws here, which is
                    // caught below and turned into Disconnect, NS_RET_CONNECT_BEGIN_ERROR and a
                    // false return.
                    var endPoint = new IPEndPoint(IPAddress.Parse(address), remotePort);


                    Socket = new Socket(endPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                    Socket.SendTimeout = s_SEND_TIMEOUT;
                    Socket.ReceiveTimeout = s_RECV_TIMEOUT;
                    Socket.NoDelay = true;
                    // Set before BeginConnect so ConnectionCallback's state check passes.
                    _mState = NetStatus.NS_CONNECT;
                    Debug.LogFormat("NetTCP.BeginConnect {0} {1} -> {2} {3} {4}", address, remotePort, endPoint.Address, endPoint.Port, endPoint.AddressFamily);
                    if (LogPacket != null)
                    {
                        LogPacket(-1, null);
                    }

                    // The socket is passed as async state so the callback can tell whether Connect
                    // or Disconnect has replaced it since then.
                    Socket.BeginConnect(endPoint, ConnectionCallback, Socket);
                }
            }
            catch (Exception ex)
            {
                Disconnect();
                SetError(NetRet.NS_RET_CONNECT_BEGIN_ERROR, (SocketError)(-1),
                   ex.Message, connectionID);
                return false;
            }
            // True means only that the attempt started; the outcome arrives through
            // ConnectionCallback, the connected listener or the error listener.
            return true;
        }

        private void ConnectionCallback(IAsyncResult ar)
        {
            try
            {
                // Disconnect ran before the connect finished, so the result is ignored.
                if (NetStatus.NS_CONNECT != _mState || null == Socket)
                {
                    return;
                }

                var socket = (Socket)ar.AsyncState;
                // A result for a socket from an earlier Connect call is dropped.
                if (socket != Socket)
                {
                    return;
                }

                _mState = NetStatus.NS_CONNECT;
                // EndConnect throws if the connect failed, so the connected callback and handshake
                // run only after success.
                socket.EndConnect(ar);

                if (null != OnConnectedCallback)
                    OnConnectedCallback(connectionID);

                // The handshake step: SetSafe sends the key and local salt and moves the state to
                // NS_ENCRYACK.
                _mState = NetStatus.NS_ENCRYREQ;

                if (NetStatus.NS_ENCRYREQ == _mState)
                    SetSafe();

                // Starts the receive loop; while the state is NS_ENCRYACK, its first read is taken
                // as the server's salt.
                Receive();
            }
            catch (Exception ex)
            {
                // 网络连接完成处理过程
                SocketError errorCode = (SocketError)(-1);
                // Only a SocketException carries a real code; other exceptions report -1.
                if (ex.GetType() == typeof(SocketException))
                    errorCode = ((SocketException)ex).SocketErrorCode;
                Disconnect();
                SetError(NetRet.NS_RET_CONNECT_END_ERROR, errorCode, ex.Message, connectionID);
            }
        }
        /// <summary>
        /// 产生盐值 直接发给服务器
        /// </summary>
        private void SetSafe()
        {
            // An optional gateway key is sent first as raw bytes, before the salt.
            if (!string.IsNullOrEmpty(StringKeyForConnection))
            {
                //直接转化为二进制数据
                var bytes = StringKeyForConnection;
                // The array is sized by character count, so it matches the UTF-8 output only when
                // each character takes one byte, as in ASCII.
                var keyBytes = new byte[bytes.Length];
                System.Text.Encoding.UTF8.GetBytes(bytes, 0, bytes.Length, keyBytes, 0);
                SendSync_Impl(keyBytes, keyBytes.Length);
            }

            //拿到时间作为盐
            _mSalt = Utils.ConvertDateTimeInt(DateTime.Now);
            //转为byte数据
            var data = BitConverter.GetBytes(_mSalt);

            //发包
            SendSync_Impl(data, data.Length);
            // From here on, received bytes are read as the server's salt until RecvSalt switches
            // to NS_COMMU.
            _mState = NetStatus.NS_ENCRYACK;
        }
        /// <summary>
        /// 设置接受数据异步回调
        /// </summary>
        public void Receive()
        {
            // After Disconnect the loop stops because no new read is posted.
            if (null == Socket)
            {
                return;
            }
            // Reads go after the leftover bytes. For example, with a 262144-byte buffer and 100
            // leftover bytes, up to 262044 bytes are read at offset 100.
            int bufferSize = MAX_RECV_BUFF - _mNextOffset;
            lock (_mRecvLocker)
            {
                Socket.BeginReceive(_mRecvBuff, _mNextOffset, bufferSize, 0, ReceiveBody, Socket);
            }
        }

        /// <summary>
        /// 接收数据回调包 和 处理包
        /// </summary>
        private void ReceiveBody(IAsyncResult ar)
        {
            try
            {
                // Stops the loop once the connection is closed or torn down.
                if (NetStatus.NS_CLOSE == _mState
                    || null == Socket || !Socket.Connected)
                {
                    return;
                }

                // A completion for a replaced socket is ignored and no new read is posted for it.
                var socket = (Socket)ar.AsyncState;
                if (socket != Socket)
                {
                    return;
                }

                //End Receive
                var readSize = socket.EndReceive(ar);
                // A zero-byte read means the remote side closed the connection.
                if (readSize < 1)
                {
                    Disconnect();

                    SetError(NetRet.NS_RET_RECV_REMOTE_CLOSE, (SocketError)(-1), "closed", connectionID);
                    return;
                }

                S_DOWNLOADED += readSize;

                // In the handshake state the whole read is taken as the salt reply and is not
                // decoded as packets.
                if (NetStatus.NS_ENCRYACK == _mState)
                {
                    int saltSize = 0;
                    lock (_mRecvLocker)
                    {
                        saltSize = RecvSalt(_mRecvBuff, readSize);
                    }
                    // 如果有多余数据，说明盐值后已经有协议数据了
                    if (saltSize != readSize)
                        Debug.LogWarning($"something after salt{readSize}");
                }
                else if (NetStatus.NS_COMMU == _mState)
                {
                    // The valid data is the leftover bytes plus the new ones, all counted from the
                    // buffer start.
                    ProcessNetMsg(_mNextOffset + readSize);
                }
                // Posts the next read; each completion posts exactly one follow-up unless an early
                // return or an error happened.
                Receive();
            }

            catch (SocketException exp)
            {
                var errorCode = exp.SocketErrorCode;

                Disconnect();
                Debug.LogWarning($"Recv Error:{exp.Message}");
                SetError(NetRet.NS_RET_RECV_END_ERROR, errorCode, exp.Message, connectionID);
            }
        }

        /// <summary>
        /// 处理接收数据
        /// </summary>
        private void ProcessNetMsg(int readSize)
        {
            lock (_mRecvLocker)
            {
                if (NetStatus.NS_COMMU == _mState)
                {
                    // Returns how many undecoded bytes were moved to the buffer start.
                    _mNextOffset = ProcessNetMsg(ref _mRecvBuff, readSize, Encoder);
                    // The buffer doubles once leftover bytes fill it, for example 262144 becomes
                    // 524288. This lets a packet larger than the buffer still complete, and the
                    // larger size stays for later reads.
                    if (MAX_RECV_BUFF - _mNextOffset <= 0)
                    {
                        MAX_RECV_BUFF *= 2;
                        byte[] _mRecvBuffNew = new byte[MAX_RECV_BUFF];
                        Array.Copy(_mRecvBuff, _mRecvBuffNew, _mNextOffset);
                        _mRecvBuff = _mRecvBuffNew;

                        Debug.LogWarningFormat(@"RecvBuff is full enlarging recv buff to {0}", MAX_RECV_BUFF);
                    }
                }
            }
        }
        /// <summary>
        /// 接受随机盐值
        /// </summary>
        /// <param name="buf">待收盐值</param>
        /// <param name="size">Size.</param>
        private int RecvSalt(byte[] buf, int size)
        {
            // Fewer than 4 bytes returns 0 and leaves the state at NS_ENCRYACK, waiting for the
            // next read.
            if (_mState == NetStatus.NS_ENCRYACK && size >= 4)//剩余数据足够Int32
            {
                // The server's salt is the first 4 bytes, read in machine byte order.
                Int32 remoteSaltTime = BitConverter.ToInt32(buf, 0);
                SendKeyCrc(remoteSaltTime);
                _mNextOffset = 0;
                // The communicated listener fires after SendKeyCrc has already set NS_COMMU, so
                // sends made from it are allowed.
                if (null != OnCommunicatedCallback)
                    OnCommunicatedCallback(connectionID);//激活业务逻辑线程
                _mState = NetStatus.NS_COMMU;//通讯状态
                return 4;//4位盐值
            }
            return 0;
        }
        /// <summary>
        /// 发送客户端的盐值
        /// </summary>
        /// <param name="salt"></param>
        public void SendKeyCrc(Int32 salt)
        {
            // The server's salt becomes this side's self salt and the local time salt becomes the
            // target salt; the key CRC is cut to 16 bits and sent as 2 bytes.
            Encoder.SetSelfSalt(salt);
            Encoder.SetTargetSalt(_mSalt);
            var crced_key = (ushort)Encoder.GetKeyCRC();
            var k_ary = BitConverter.GetBytes(crced_key);
            SendSync_Impl(k_ary, k_ary.Length);
            _mState = NetStatus.NS_COMMU;
        }
        /// <summary>
        /// 相应系列(sid,pid)单帧发包方法
        /// </summary>
        public bool SendToSrv(NetPacket pack)
        {
            // Picks the send path from the static mode. Only the queued path needs Update to be
            // called before the data leaves.
            if (NetTCPSendMethodType.Sync == sendMethodType)
            {
                return SendSync(pack);
            }
            else if (NetTCPSendMethodType.Async == sendMethodType)
            {
                return SendAsync(pack);
            }
            else
            {
                return SendQueue(pack);
            }
        }

        /// <summary>
        /// 发包  一个协议数据包 同步
        /// </summary>
        /// <param name="pack"></param>
        protected bool SendSync(NetPacket pack)
        {
            //除了挥手都不被允许
            if (NetStatus.NS_COMMU != _mState)
                return false;

            // Encodes the packet with the connection's Encoder before sending; SendSync_Impl
            // recycles it afterwards.
            pack.Packet(Encoder);

            SendSync_Impl(pack.GetData(), pack.PackageLength, pack);
            return true;
        }
        /// <summary>
        /// 发包  一个协议数据包 异步
        /// </summary>
        /// <param name="pack"></param>
        protected bool SendAsync(NetPacket pack)
        {
            //除了挥手都不被允许
            if (NetStatus.NS_COMMU != _mState)
                return false;
            pack.Packet(Encoder);

            // On this path the packet is recycled in SendCallback once the asynchronous send
            // completes.
            SendAsync_Impl(pack, pack.PackageLength);
            return true;
        }

        protected void SendSync_Impl(byte[] bts, int size, NetPacket pack = null)
        {
            if (null == Socket || !Socket.Connected)
                return;
            try
            {
                // A blocking send bounded by the 1 s SendTimeout. When a packet was passed, the
                // finally block recycles it whether the send succeeded or threw.
                var iSend = Socket.Send(bts, 0, size, SocketFlags.None);

                S_UPLOADED += iSend;
            }
            catch (SocketException exp)
            {
                Disconnect();
                Debug.LogWarning("Send Error:" + exp.Message);
                SetError(NetRet.NS_RET_SEND_BEGIN_ERROR, 0, exp.Message, connectionID);
            }
            finally
            {
                // 这里破坏了网络通用组件，只发bytes的接口也有需求
                // 如果pack不为null则是发pack的。
                if (pack != null)
                    Common.Singleton<NetPoolManager>.Instance().RecycleNetPacket(pack);
            }
        }

        protected void SendAsync_Impl(NetPacket pack, int length)
        {
            // The lock serialises BeginSend calls from different threads.
            lock (_mSendLocker)
            {
                if (null == Socket || !Socket.Connected)
                    return;
                try
                {
                    // The packet records which socket it went out on so SendCallback can ignore
                    // completions from a replaced connection.
                    pack.socket = Socket;
                    Socket.BeginSend(pack.GetData(), 0, length, SocketFlags.None,
                        SendCallback, pack);
                }
                catch (Exception exp)
                {
                    Disconnect();
                    Debug.LogWarning("Send Error:" + exp.Message);
                    SetError(NetRet.NS_RET_SEND_BEGIN_ERROR, 0, exp.Message, connectionID);
                }
            }
        }

        private void SendCallback(IAsyncResult ar)
        {
            // The async state is the packet passed to BeginSend.
            var buff = (NetPacket)ar.AsyncState;
            try
            {
                if (null == Socket || !Socket.Connected)
                    return;

                if (buff.socket != Socket)
                {
                    return;
                }

                var socketError = SocketError.Success;
                var iSend = buff.socket.EndSend(ar, out socketError);

                S_UPLOADED += iSend;
            }
            catch (SocketException exp)
            {
                Disconnect();
                Debug.LogWarning(@"SendCallback Error:" + exp.Message);
                SetError(NetRet.NS_RET_SEND_END_ERROR, exp.SocketErrorCode, exp.Message, connectionID);
            }
            finally
            {
                // The finally block also runs on the early returns, so the packet is always
                // detached from the socket and returned to the pool.
                buff.socket = null;

                //回收数据包
                Common.Singleton<NetPoolManager>.Instance().RecycleNetPacket(buff);
            }
        }
        /// <summary>
        /// 断开连接
        /// </summary>
        public void Disconnect()
        {
            // Set first so receive and connect callbacks already in progress stop acting.
            _mState = NetStatus.NS_CLOSE;
            // The listener is captured before all listeners are cleared, so this disconnect
            // reports once; listeners must be set again before the next Connect.
            var callback = OnDisconnectCallback;

            OnConnectedCallback = null;
            OnCommunicatedCallback = null;
            OnDisconnectCallback = null;

            try
            {
                lock (_mConnLocker)
                {
                    // A return here still runs the finally block, so the disconnect callback fires
                    // even when no socket existed.
                    if (Socket == null) return;
                    if (Socket.Connected)
                    {
                        // Shutdown only when connected; Close runs either way.
                        Socket.Shutdown(SocketShutdown.Both);
                    }
                    Socket.Close();
                }
            }
            catch (Exception ex)
            {
                // 这里可能发生异常,所以必须确保OnDisconnectCallback被调用
                UnityEngine.Debug.LogException(ex);
            }
            finally
            {
                // Leftover receive bytes are dropped with the socket.
                _mNextOffset = 0;
                Socket = null;

                if (callback != null)
                    callback();
            }
        }

        public bool Status
        {
            // True only while a socket exists and reports itself connected.
            get { return null != Socket && Socket.Connected; }
        }

        /// <summary> 拆包 </summary>
        public ReadNetPackCode ReadNetPack(byte[] buff, int buff_size, ref int startIndex, ref int remainIndex, Encrypt encrypt)
        {
            //查看需要读取数据的位置
            int remainSize = buff_size - 1;
            //如果现在读取到了数据的最后一位
            if (startIndex == remainSize)
            {
                //做标记,已经读取了数据
                remainIndex = startIndex;
                //重设数据尺寸
                startIndex = buff_size;
                //返回需要从队列中继续读取
                return ReadNetPackCode.eNeedMergePackage;
            }
            //没有剩余数据
            remainIndex = 0;

            // Scanning stops at buff_size - 1 so that the 2-byte tag read stays inside the data.
            var found = false;
            var offset = 0;
            //0xCCEE==52462

            for (var indexOfEnding = startIndex; indexOfEnding < remainSize; ++indexOfEnding)
            {
                // Bytes before the first header tag are skipped and lost.
                if (BitConverter.ToUInt16(buff, indexOfEnding) != NetPacket.TAG_VALUE) continue;
                offset = indexOfEnding;
                found = true;
                break;
            }
            //搜索包头标志
            if (!found)
            {
                // No tag in the data: startIndex jumps to the end and eError makes ProcessNetMsg
                // clear the whole buffer.
                UnityEngine.Debug.LogErrorFormat(
                    "NetPacket no header TAG_VALUE found skip [{0}] bytes last_sid={1} last_pid={2} last_size={3} startIndex={4}",
                    buff_size, last_sid, last_pid, last_size, startIndex);
                startIndex = buff_size;
                return ReadNetPackCode.eError;
            }
            //剩余数据长度
            var remainLength = buff_size - offset;
            //剩余长度小于包头 -> 等待后续数据
            if (remainLength < NetBitStream.HEADER_LENGTH)
            {
                // A partial header is kept from its tag onward so it can be joined with the next
                // read.
                remainIndex = offset;
                startIndex = buff_size;
                return ReadNetPackCode.eNeedMergePackage;
            }

            // The body length is an Int32 read at a fixed offset inside the header, in machine
            // byte order.
            var nextMassageSize = BitConverter.ToInt32(buff, offset + NetBitStream.DATALEN_OFFSET);
            //包体长度无效 -> 丢弃数据
            if (nextMassageSize < 0 || nextMassageSize > int.MaxValue - NetBitStream.HEADER_LENGTH)
            {
                // A negative length, or one that would overflow when the header length is added,
                // drops all the data.
                UnityEngine.Debug.LogErrorFormat(
                    "NetPacket invalid body size [{0}] skip [{1}] bytes last_sid={2} last_pid={3} last_size={4} startIndex={5}",
                    nextMassageSize, buff_size, last_sid, last_pid, last_size, startIndex);
                startIndex = buff_size;
                return ReadNetPackCode.eError;
            }
            // For example, with the tag at offset 10 in 100 bytes, a body length of 50 and header
            // length H, a packet of 50 + H bytes fits when 50 + H ≤ 90, and startIndex becomes 60
            // + H.
            var totalPackageSize = nextMassageSize + NetBitStream.HEADER_LENGTH;

            //包总长度大于剩余数据总量 -> 等待后续数据
            if (totalPackageSize > remainLength)
            {
                //记录包头位置
                remainIndex = offset;
                // The body is not complete yet, so the bytes from the tag onward are kept until
                // more data arrives.
                startIndex = buff_size;
                return ReadNetPackCode.eNeedMergePackage;
            }




            // The packet comes from the shared pool to avoid a new allocation per message.
            var poolManager = Common.Singleton<NetPoolManager>.Instance();
            //获取通讯协议 (缓存池 降低GC)
            var packet = poolManager.GetNetPacket();
            packet.UnPacket(buff, offset, totalPackageSize, nextMassageSize);
            // These static fields record the last packet decoded by any connection and appear only
            // in the error logs above.
            last_sid = packet.SysId;
            last_pid = packet.MsgId;
            last_size = totalPackageSize;
            // Decoded packets go to the shared receive queue, tagged with this connection's ID,
            // only while the state is NS_COMMU.
            if (this._mState == NetStatus.NS_COMMU)
            {
                packet.connectionID = this.connectionID;
                //添加以解包数据包
                poolManager.AddRecvPacket(packet, 0);
            }
            //下一个包的起始位置
            startIndex = offset + totalPackageSize;
            return ReadNetPackCode.eReadNext;
        }
        public static int last_sid;
        public static int last_pid;
        public static int last_size;
        public delegate int ProcessNetMsgDelegate(ref byte[] buff, int buff_size, Encrypt encrypt);

        /// <summary>
        /// eReadNext means one packet was decoded and more may follow, eNeedMergePackage means a
        /// partial packet remains, eError means the data was discarded, and eOK is set by
        /// ProcessNetMsg once all bytes are used.
        /// </summary>
        public enum ReadNetPackCode
        {
            eOK = 0,
            eReadNext,
            eNeedMergePackage,
            eError,
        }

        /// <summary>
        /// 处理接受包
        /// </summary>
        /// <param name="buff">数据</param>
        /// <param name="buff_size">数据包尺寸</param>
        protected int ProcessNetMsg(ref byte[] buff, int buff_size, Encrypt encrypt)
        {
            //关卡索引
            int passCheckPoint = 0;

            //数据克扣索引
            int dataStopIndex = 0;

            //拆包状态
            var unpackState = ReadNetPackCode.eOK;
            //避免数据粘包 读取完数据不会停止
            while (buff_size > 0)
            {
                //拆包协议
                var ret = ReadNetPack(buff, buff_size, ref passCheckPoint, ref dataStopIndex, encrypt);
                // Disconnect during decoding changes the state, and returning 0 drops any leftover
                // bytes.
                if (NetStatus.NS_COMMU != _mState)
                    return 0;
                //不需要读取下一个包了？
                if (ReadNetPackCode.eReadNext != ret)
                {
                    // Any result other than eReadNext ends the loop and decides below what to
                    // keep.
                    unpackState = ret;
                    break;
                }
                //检查点超过读取的数据总量则结束
                if (passCheckPoint >= buff_size)
                {
                    // Every byte was used by whole packets, so nothing is carried over.
                    unpackState = ReadNetPackCode.eOK;
                    break;
                }
            }
            //需要合并协议
            if (ReadNetPackCode.eNeedMergePackage == unpackState)
            {
                //把剩余数据移到缓冲区开头
                if (dataStopIndex > 0)
                {
                    // Moves the partial packet to the front. For example, with buff_size 100 and
                    // dataStopIndex 90, bytes 90..99 move to 0..9, the rest is zeroed, and 10
                    // becomes _mNextOffset.
                    int j = 0;
                    for (int i = dataStopIndex; i < buff_size; i++)
                    {
                        buff[j++] = buff[i];
                    }
                    Array.Clear(buff, j, buff.Length - j);
                    return j;
                }
                // A remainder that already starts at index 0 stays in place, and all buff_size
                // bytes are kept.
                return buff_size;
            }
            // After eOK or eError nothing is carried over, and the whole buffer is zeroed.
            Array.Clear(buff, 0, buff.Length);
            return 0;
        }

        /// <summary>
        /// A growable byte buffer, capped at 256 KB, that Update uses to join queued packets into
        /// one send.
        /// </summary>
        public class DataBuffer
        {
            private const int MAX_PACKET_LENGTH = 256 * 1024;

            private byte[] m_BufferBytes = new byte[4096];
            private int m_DataSize = 0;
            public byte[] bufferBytes { get { return m_BufferBytes; } }
            public int dataSize { get { return m_DataSize; } }
            public bool Write(byte[] data, int dataLength)
            {
                if ((m_DataSize + dataLength) > m_BufferBytes.Length)
                {
                    // Fails, writing nothing, when the total would go over 256 KB.
                    if (!EnlargeDataSize(m_DataSize + dataLength))
                    {
                        return false;
                    }
                }
                Array.Copy(data, 0, m_BufferBytes, m_DataSize, dataLength);
                m_DataSize += dataLength;
                return true;
            }
            /// <summary>
            /// Zeroes the contents but keeps any size it has grown to.
            /// </summary>
            public void Clear()
            {
                Array.Clear(m_BufferBytes, 0, m_BufferBytes.Length);
                m_DataSize = 0;
            }
            protected bool EnlargeDataSize(int needSize)
            {
                if (needSize > MAX_PACKET_LENGTH)
                {
                    UnityEngine.Debug.LogError($"unable to write packet is full");
                    return false;
                }

                int backupDataSize = m_DataSize;
                // Grows to twice the needed size unless that passes the cap. For example, a need
                // of 5000 gives 10000, while a need of 200000 gives exactly 200000 because 400000
                // is over 262144.
                int enlargeToSize = needSize * 2;
                if (enlargeToSize > MAX_PACKET_LENGTH)
                {
                    enlargeToSize = needSize;
                }
                byte[] oldPackBytes = m_BufferBytes;
                m_BufferBytes = new byte[enlargeToSize];
                Array.Copy(oldPackBytes, m_BufferBytes, backupDataSize);
                return true;
            }
        }

        /// <summary>
        /// Filled by SendQueue and drained by Update; neither touches it under a lock.
        /// </summary>
        Queue<NetPacket> m_SendQueue = new Queue<NetPacket>();
        DataBuffer m_SendDataBuffer = new DataBuffer();
        /// <summary>
        /// A batch ends once it has gone past this size, so it can exceed it by up to one packet.
        /// For example, 2000 bytes plus a 500-byte packet sends 2500.
        /// </summary>
        public static int maxSendBytesPerTick = 2 * 1024;

        public void Update()
        {
            if (0 == m_SendQueue.Count)
            {
                return;
            }
            m_SendDataBuffer.Clear();
            while (m_SendQueue.Count > 0)
            {
                var pack = m_SendQueue.Peek();
                // A packet queued under an earlier connection ID is dropped and recycled instead
                // of sent.
                if (pack.connectionID != connectionID)
                {
                    m_SendQueue.Dequeue();
                    Common.Singleton<NetPoolManager>.Instance().RecycleNetPacket(pack);
                    continue;
                }
                if (!m_SendDataBuffer.Write(pack.GetData(), pack.PackageLength))
                {
                    // A single packet too big for the 256 KB buffer on its own is discarded;
                    // otherwise the packet waits at the head of the queue for the next Update.
                    if (0 == m_SendDataBuffer.dataSize)
                    {
                        m_SendQueue.Dequeue();
                        Common.Singleton<NetPoolManager>.Instance().RecycleNetPacket(pack);
                        continue;
                    }
                    break;
                }
                m_SendQueue.Dequeue();
                Common.Singleton<NetPoolManager>.Instance().RecycleNetPacket(pack);
                // A packet is recycled as soon as its bytes are copied into the batch buffer.
                if (m_SendDataBuffer.dataSize > maxSendBytesPerTick)
                {
                    break;
                }
            }
            // Every packet taken this tick was dropped, so nothing is sent.
            if (0 == m_SendDataBuffer.dataSize)
            {
                return;
            }
            // QueueSync sends the batch with a blocking call. Other modes copy it to a new array,
            // because the batch buffer is cleared and reused on the next Update while BeginSend
            // may still be reading it.
            if (NetTCPSendMethodType.QueueSync == sendMethodType)
            {
                SendSync_Impl(m_SendDataBuffer.bufferBytes, m_SendDataBuffer.dataSize);
            }
            else
            {
                var sendBytes = new byte[m_SendDataBuffer.dataSize];
                Array.Copy(m_SendDataBuffer.bufferBytes, sendBytes, m_SendDataBuffer.dataSize);
                SendAsyncQueue_Impl(sendBytes, sendBytes.Length);
            }
        }

        protected void SendAsyncQueue_Impl(byte[] data, int length)
        {
            lock (_mSendLocker)
            {
                if (null == Socket || !Socket.Connected)
                    return;
                try
                {
                    // The socket is passed as async state so the callback can ignore completions
                    // from a replaced connection.
                    Socket.BeginSend(data, 0, length, SocketFlags.None,
                        SendAsyncQueueCallback, Socket);
                }
                catch (Exception exp)
                {
                    Disconnect();
                    Debug.LogWarning("Send Error:" + exp.Message);
                    SetError(NetRet.NS_RET_SEND_BEGIN_ERROR, 0, exp.Message, connectionID);
                }
            }
        }

        private void SendAsyncQueueCallback(IAsyncResult ar)
        {
            // The async state is the socket that BeginSend was called on.
            var socket = (Socket)ar.AsyncState;
            try
            {
                if (null == Socket || !Socket.Connected)
                    return;

                if (socket != Socket)
                {
                    return;
                }

                var socketError = SocketError.Success;
                var iSend = socket.EndSend(ar, out socketError);

                S_UPLOADED += iSend;
            }
            catch (SocketException exp)
            {
                Disconnect();
                Debug.LogWarning(@"SendCallback Error:" + exp.Message);
                SetError(NetRet.NS_RET_SEND_END_ERROR, exp.SocketErrorCode, exp.Message, connectionID);
            }
        }

        private bool SendQueue(NetPacket pack)
        {
            if (NetStatus.NS_COMMU != _mState)
                return false;
            // The packet is encoded when it is queued and stamped with the current connection ID,
            // which Update checks before sending.
            pack.Packet(Encoder);
            pack.connectionID = connectionID;
            m_SendQueue.Enqueue(pack);
            // True means only that the packet was queued; it is sent on a later Update.
            return true;
        }

    }
}
