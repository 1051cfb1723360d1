/*
 * Routes socket traffic between a single NetWorkService and game code, keyed by a (sysID, funcID)
 * byte pair. Initialize installs static hooks on NetWorkService. Connect, communication and error
 * notifications are posted through MsgDispatcher and come back to the OnSocket* listeners, which
 * update SocketState and forward a connection ID to the delegates set through the Set* methods.
 * Received packets go straight to Dispatch, which offers each one to the receive delegate first
 * and falls back to the 256×256 handler table filled by Register. SetNetWorkService must run
 * before Connect, CreatePacket, SendPacket or Disconnect, because they all call into the stored
 * service.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using MessageSystem;
using UnityEngine;
using Newtonsoft.Json;
using ConfigData;
using FileSystem;
using Common;
using Object = System.Object;
using Time = UnityEngine.Time;

namespace NetWorkUnit
{
    /// <summary>
    /// 作为一个蹩脚的static mono behaviour，NetworkManager控制整个网路层的初始化，连接
    /// 发送/接收协议，断开操作
    /// </summary>
    public class NetworkManagerBase
    {
        /// <summary>
        /// Relative path read under GamePath.writablePath by LoadCSharpSetting; it is the file read
        /// whatever name is passed to that method.
        /// </summary>
        public const string cDataPath = "config/protocol/protocols.json";

        #region delegates
        public delegate void OnSocketReceviePacketHandler(NetPacket packet);
        /// <summary>
        /// Returning true tells Dispatch the packet is consumed, so the handler table is skipped;
        /// the ref flag is passed on unchanged from the receive hook.
        /// </summary>
        public delegate bool OnSocketReceviePacketDelegate(int sysID, int funcID, NetPacket packet,ref bool IsExpensivePacket);
        public delegate void OnSocketErrorEventDelegate(string type,string code,string error, uint id);
        public delegate void OnSocketTimeoutDelegate(uint lastsend,uint timeout, float glastsend, float gtimeout);

        /// <summary>
        /// Connect sets eConnecting, the connect and communication messages set eConnected and
        /// eCommunication, and Disconnect or any socket error sets eDisconnected.
        /// </summary>
        public enum eSocketHelperState
        {
            eDisconnected,
            eConnecting,
            eConnected,
            eCommunication
        }
        #endregion

        #region events
        protected Action<uint> onSocketConnectDelegate;
        protected Action<uint> onSocketCommunicateDelegate;
        protected OnSocketErrorEventDelegate onSocketErrorEventDelegate;
        protected OnSocketTimeoutDelegate onSocketTimeoutDelegate;
        protected OnSocketReceviePacketDelegate onSocketReceviePacketDelegate;
        #endregion

        #region protocol logger
        /// <summary>
        /// Pairs an Int32 sid and a name with delegates that read and set separate receive and send
        /// flags.
        /// </summary>
        public class ProtocoLogger
        {
            public Int32 sid;
            public bool expend;
            public string name;
            public LogGetter recvGetter;
            public LogGetter sendGetter;
            public LogSetter recvSetter;
            public LogSetter sendSetter;
        }

        public List<ProtocoLogger> m_protocoLoggers = new List<ProtocoLogger>();
        public delegate bool LogGetter();
        public delegate void LogSetter(bool v);

        #endregion

        #region socket
        /// <summary>
        /// Listener for SERVER_SOCKET_CONNECT; parms[0] is the NetWorkService posted by the
        /// s_OnConnected hook, and a null service is reported as connection ID 0.
        /// </summary>
        void OnSocketConnect(Object[] parms)
        {
            SocketState = eSocketHelperState.eConnected;
            NetWorkService tcp = (NetWorkService) parms[0];
            Debug.Log("OnSocketConnect");
            if (onSocketConnectDelegate != null)
            {
                onSocketConnectDelegate(tcp == null ? 0 : tcp.connectionID);
            }
        }

        /// <summary>
        /// Same shape as OnSocketConnect, but for SERVER_SOCKET_COMMUNICATION, moving the state on
        /// to eCommunication.
        /// </summary>
        void OnSocketCommunicate(Object[] parms)
        {
            SocketState = eSocketHelperState.eCommunication;
            NetWorkService tcp = (NetWorkService) parms[0];
            Debug.Log("OnSocketCommunicate");
            if (onSocketCommunicateDelegate != null)
            {
                onSocketCommunicateDelegate(tcp == null ? 0 : tcp.connectionID);
            }
        }

        public eSocketHelperState SocketState;
        public string ServerIP = "";
        public int ServerPort = 0;
        public bool LogRecv;
        /// <summary>
        /// Time.realtimeSinceStartup of the latest received packet, in seconds, so it is not
        /// affected by Time.timeScale.
        /// </summary>
        public float LastRecvTime;

        /// <summary>
        /// Installed as NetWorkService.OnRecvPacketHandler, so packets reach Dispatch without
        /// passing through MsgDispatcher.
        /// </summary>
        void OnSocketReceviePacket(NetWorkService s, byte sysID, byte funcID, NetPacket recvPacket,ref bool IsExpensivePacket)
        {
            LastRecvTime = Time.realtimeSinceStartup;
            Dispatch(sysID, funcID, recvPacket,ref IsExpensivePacket);
        }

        /// <summary>
        /// The state becomes eDisconnected before the parameter count is checked, so a message with
        /// the wrong shape still marks the socket down; the expected two parameters match what the
        /// s_OnSocketError hook posts.
        /// </summary>
        void OnSocketErrorEvent(Object[] parms)
        {
            SocketState = eSocketHelperState.eDisconnected;
            if (parms.Length == 2)
            {
                NetWorkService tcp = (NetWorkService) parms[0];
                NetErrorEvent evt = (NetErrorEvent) parms[1];
                string type = evt.m_errorType.ToString();
                string code = evt.m_errorCode.ToString();
                string error = evt.m_errorMsg;
                uint id = evt.m_connectID;
                Debug.LogWarning(string.Format("OnSocketErrorEvent : {0},{1},{2},{3}", type, code, error,id));
                if (onSocketErrorEventDelegate != null)
                    onSocketErrorEventDelegate(type, code, error, id);
            }
            else
                Debug.LogError("OnSocketDisconnect fuck up");
        }

        /// <summary>
        /// Public entry that passes the four timing values on to the timeout delegate if one is
        /// set; Initialize does not connect it to NetWorkService.
        /// </summary>
        public void OnSocketTimeout(uint lastsend, uint timeout, float glastsend, float gtimeout)
        {
            if (onSocketTimeoutDelegate != null)
                onSocketTimeoutDelegate(lastsend, timeout,  glastsend,  gtimeout);
        }

        /// <summary>
        /// The _mInited guard makes repeat calls return at once, so listeners and hooks are
        /// registered one time; NetworkManager.Instance calls this right after construction.
        /// </summary>
        protected void Initialize()
        {
            if (_mInited)
                return;

            _mInited = true;
            MsgDispatcher.AddEventListener(GlobalEventType.SERVER_SSOCKET_ERROR, OnSocketErrorEvent);
            MsgDispatcher.AddEventListener(GlobalEventType.SERVER_SOCKET_CONNECT, OnSocketConnect);
            MsgDispatcher.AddEventListener(GlobalEventType.SERVER_SOCKET_COMMUNICATION, OnSocketCommunicate);

            //register socket delegates
            NetWorkService.OnRecvPacketHandler = OnSocketReceviePacket;
            // These hooks post messages with SendMessageDelay instead of calling the OnSocket*
            // methods directly, so notifications arrive through the listeners registered above;
            // assigning them replaces any static hooks set earlier.
            NetWorkService.s_OnCommunicated = (NetWorkService tcp) =>
            {
                MsgDispatcher.SendMessageDelay(GlobalEventType.SERVER_SOCKET_COMMUNICATION, tcp);
            };
            NetWorkService.s_OnConnected = (NetWorkService tcp) =>
            {
                MsgDispatcher.SendMessageDelay(GlobalEventType.SERVER_SOCKET_CONNECT, tcp);
            };
            NetWorkService.s_OnSocketError = (NetWorkService tcp, NetErrorEvent evt) =>
                {
                    MsgDispatcher.SendMessageDelay(GlobalEventType.SERVER_SSOCKET_ERROR, tcp, evt);
                };
        }

        /// <summary>
        /// Each setter replaces the previous delegate instead of adding to it, so only the latest
        /// subscriber is notified.
        /// </summary>
        public void SetOnSocketCommunicateDelegate(Action<uint> c1)
        {
            onSocketCommunicateDelegate = c1;
        }


        public void SetOnSocketErrorEventDelegate(OnSocketErrorEventDelegate c1)
        {
            onSocketErrorEventDelegate = c1;
        }


        public void SetOnSocketReceviePacketDelegate(OnSocketReceviePacketDelegate c1)
        {
            onSocketReceviePacketDelegate = c1;
        }

        public void SetOnSocketTimeoutDelegate(OnSocketTimeoutDelegate c1)
        {
            onSocketTimeoutDelegate = c1;
        }

        #endregion

        #region interfaces
        /// <summary>
        /// 协议号-相关信息
        /// </summary>
        protected OnSocketReceviePacketHandler[,] _mProtocolHandler = new OnSocketReceviePacketHandler[256, 256];
        /// <summary>
        /// Read by Register to name a protocol in its refusal warning; unfilled slots are null.
        /// </summary>
        protected ProtoclDesc[,] _mProtoclDesc = new ProtoclDesc[256, 256];
        protected Dictionary<int, Dictionary<int, int>> _mProtocolConfig;

        /// <summary>
        /// unity支持多线程之后 发送数据只是把packet放到一个队列里
        /// 然后worker线程从中取出来发送
        /// 在这样的情况下，目前没有必要保留多个NetHepler，以后战斗相关的再说
        /// </summary>
        protected NetWorkService mNetWorkService;

        protected bool _mInited = false;

        /// <summary>
        /// Besides storing the service, each call asks NetPoolManager to allocate a receive queue.
        /// </summary>
        public void SetNetWorkService(NetWorkService s)
        {
            mNetWorkService = s;
            NetPoolManager.Instance().AllocRecvQueue();
        }

        /// <summary>
        /// The index is ignored, and the single stored service is returned for any value.
        /// </summary>
        public NetWorkService GetNetWorkService(int index)
        {
            return mNetWorkService;
        }

        /// <summary>
        /// 分派协议，回调
        /// </summary>
        protected void Dispatch(byte sysID, byte funcID, NetPacket recvPacket,ref bool IsExpensivePacket)
        {
            // Example: a packet with sysID 3 and funcID 7 goes first to the receive delegate; if
            // that returns false or none is set, _mProtocolHandler[3, 7] runs, or a warning is
            // logged when that slot is empty.
            bool handled = false;
            if (onSocketReceviePacketDelegate != null)
            {
                handled = onSocketReceviePacketDelegate(sysID, funcID, recvPacket,ref IsExpensivePacket);
            }
            if (handled)
            {
                return;
            }


            // Byte IDs range from 0 to 255, so they always index inside the 256×256 table.
            OnSocketReceviePacketHandler handler = _mProtocolHandler[sysID, funcID];
            if (handler != null)
                handler(recvPacket);
            else
                UnityEngine.Debug.LogWarning(String.Format("Unhandled Protocl sysID = {0} funcID = {1}", sysID, funcID));
        }

        /// <summary>
        /// 加载配置信息
        /// </summary>
        /// <param name="file">配置文件</param>
        public void LoadCSharpSetting(string file)
        {
            // A read or parse failure is logged and rethrown; an empty string leaves
            // _mProtocolConfig as it was, which is null if it was never loaded.
            try
            {
                string json = DataLoader.ReadString(GamePath.writablePath, cDataPath);
                if (json != "")
                {
                    // Deserialized as nested int-keyed dictionaries holding int values.
                    _mProtocolConfig = JsonConvert.DeserializeObject<Dictionary<int, Dictionary<int, int>>>(json);
                }
                else
                {
                    UnityEngine.Debug.Log("no protocel for csharp " + file);
                }
            }
            catch (Exception e)
            {
                UnityEngine.Debug.LogException(e);
                throw;
            }
        }

        /// <summary>
        /// The index is ignored, and the packet comes from the stored service's CreatePacket.
        /// </summary>
        public NetPacket CreatePacket(byte sysId, byte msgId, int index = 0)
        {
             return mNetWorkService.CreatePacket(sysId, msgId);
        }

        /// <summary>
        /// Records the target address and port and enters eConnecting before handing off; the
        /// returned uint comes from the service's Connect.
        /// </summary>
        public uint Connect(string address, int port,int index = 0)
        {
            ServerIP = address;
            ServerPort = port;
            SocketState = eSocketHelperState.eConnecting;
            return mNetWorkService.Connect(address, port);
        }

        /// <summary>
        /// Disconnect ignores its index, so this closes the single stored service.
        /// </summary>
        public void DisconnectAll()
        {
            Disconnect(0);
        }
        public void Disconnect(int index = 0)
        {
            SocketState = eSocketHelperState.eDisconnected;
            mNetWorkService.Disconnect();
        }

        /// <summary>
        /// A null packet is dropped without a log.
        /// </summary>
        public void SendPacket(NetPacket packet, int index = 0)
        {
            if (packet != null)
                mNetWorkService.SendPacket(packet);
        }

        /// <summary>
        /// Register 协议回调函数
        /// </summary>
        /// <param name="sysID">协议SysID</param>
        /// <param name="funcID">协议FuncID</param>
        /// <param name="handler">回调函数</param>
        public void Register(byte sysID, byte funcID, OnSocketReceviePacketHandler handler)
        {
            // 如果不在C#处理列表中且存在这个协议的话 输出警告 不允许C#注册
            if (!ShouldProtocolHandleByCSharp(sysID, funcID))
            {
                // Reached only when ShouldProtocolHandleByCSharp returns false: a protocol with a
                // ProtoclDesc is refused with a warning and keeps its current handler, and one
                // without a ProtoclDesc is also left unregistered.
                ProtoclDesc pd = _mProtoclDesc[sysID, funcID];
                if (pd != null)
                {
                    // The format string from CSTRING.GET_CN receives sysID, funcID and the
                    // descriptor's system and function names.
                    UnityEngine.Debug.LogWarningFormat(CSTRING.GET_CN(190), sysID, funcID, pd.SystemName, pd.FunctionName);
                    return;
                }
            }
            else
            {
                // Overwrites any handler already in the slot; passing null clears it, and Dispatch
                // then logs that pair as unhandled.
                _mProtocolHandler[sysID, funcID] = handler;
            }
        }

        /// <summary>
        /// 是否由csharp 负责处理网络消息
        /// </summary>
        /// <param name="sysID"></param>
        /// <param name="funcID"></param>
        /// <returns></returns>
        public bool ShouldProtocolHandleByCSharp(int sysID, int funcID)
        {
            // Returns true for every pair, so Register always stores the handler.
            return true;
        }

        /// <summary>
        /// Returns false for every pair.
        /// </summary>
        public bool IgnoreProtocol(int sid, int pid)
        {
            return false;
        }

        #endregion
    }
}
