/*
 * Tracks active timer entries in an id dictionary and in one of three lists chosen by
 * TimerUpdateStage. Unity's FixedUpdate, Update and LateUpdate each advance their own list.
 * Stopping only marks entries dead. The removal, Kill and OnRecycle come on that list's next
 * update pass. QuitApplication, a game-state listener callback, kills and clears everything at
 * once.
 */
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;
using GameState;
using Common;


namespace Lua
{
    public class TimerManagerBase : MonoBehaviour, IGameStateListener
    {
        public enum TimerUpdateStage
        {  //Timer运行的Update阶段
            eFixUpdate,  //为了保证时间的精确,使用固定的间隔更新
            eUpdate,  //总是在每次Update时更新
            eLateUpdate, //总是在LateUpdate时更新
        }

        public interface ITimerEntry
        {
            bool Update(float updatetime);
            void Kill();
            void MarkDead();

            uint ID{ get; }
            bool IsDead { get; }
            bool IsPause { get; set; }
        }

        List<ITimerEntry> FixedUpdateTimerEntryList = new List<ITimerEntry>();
        List<ITimerEntry> UpdateTimerEntryList = new List<ITimerEntry>();
        List<ITimerEntry> LateUpdateTimerEntryList = new List<ITimerEntry>();
        /// <summary>
        /// Used for stop, pause and status queries. An entry leaves it when its list update finds
        /// it finished.
        /// </summary>
        protected Dictionary<uint, ITimerEntry> m_ActiveTimerEntry = new Dictionary<uint, ITimerEntry>();
        /// <summary>
        /// The last id issued. Subclasses pre-increment it for each new entry.
        /// </summary>
        protected uint TimerID = 0;

        public void StartupApplication()
        {

        }

        public void EnterGameState()
        {

        }

        public void LeaveGameState()
        {

        }

        /// <summary>
        /// Kills every active entry and empties all lists, without passing the entries to
        /// OnRecycle.
        /// </summary>
        public void QuitApplication()
        {
            foreach (var entryPair in m_ActiveTimerEntry)
			{
				var entry = entryPair.Value;
				entry.Kill();
			}
            m_ActiveTimerEntry.Clear();
            FixedUpdateTimerEntryList.Clear();
            UpdateTimerEntryList.Clear();
            LateUpdateTimerEntryList.Clear();
        }

        /// <summary>
        /// Dictionary.Add throws on a duplicate id. A stage outside the three cases is stored only
        /// in the dictionary.
        /// </summary>
        protected uint _StartTimer(ITimerEntry entry, TimerUpdateStage updateType)
        {
            m_ActiveTimerEntry.Add(entry.ID, entry);
            switch (updateType)
            {
                case TimerUpdateStage.eFixUpdate:
                    FixedUpdateTimerEntryList.Add(entry);
                    break;
                case TimerUpdateStage.eUpdate:
                    UpdateTimerEntryList.Add(entry);
                    break;
                case TimerUpdateStage.eLateUpdate:
                    LateUpdateTimerEntryList.Add(entry);
                    break;
                default:
                    break;
            }
            return entry.ID;
        }

        /// <summary>
        /// An unknown key is ignored. A known entry stays listed until its next update pass.
        /// </summary>
        protected void _StopTimer(uint key)
        {
            ITimerEntry entry;
            if (m_ActiveTimerEntry.TryGetValue(key, out entry))
            {
                entry.MarkDead();
            }
        }

        protected void _PauseTimer(uint key, bool flag)
        {
            ITimerEntry entry;
            if (m_ActiveTimerEntry.TryGetValue(key, out entry))
            {
                entry.IsPause = flag;
            }
        }

        protected bool _IsPause(uint key)
        {
            ITimerEntry entry;
            return m_ActiveTimerEntry.TryGetValue(key, out entry) ? entry.IsPause : false;
        }

        /// <summary>
        /// An id that is unknown or already removed counts as dead.
        /// </summary>
        protected bool _IsDead(uint key)
        {
            ITimerEntry entry;
            return m_ActiveTimerEntry.TryGetValue(key, out entry) ? entry.IsDead : true;
        }

        /// <summary>
        /// Each entry is only marked dead. A paused entry is skipped by UpdateTimeList, so it stays
        /// registered until it is unpaused.
        /// </summary>
        protected void _StopAllTimer(){
			foreach(var kv in m_ActiveTimerEntry){
                kv.Value.MarkDead();
            }
        }


        /// <summary>
        /// Lists ids still in the dictionary whose IsDead is false, including paused ones.
        /// </summary>
        protected uint[] _GetRunningID()
        {
            List<uint> res = new List<uint>();
            foreach(var kv in m_ActiveTimerEntry){
                if(!kv.Value.IsDead){
                    res.Add(kv.Key);
                }
            }

            return res.ToArray();
        }

        protected virtual void Awake()
        {
        }

        protected void FixedUpdate()
        {
            UpdateTimeList(FixedUpdateTimerEntryList);
        }

        protected void Update()
        {
            UpdateTimeList(UpdateTimerEntryList);
        }

        protected void LateUpdate()
        {
            UpdateTimeList(LateUpdateTimerEntryList);
        }

        /// <summary>
        /// Finished entries are set to null in place instead of being removed, which keeps the
        /// index loop and the cached count n valid. The nulls are swept once after the loop.
        /// Entries added during the loop are first visited on the next pass. Every stage passes
        /// Time.time.
        /// </summary>
        protected void UpdateTimeList(List<ITimerEntry> timelist)
        {
            bool needRemoveNull = false;
            for (int i = 0, n = timelist.Count; i < n; ++i)
            {
                ITimerEntry list = timelist[i];
                if (list != null && !list.IsPause)
                {
                    bool isover = list.Update(Time.time);
                    if (isover)
                    {
                        m_ActiveTimerEntry.Remove(list.ID);
                        timelist[i] = null;
                        list.Kill();
                        // Kill runs before OnRecycle, so a pooled entry has already released its
                        // callback.
                        needRemoveNull = true;
                        OnRecycle(list);
                    }
                }
            }
            if (needRemoveNull)
            {
                CommonHelper.RemoveNull(timelist);
            }
        }

        protected virtual void OnRecycle(ITimerEntry entry){}
    }
}
