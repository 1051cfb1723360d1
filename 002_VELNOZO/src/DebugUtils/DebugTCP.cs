/*
 * A TCP client that connects asynchronously, frames outgoing strings with the shared PacketWritter
 * and sends them synchronously, and turns received bytes into Packet objects in a locked queue.
 * Connect stores the endpoint, increments connectionID and starts BeginConnect. ConnectionCallback
 * accepts only the newest attempt while the state is NS_NONE, fires OnConnectedCallback and starts
 * the Receive/ReceiveBody loop, which re-arms itself after every chunk. Received bytes are parsed
 * into packets only in the NS_CONNECT state. Every socket failure goes through Disconnect, which
 * moves to NS_CLOSE, and then SetError, so the error callback still runs after the other callbacks
 * are cleared. Consumers poll GetMessage from their own thread.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Net;
using System.Net.Sockets;
using NetWorkUnit;
using Common;

namespace DebugUtils
{
    public class DebugTCP
    {
        /// <summary>
        /// Static totals shared by every instance, updated without locking: S_UPLOADED adds the
        /// count returned by each Send and S_DOWNLOADED adds each received chunk size.
        /// </summary>
        public static uint S_LATENCY = 0;
        public static int S_DOWNLOADED = 0;
        public static int S_UPLOADED = 0;

        public delegate void OnConnected(uint id);
        public delegate void OnError(NetRet ret, SocketError errorcode, string errormsg, uint id);
        public delegate void OnCommunicated(uint id);
        public delegate void OnDisconnect();

        public OnConnected OnConnectedCallback { get; set; }
        public OnCommunicated OnCommunicatedCallback { get; set; }
        public OnDisconnect OnDisconnectCallback { get; set; }
        public OnError OnErrorCallback { get; set; }

        public string Address { get; private set; }
        public int Port { get; private set; }

        public Socket Socket { get; private set; }
        /// <summary>
        /// Filled by OnReceivePacket on socket callback threads and drained by GetMessage and
        /// Clear; every access locks the queue object itself.
        /// </summary>
        public Queue<Packet> m_MessageQueue = new Queue<Packet>();

        private readonly object _mConnLocker = new object();
        private readonly object _mRecvLocker = new object();
        private readonly object _mSendLocker = new object();

        /// <summary>
        /// Incremented by each Connect call and carried in the BeginConnect state, so
        /// ConnectionCallback can ignore older attempts and errors can report which attempt failed.
        /// </summary>
        public uint connectionID;

        private int _mSalt;


        /// <summary>
        /// NS_NONE lets a connect callback proceed, NS_CONNECT lets received bytes be parsed, and
        /// NS_CLOSE stops the receive loop; only Disconnect(true) moves it back to NS_NONE.
        /// </summary>
        private NetStatus _mState = NetStatus.NS_NONE;

        /// <summary>
        /// Timeouts in milliseconds, applied to the socket on each Connect: 300000 is five minutes
        /// and 1000 is one second.
        /// </summary>
        private readonly static int s_RECV_TIMEOUT = 300000;
        private readonly static int s_SEND_TIMEOUT = 1000;
        /// <summary>
        /// Write offset into _mRecvBuff for BeginReceive. It is only ever set to 0, so each chunk
        /// lands at the start of the buffer, and PacketReader copies it out before the next receive
        /// is started.
        /// </summary>
        private int _mNextOffset;
        private byte[] _mRecvBuff;
        private static int MAX_RECV_BUFF = 1024 * 1024;

        public readonly PacketReader packetReader = new PacketReader();
        public readonly PacketWritter packetWritter = new PacketWritter();

        // Use this for initialization
        public DebugTCP()
        {
            Socket = null;
            _mRecvBuff = new byte[MAX_RECV_BUFF];
        }

        // Use this for deinitialization
        ~DebugTCP()
        {
            if (null != Socket)
            {
                Socket.Close();
                Socket = null;
            }
        }

        public void Clear()
        {
            lock (m_MessageQueue)
            {
                m_MessageQueue.Clear();
            }
        }

        /// <summary>
        /// Frames the text as a String packet in the shared writer buffer and sends exactly
        /// dataSize bytes; the writer overwrites its buffer on each Write, so this frame must go
        /// out before the next Write.
        /// </summary>
        public void Send(string message)
        {
            packetWritter.Write(message);
            SendSync_Impl(packetWritter.buffer, packetWritter.dataSize);
        }

        protected void SendSync_Impl(byte[] bts, int size,  NetPacket pack = null)
        {
            if (null == Socket || !Socket.Connected)
            { 
                return;
            }
            try
            {
                // A blocking send bounded by the one-second SendTimeout; the returned count, not
                // the requested size, is added to the upload total.
                int offset = Socket.Send(bts, 0, size, SocketFlags.None);
                S_UPLOADED += offset;
            }
            catch (SocketException exc)
            {
                // Disconnect runs before SetError because it clears only the connect, communicate
                // and disconnect callbacks, which leaves OnErrorCallback able to report the
                // failure.
                Disconnect(false);
                Debug.LogWarning("Send Error:"+ exc.Message);
                SetError(NetRet.NS_RET_SEND_BEGIN_ERROR, (SocketError)0, exc.Message, connectionID);
            }
            finally
            {
                if (null != pack)
                    Singleton<NetPoolManager>.Instance().RecycleNetPacket(pack);
            }
        }

        /// <summary>
        /// Returns the oldest received packet, or null when the queue is empty.
        /// </summary>
        public Packet GetMessage()
        {
            Packet message = null;
            lock (m_MessageQueue)
            {
                if (m_MessageQueue.Count > 0) message = m_MessageQueue.Dequeue();
            }
            return message;
        }

        public enum NetStatus
        {
            NS_NONE = 0,
            NS_CONNECT = 1,
            NS_ENCRYREQ = 2,
            NS_ENCRYACK = 3,
            NS_COMMU = 4,
            NS_CLOSE = -1,
        }

        public enum NetRet
        {
            NS_RET_OK = 0,
            NS_RET_CONNECT_BEGIN_ERROR = 1,
            NS_RET_CONNECT_END_ERROR = 2,
            NS_RET_SEND_BEGIN_ERROR = 3,
            NS_RET_SEND_END_ERROR = 4,
            NS_RET_RECV_BEGIN_ERROR = 5,
            NS_RET_RECV_END_ERROR = 6,
            NS_RET_RECV_REMOTE_CLOSE = 7,
            NS_RET_RECV_BUFFER_FULLED = 8,
        }

        public void SetError(NetRet ret, SocketError code, string msg, uint id)
        {
            if (null != OnErrorCallback)
                OnErrorCallback(ret, code, msg, id);
        }


        public bool Connect(string address, int remotePort)
        {
            // Returns true at once if already connected. Otherwise it returns true as soon as the
            // connect has started, and the real outcome arrives through OnConnectedCallback or
            // OnErrorCallback.
            if (null != Socket && Socket.Connected)
                return true;

            
            try
            {
                lock (_mConnLocker)
                {
                    Address = address;
                    Port = remotePort;
                    _mNextOffset = 0;

                    IPEndPoint endpoint = new IPEndPoint(IPAddress.Parse(Address), Port);
                    if (null == Socket)
                    {
                        Socket = new Socket(endpoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                    }

                    Socket.SendTimeout = s_SEND_TIMEOUT;
                    Socket.ReceiveTimeout = s_RECV_TIMEOUT;
                    Socket.NoDelay = true;
                    connectionID++;
                    // The socket and the new connectionID travel as async state so the callback
                    // can drop attempts superseded by a later Connect.
                    Socket.BeginConnect(endpoint, new AsyncCallback(ConnectionCallback), new object[] { Socket, connectionID });
                }

                return true;
            }
            catch (Exception exc)
            {
                Disconnect(false);
                SetError(NetRet.NS_RET_CONNECT_BEGIN_ERROR, (SocketError)(-1), exc.Message,connectionID);
                return false;
            }
        }

        void ConnectionCallback(IAsyncResult ar)
        {
            try
            {
                // Proceeds only from NS_NONE; after a Disconnect(false) the state stays NS_CLOSE
                // and later connect callbacks return here.
                if (_mState != NetStatus.NS_NONE)
                {
                    return;
                }
                object[] arguments = (object[])ar.AsyncState;
                Socket socket = arguments[0] as Socket;
                if ((uint)arguments[1] != connectionID)
                {
                    return;
                }
                // The state is set before EndConnect; if EndConnect throws, the catch calls
                // Disconnect, which replaces it with NS_CLOSE.
                _mState = NetStatus.NS_CONNECT;
                socket.EndConnect(ar);
                
                if(null!=OnConnectedCallback)
                    OnConnectedCallback(connectionID);
                Receive();
            } 
            catch (Exception exc)
            {
                SocketError errCode = (SocketError)(-1);
                if(exc.GetType() == typeof(SocketException))
                {
                    errCode = (exc as SocketException).SocketErrorCode;
                }
                Disconnect(false);
                SetError(NetRet.NS_RET_CONNECT_END_ERROR, errCode, exc.Message, connectionID);
            }
        }

        #region Receive
        public void Receive()
        {
            if (null == Socket)
                return;
            
            int size = MAX_RECV_BUFF - _mNextOffset;
            lock (_mRecvLocker)
            {
                Socket.BeginReceive(_mRecvBuff, _mNextOffset, size, SocketFlags.None, new AsyncCallback(ReceiveBody), Socket);
            }
        }

        void ReadData(byte[] recv)
        {
        }

        void ReceiveBody(IAsyncResult ar)
        {
            try
            {
                // Ends the loop without re-arming once Disconnect has set NS_CLOSE or the socket
                // is gone.
                if (NetStatus.NS_CLOSE == _mState || null == Socket || !Socket.Connected)
                {
                    return;
                }
                Socket socket = (Socket)ar.AsyncState;
                if(socket != Socket)
                {
                    return;
                }
                int size = socket.EndReceive(ar);
                if (size < 1)
                {
                    Disconnect(false);
                    SetError(NetRet.NS_RET_RECV_REMOTE_CLOSE, (SocketError)(-1), "closed", connectionID);
                    return;
                }
                
                S_DOWNLOADED += size;
                // Bytes received outside NS_CONNECT are counted but not parsed, and the loop is
                // still re-armed below.
                if (NetStatus.NS_CONNECT == _mState)
                {
                    // Only the first size bytes are passed. The reader appends them to its own
                    // buffer, keeps any partial frame for the next chunk, and calls
                    // OnReceivePacket once per complete frame.
                    packetReader.Read(_mRecvBuff, size, OnReceivePacket);
                }
                Receive();
            }
            catch (SocketException exc)
            {
                SocketError err = exc.SocketErrorCode;
                Disconnect(false);
                Debug.LogWarning(string.Format("Recv Error:{0}",exc.Message));
                SetError(NetRet.NS_RET_RECV_END_ERROR, err, exc.Message, connectionID);
            }
        }

        /// <summary>
        /// Sets NS_CLOSE first so pending receive callbacks stop. It captures the disconnect
        /// callback and then clears it with the connect and communicate callbacks, so a repeated
        /// call finds it gone; OnErrorCallback is kept. Socket.Disconnect(true) keeps the socket
        /// reusable for the next Connect. With reset true the state returns to NS_NONE so a
        /// following connect can complete.
        /// </summary>
        public void Disconnect(bool reset = false)
        {
            _mState = NetStatus.NS_CLOSE;
            OnDisconnect onDisconnectFunc = this.OnDisconnectCallback;
            OnConnectedCallback = null;
            OnCommunicatedCallback = null;
            OnDisconnectCallback = null;
            try
            {
                lock (_mConnLocker)
                {
                    if (null == Socket)
                    {
                        return;
                    }
                    if (Socket.Connected) Socket.Disconnect(true);
                    
                }
            }
            catch (Exception exc)
            {
                Debug.LogException(exc);
            }
            finally
            {
                // Also runs after the early return above, so the offset resets and the captured
                // disconnect callback fires even when there is no socket.
                _mNextOffset = 0;
                if (null != onDisconnectFunc)
                {
                    onDisconnectFunc();
                }
                if (reset)
                {
                    _mState = NetStatus.NS_NONE;
                }
            }
        }

        public bool Status { get { return null != Socket && Socket.Connected; } }
        #endregion

        void OnReceivePacket(Packet packet)
        {
            lock (m_MessageQueue)
            {
                m_MessageQueue.Enqueue(packet);
            }
        }
    }
}
