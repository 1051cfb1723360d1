/*
 * A thread-safe pool of Packet objects backed by a stack that is locked on itself.
 */
using System.Collections;
using System.Collections.Generic;
using System.Net.Sockets;
using UnityEngine;

namespace DebugUtils
{
    public static class PacketPool
    {
        static Stack<Packet> s_Pool = new Stack<Packet>();

        /// <summary>
        /// A reused packet gets only its id set here; its other fields were cleared by Reset when
        /// it was released.
        /// </summary>
        public static Packet Create(int id)
        {
            lock (s_Pool)
            {
                if (s_Pool.Count != 0)
                {
                    Packet p = s_Pool.Pop();
                    p.id = id;
                    return p;
                }
            }
            return new Packet() { id = id };
        }

        /// <summary>
        /// An extension method, so callers can write packet.Release().
        /// </summary>
        public static void Release(this Packet p)
        {
            lock (s_Pool)
            {
                p.Reset();
                s_Pool.Push(p);
            }
        }
    }
}
