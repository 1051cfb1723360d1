/*
 * Keeps a shared set of NetPacket queues behind one singleton: an outgoing send queue, an incoming
 * receive queue, and a free pool that lets packets be reused instead of reallocated. Producers
 * push with AddSendPacket or AddRecvPacket, and consumers poll with GetSendPacket or
 * GetRecvPacket, which return null when nothing is waiting. Queue changes are done under one
 * static lock, so every instance and thread shares it. GetNetPacket hands out a pooled packet or a
 * new one. RecycleNetPacket resets a packet and returns it to the pool, which holds at most 32
 * packets.
 */
using System.Collections.Generic;

namespace NetWorkUnit
{
    /// <summary>
    /// 协议数据包队列
    /// </summary>
    public class NetPoolManager : Common.Singleton<NetPoolManager>
    {
        /// <summary>
        /// 声明一个静态对象用于锁定值
        /// </summary>
        private static readonly object Locker = new object();

        /// <summary>
        /// 最大数据包池容量
        /// </summary>
        private const byte _MAX_PACKET_POOL = 32;

        /// <summary>
        /// 发送数据包序列
        /// </summary>
        private readonly Queue<NetPacket> _mSendPackets = new Queue<NetPacket>();

        /// <summary>
        /// 接受数据包序列
        /// </summary>
        private Queue<NetPacket> mRecvPacketsQueue = new Queue<NetPacket>();

        /// <summary>
        /// 协议池
        /// </summary>
        private readonly Queue<NetPacket> _mNetPacketPool = new Queue<NetPacket>();

        /// <summary>
        /// 发送包数量
        /// </summary>
        public int SendPacketSize
        {
            get { return _mSendPackets.Count; }
        }

        /// <summary>
        /// 接受包数
        /// </summary>
        public int RecvPacketSize
        {
            get
            {
                // The receive queue is the one queue field that is not readonly, so the count
                // falls back to 0 if it is null.
                return (mRecvPacketsQueue != null) ? mRecvPacketsQueue.Count : 0;
            }
        }

        public int PacketPoolSize
        {
            get { return _mNetPacketPool.Count; }
        }

        /// <summary>
        /// Swaps in a fresh empty receive queue without taking the lock; any packets left in the
        /// old queue can no longer be reached through this manager.
        /// </summary>
        public void AllocRecvQueue()
        {
            mRecvPacketsQueue = new Queue<NetPacket>();
        }

        public void AddSendPacket(NetPacket packet)
        {
            // Every packet entering either queue has Operation set to 0 before it is enqueued.
            packet.Operation = 0;
            lock (Locker)
            {
                _mSendPackets.Enqueue(packet);
            } 
        }

        public NetPacket GetSendPacket()
        {
            NetPacket packet = null;
            //同步资源（线程不安全） 测试中发现有crash
            lock (Locker)
            {
                //确定 数量>0
                if (_mSendPackets.Count > 0)
                {
                    //出列
                    packet = _mSendPackets.Dequeue();
                }
            }
            return packet;
        }

        public void AddRecvPacket(NetPacket packet, int index = 0)
        {
            packet.Operation = 0;
            //同步资源（线程不安全） 测试中发现有crash
            lock (Locker)
            {
                //入列
                mRecvPacketsQueue.Enqueue(packet);
            }
        }
        public NetPacket GetRecvPacket(int index = 0)
        {
            NetPacket packet = null;
            //同步资源（线程不安全） 测试中发现有crash
            lock (Locker)
            {
                // Reads the field once so that the null check and the Dequeue act on the same
                // queue object even if AllocRecvQueue replaces the field.
                var packets = mRecvPacketsQueue;
                if (packets != null && packets.Count > 0)
                {
                    packet = packets.Dequeue();
                }
            }

            // The log hook runs outside the lock with flag 0 for each received packet handed out;
            // NetTCP.Connect calls the same hook with -1 and a null packet.
            if (NetTCP.LogPacket != null && packet != null)
            {
                NetTCP.LogPacket(0, packet);
            }
            return packet;
        } 

        /// <summary>
        /// Same effect as OnDisconnect: both queues are emptied and the free pool is kept. Cleared
        /// packets are dropped rather than recycled.
        /// </summary>
        public void OnRelease()
        {
            //同步资源（线程不安全） 测试中发现有crash
            lock (Locker)
            {
                _mSendPackets.Clear();
                mRecvPacketsQueue.Clear();
            }
        }

        public void OnDisconnect()
        {
            lock (Locker)
            {
                _mSendPackets.Clear();
                mRecvPacketsQueue.Clear();
            }
        }
        /// <summary>
        /// 获取通讯协议
        /// </summary>
        /// <returns>NetPacket.</returns>
        public NetPacket GetNetPacket()
        {
            NetPacket packet = null;

            lock (Locker)
            {
                //如果对象池数量为0 创建新的
                if (_mNetPacketPool.Count == 0)
                {
                    packet = new NetPacket();
                }
                else
                {
                    packet = _mNetPacketPool.Dequeue();
                }
            }
            return packet;
        }

        /// <summary>
        /// Takes a pooled or new packet and prepares it for writing with the given header values,
        /// so callers get a packet ready to fill.
        /// </summary>
        public NetPacket GetNetPacket(byte sysId, byte msgId, int packSeries)
        {
            NetPacket packet = GetNetPacket();
            packet.InitWrite(sysId, msgId, packSeries);
            return packet;
        }

        /// <summary>
        /// The pool is capped at 32. For example, with 32 packets already pooled, the 33rd call
        /// returns at once, and that packet is neither reset nor stored.
        /// </summary>
        public void RecycleNetPacket(NetPacket packet)
        {
            //超过最大数据包池数量 摧毁该协议
            if (_mNetPacketPool.Count >= _MAX_PACKET_POOL)
                return;

            // Reset is done before pooling, so any packet GetNetPacket takes from the pool is
            // already reset.
            packet.Reset();
            lock (Locker)
            {
                //入池
                _mNetPacketPool.Enqueue(packet);
            }
        }
    }
}
