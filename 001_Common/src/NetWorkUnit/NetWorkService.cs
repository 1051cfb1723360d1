/*
 * Owns one client connection and turns transport events into static application callbacks. Connect
 * bumps the connection id and builds a fresh transport, WebSocket when config NetProtocolType is 1
 * and TCP otherwise, with its listeners pointed back here. Each OnUpdate first sends delayed
 * outgoing packets. It then takes received packets from the shared NetPoolManager queue, passes
 * them to OnRecvPacketHandler within a time budget and updates the transport. The fake latency
 * statics, when positive, slow sending or dispatch to one packet per interval.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Net;
using Common;

namespace NetWorkUnit {
    public class NetWorkService : ILoopAble {
        public static float FakeLatencyUP = 0f;
        public static float FakeLatencyDown = 0f;
        public bool LogRecv = false;

        public delegate void NetEventDelegate(NetWorkService tcp);

        public delegate void NetErrorEventDelegate(NetWorkService tcp, NetErrorEvent error);

        public static NetEventDelegate s_OnConnected;
        public static NetEventDelegate s_OnCommunicated;
        public static NetErrorEventDelegate s_OnSocketError;


        private NetWorkService() {
            PackSeries = 0;
        }

        public NetWorkService(uint id) {
            PackSeries = 0;
        }


        private INetProtocolInterface _mTcpService;


        private void InitSocket() {
            // The old transport's Disconnect calls back OnDisconnect, clearing the communicating
            // flag and the pool's state before the replacement is made.
            if (_mTcpService != null) {
                _mTcpService.Disconnect();
                _mTcpService = null;
            }

            if (AppDataModel.AppConfig_GetInt("NetProtocolType", 0) == 1)
                _mTcpService = new NetWebSocket();
            else
                _mTcpService = new NetTCP();
            // m_ConnectionID has already been incremented by Connect, so the new transport stamps
            // received packets with the new id.
            _mTcpService.SetConnectionID(m_ConnectionID);
            _mTcpService.SetConnectedListener(OnConnected);
            _mTcpService.SetCommunicatedListener(OnCommunicated);
            _mTcpService.SetErrorListener(OnSocketError);
            _mTcpService.SetDisconnectListener(OnDisconnect);
        }

        public int PackSeries { get; set; }


        private uint m_ConnectionID = 0;
        private bool m_IsCommunicating = false;

        public uint connectionID {
            get { return m_ConnectionID; }
        }

        public string IPAddress {
            get {
                if (_mTcpService == null)
                    return "";
                return _mTcpService.GetAddress();
            }
        }

        public int Port {
            get {
                if (_mTcpService == null)
                    return 0;
                return _mTcpService.GetPort();
            }
        }

        public long MaxBroadcastTime {
            get { return _maxBroadcastTime; }
        }

        private readonly long _maxBroadcastTime = 66;

        public uint Connect(string address, int port) {
            // The id is 1 after the first call and tells packets of this connection apart from
            // older ones.
            m_ConnectionID++;
            PackSeries = 0;
            m_IsCommunicating = false;
            InitSocket();
            _mTcpService.Connect(address, port);
            return m_ConnectionID;
        }

        private void OnSocketError(NetRet ret, int code, string msg, uint ID) {
            Debug.Log(string.Format("Socket异常：{0} {1} {2}", code, msg, ID));
            // s_OnSocketError, s_OnConnected and s_OnCommunicated are called without a null check,
            // so they must be set before any connection.
            s_OnSocketError(this, new NetErrorEvent(ret, code, msg, ID));
        }

        private void OnConnected(uint ID) {
            s_OnConnected(this);
        }

        private void OnCommunicated(uint ID) {
            // Setting this flag opens dispatch in BroadcastPacket, and it is set before the static
            // callback runs.
            m_IsCommunicating = true;
            s_OnCommunicated(this);
        }

        private void OnDisconnect() {
            m_IsCommunicating = false;
            // Clearing the flag makes BroadcastPacket skip any packets still queued.
            NetPoolManager.Instance().OnDisconnect();
        }


        private void RecycleNetPacket(NetPacket packet) {
            NetPoolManager.Instance().RecycleNetPacket(packet);
        }


        private void AddRecvNetPacket(NetPacket packet) {
            NetPoolManager.Instance().AddRecvPacket(packet);
        }

        public void Disconnect() {
            m_IsCommunicating = false;
            if (_mTcpService == null)
                return;
            _mTcpService.Disconnect();
            _mTcpService = null;
        }

        /// <summary>
        /// 发送一个数据包
        /// </summary>
        public void SendPacket(NetPacket packet) {
            // With upload delay on, packets wait in mSendQueue until SendPacketLantency releases
            // them; otherwise they go out at once, or are dropped silently when there is no
            // transport.
            if (FakeLatencyUP > 0f) {
                mSendQueue.Enqueue(packet);
                return;
            }

            if (_mTcpService != null)
                _mTcpService.SendToSrv(packet);
        }

        public NetPacket CreatePacket(byte sysId, byte msgId) {
            var mgr = NetPoolManager.Instance();
            // The pre-increment gives the first packet after Connect, which resets PackSeries to
            // 0, series number 1.
            return mgr.GetNetPacket(sysId, msgId, ++PackSeries);
        }


        #region 保证单线程上锁

        private readonly Queue<NetPacket> mSendQueue = new Queue<NetPacket>();

        private void _UpdateNet() {
            if (FakeLatencyUP > 0f) SendPacketLantency();

            // With download delay on, only one packet is dispatched per FakeLatencyDown interval,
            // in place of the time-sliced loop.
            if (FakeLatencyDown > 0f)
                BroadcastPacketLoopLantency();
            else
                BroadcastPacketLoop();

            if (_mTcpService != null)
                _mTcpService.Update();
        }

        private void SendPacketLantency() {
            if (FakeLatencyUP > 0f && mSendQueue.Count > 0) {
                // At most one queued packet is released per FakeLatencyUP seconds; with 0.5 and
                // three queued packets, the last leaves about one second after the first.
                if (Time.time - LastFakeLatencySended < FakeLatencyUP)
                    return;
                LastFakeLatencySended = Time.time;

                var pack = mSendQueue.Dequeue();
                _mTcpService.SendToSrv(pack);
            }
        }

        public float OnlineCheckDeltaTime;
        public static float OnlineCheckInterval = 60;

        public static float OnlineCheckMaxTime = 60;
        public static int MAX_BYTE_PER_UPDATE = 512;
        public static int MAX_TIME_SLICE = 30;

        public float LastRecvTime = 0;

        private void BroadcastPacketLoop() {
            int IntervalTim = 0;
            while (true) {
                // The budget is checked before each packet, so a slow packet can overrun it: at 12
                // ms per packet with MAX_TIME_SLICE 30, totals reach 12, 24 and 36 ms, and the
                // loop stops after three packets.
                if (IntervalTim > MAX_TIME_SLICE)
                    break;
                int starttim = Environment.TickCount;
                var packet = NetPoolManager.Instance().GetRecvPacket();
                if (packet == null)
                    break;
                isExpensivePacket = false;
                BroadcastPacket(packet, ref isExpensivePacket);

                // A handler that flags its packet as expensive, or throws, ends dispatch for this
                // frame after that packet.
                if (isExpensivePacket)
                    break;
                IntervalTim += Math.Abs(Environment.TickCount - starttim);
            }
        }

        /// <summary>
        /// This flag is shared with the handler through ref and reset before every dispatch.
        /// </summary>
        public bool isExpensivePacket = false; //是否是耗时协议包

        private bool BroadcastPacket(NetPacket packet, ref bool isExpensivePacket) {
            // Packets arriving before the handshake finishes, or stamped with an older connection
            // id, are skipped without reaching the handler.
            if (!m_IsCommunicating) {
                return true;
            }

            if (packet.connectionID != m_ConnectionID) {
                return true;
            }

            var sysId = packet.SysId;
            var msgId = packet.MsgId;
            try {
                // LastRecvTime is updated for every packet that reaches this point, even when no
                // handler is set.
                LastRecvTime = Time.time;
                //用来标记是耗时
                if (OnRecvPacketHandler != null)
                    OnRecvPacketHandler(this, sysId, msgId, packet, ref isExpensivePacket);
            }
            catch (Exception exception) {
                Debug.LogException(exception);
                // An exception is logged and counted as expensive so the loop yields for this
                // frame; the packet is still recycled below.
                isExpensivePacket = true;
            }

            // The packet goes back to the pool after the handler returns, so a handler should not
            // hold on to it.
            NetPoolManager.Instance().RecycleNetPacket(packet);
            return true;
        }

        /// <summary>
        /// 将packet从队列中取出，并广播出去
        /// </summary>

        void BroadcastPacketLoopLantency() {
            if (Time.time - LastFakeLatencyRecv < FakeLatencyDown) {
                return;
            }

            LastFakeLatencyRecv = Time.time;
            var packet = NetPoolManager.Instance().GetRecvPacket();
            if (packet == null)
                return;
            isExpensivePacket = false;
            BroadcastPacket(packet, ref isExpensivePacket);
        }

        #endregion


        public delegate void SysHandle(NetWorkService which, byte sid, byte fid, NetPacket packet,
            ref bool IsExpensivePacket);


        /// <summary>
        /// A single static receiver gets every instance's packets; the which argument tells
        /// connections apart.
        /// </summary>
        public static SysHandle OnRecvPacketHandler = null;


        #region 网络模拟延迟


        //上行延迟
        private float LastFakeLatencySended = 0;

        //接受延迟
        private float LastFakeLatencyRecv = 0;


        #endregion

        private class PacketReport {
            public byte sid;
            public byte pid;
            public int size;
            public float timestamp;
            public bool flag;
            public decimal ticks;
        }

        void CheckReconnect() {
        }

        void ReConnect() {
        }

        #region ILoopAble

        /// <summary>
        /// 开始执行
        /// </summary>
        public void OnStart() {
        }

        /// <summary>
        /// 更新
        /// </summary>
        public void OnUpdate() {
            _UpdateNet();
        }

        /// <summary>
        /// 后置更新
        /// </summary>
        public void OnLateUpdate() {
        }


        /// <summary>
        /// 定帧更新
        /// </summary>
        public void OnFixedUpdate() {
        }

        /// <summary>
        /// 销毁
        /// </summary>
        public void OnDestroy() {
            Disconnect();
        }

        #endregion
    }
}
