/*
 * Keeps one object pool per command type, keyed by the type's int value, inside a single scene
 * instance stored in Awake. Spawn and Despawn are static and go through that instance, so its
 * Awake must have run first. Each spawned command gets a fresh guid from a pre-incremented static
 * counter, so the first spawn gets 1.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using Pools;

namespace GameState.Command
{
    public class CommandPool : MonoBehaviour
    {
        const int c_CommandPoolMaxSize = 16;
        static int s_guid = 0;

        Dictionary<int, ObjectPoolBase<Command>> m_Pools;

        static CommandPool sIntance;

        [HideInInspector]
        void Awake()
        {
            sIntance = this;
            m_Pools = new Dictionary<int, ObjectPoolBase<Command>>();
        }

        static void OnRecycle(Command c)
        {
            c.OnRecycle();
        }

        public static void Despawn(eCommandType key, Command command)
        {
            ObjectPoolDictionaryUtils.Recycle(sIntance.m_Pools, (int)key, command);
        }

        public static T Spawn<T>(eCommandType key) where T : Command, new()
        {
            T command = ObjectPoolDictionaryUtils.Get<int,Command,T>(sIntance.m_Pools, (int)key, OnRecycle);
            command.guid = ++s_guid;
            return command;
        }
    }
}
