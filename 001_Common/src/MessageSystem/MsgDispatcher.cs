/*
 * A global message bus. Handlers are registered per integer event id, or per GlobalEventType cast
 * to int. Messages are delivered at once through Execute, or queued and delivered later from
 * OnUpdate. One shared instance, created on first access to Instance, backs every static method.
 * Its constructor hooks Unity scene events and forwards them immediately as GlobalEventType
 * messages carrying scene names. Clear swaps in a fresh instance, so handlers registered before it
 * are not reached by later static sends.
 */
using System;
using System.Collections.Generic;
using Common;
using UnityEngine.SceneManagement;

namespace MessageSystem
{
    public class MsgDispatcher : ILoopAble
    {
        /// <summary>
        /// Handlers receive the argument array as sent. It is null for sends without arguments, so
        /// a handler that reads parms must allow for null.
        /// </summary>
        public delegate void EventHandler(object[] parms);
        private static MsgDispatcher _instance;

        public static MsgDispatcher Instance
        {
            get
            {

                if (_instance == null)
                {
                  
                    _instance = new MsgDispatcher();

                }
                return _instance;
            }
        }
        private readonly Queue<DelayEventData> m_MessageQueue = new Queue<DelayEventData>();
        /// <summary>
        /// Maps each event id to a multicast delegate. A key exists only while at least one handler
        /// remains, which HasEventListener relies on.
        /// </summary>
        private readonly Dictionary<int, EventHandler> m_Events = new Dictionary<int, EventHandler>();

        public Dictionary<int, EventHandler> Events
        {
            get
            {
                return m_Events;
            }
        }
        public MsgDispatcher()
        {
            // Each new instance subscribes again; ClearAll unsubscribes the old instance before
            // replacing it.
            SceneManager.sceneLoaded += OnSceneLoaded;
            SceneManager.sceneUnloaded += OnSceneUnLoaded;
            SceneManager.activeSceneChanged += OnActiveSceneChanged;
        }

        public void AddEvent(int type, EventHandler eventHandle)
        {

            // The same handler added twice runs twice per message and needs two removals.
            if (m_Events.ContainsKey(type))
            {
                m_Events[type] += eventHandle;
            }
            else
            {
                m_Events.Add(type, eventHandle);
            }

        }

        public void RemoveEvent(int type, EventHandler eventHandle)
        {
            if (m_Events.ContainsKey(type))
            {
                m_Events[type] -= eventHandle;
                // Removing the last handler leaves null, so the key is dropped.
                if (m_Events[type] == null)
                {
                    m_Events.Remove(type);
                }
            }
        }

        private void ClearAll()
        {
            // Unsubscribing stops this instance from forwarding scene events alongside the
            // replacement, whose constructor subscribes again. The new instance starts with no
            // handlers and an empty queue.
            SceneManager.sceneLoaded -= OnSceneLoaded;
            SceneManager.sceneUnloaded -= OnSceneUnLoaded;
            SceneManager.activeSceneChanged -= OnActiveSceneChanged;
            _instance = new MsgDispatcher();
        }

        public bool HasEventListener(int id)
        {
            if (m_Events.ContainsKey(id))
            {
                return true;
            }
            return false;
        }

        public void Execute(int type, object[] parms)
        {
            // Ids without handlers are ignored. Handlers run in the order they were added, and an
            // exception in one skips the rest and reaches the sender.
            if (m_Events.ContainsKey(type))
            {
                if (parms == null)
                {
                    m_Events[type](null);
                }
                else
                {
                    m_Events[type](parms);
                }
            }
        }

        //send 
        public static void SendMessage(int type, params object[] parms)
        {
            // Delivery is synchronous, so handlers have run when this returns. With no extra
            // arguments the SendMessage(int) overload is chosen, so handlers get null rather than
            // an empty array.
            Instance.Execute(type, parms);
        }

        public static void SendMessage(int type)
        {
            Instance.Execute(type, null);
        }

        public static void SendMessageDelay(int type)
        {
            Instance.AddDelayEventQueue(type, null);
        }

        public static void SendMessageDelay(int type, params object[] parms)
        {
            Instance.AddDelayEventQueue(type, parms);
        }


        public static void SendMessage(GlobalEventType type)
        {
            Instance.Execute((int)type, null);
        }

        public static void SendMessageDelay(GlobalEventType type)
        {
            Instance.AddDelayEventQueue((int)type, null);
        }

        public static void SendMessage(GlobalEventType type, params object[] parms)
        {
            Instance.Execute((int)type, parms);
        }

        public static void SendMessageDelay(GlobalEventType type, params object[] parms)
        {
            Instance.AddDelayEventQueue((int)type, parms);
        }

        public void AddDelayEventQueue(int type, object[] paramlist)
        {
            DelayEventData unit = new DelayEventData(type, paramlist);
            // The lock lets other threads enqueue while CheckDelay drains the queue.
            lock (m_MessageQueue)
            {
                m_MessageQueue.Enqueue(unit);
            }

        }
        private void CheckDelay()
        {
            lock (m_MessageQueue)
            {
                // At most one queued message is delivered per call, oldest first. Three queued
                // messages take three OnUpdate calls.
                if (m_MessageQueue.Count > 0)
                {
                    DelayEventData unit = m_MessageQueue.Dequeue();
                    Execute(unit.type, unit.paramlist);
                }
            }
        }


        //  addEventListner
        public static void AddEventListener(int type, EventHandler eventHandle)
        {
            Instance.AddEvent(type, eventHandle);
        }

        //  remove Event
        public static void RemoveEventListener(int type, EventHandler eventHandle)
        {
            Instance.RemoveEvent(type, eventHandle);
        }

        //  remove Event
        public static void RemoveEventListener(GlobalEventType type, EventHandler eventHandle)
        {
            Instance.RemoveEvent((int)type, eventHandle);
        }

        //  addEventListner
        public static void AddEventListener(GlobalEventType type, EventHandler eventHandle)
        {
            Instance.AddEvent((int)type, eventHandle);
        }
        public static void Clear()
        {
            Instance.ClearAll();
        }
        public void OnStart()
        {

        }
        public void OnUpdate()
        {
            CheckDelay();
        }
        public void OnLateUpdate()
        {

        }
        public void OnFixedUpdate()
        {

        }
        public void OnDestroy()
        {
            // Drops undelivered delayed messages and every handler.
            m_MessageQueue.Clear();
            m_Events.Clear();
        }



        private void OnActiveSceneChanged(Scene oldScene, Scene newScene)
        {
            // An active scene change carries two names (old, new).
            SendMessage(GlobalEventType.EVT_UNITY_OnActiveSceneChanged, oldScene.name, newScene.name);
        }
        private void OnSceneUnLoaded(Scene scene)
        {
            SendMessage(GlobalEventType.EVT_UNITY_OnSceneUnLoaded, scene.name);
        }

        private void OnSceneLoaded(Scene scene, LoadSceneMode lsm)
        {
            // parms[0] is the scene name and parms[1] is the LoadSceneMode cast to int.
            SendMessage(GlobalEventType.EVT_UNITY_OnSceneLoaded, scene.name, (int)lsm);
        }
    }
}
