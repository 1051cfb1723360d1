/*
 * Base for game modes: a Scheduler component that forwards mode transitions to its registered
 * listeners. EnterMode and LeaveMode pass the other mode to each listener in registration order.
 * IsDataReady is true only when every listener reports ready, stopping at the first that does not,
 * and it is true when there are no listeners. Init, Fini and the level-load hooks are empty here
 * for subclasses to override. ARPGMode calls the base EnterMode and LeaveMode so its listeners are
 * still notified.
 */
using System.Collections.Generic;
using UnityEngine;
using Common;

namespace GameState
{
    public class GameMode : Scheduler, IGameMode
    {
        [SerializeField]
        public bool SupportEntity;
        [SerializeField]
        public string GameModeName = "";
        protected List<IGameModeListener> mGameModeListeners = new List<IGameModeListener>();
        public string gameModeName { get { return GameModeName; } }

        internal void AddGameModeListener(IGameModeListener o)
        {
            mGameModeListeners.Add(o);
        }

        internal virtual void Init()
        {
        }

        internal virtual void Fini()
        {
        }


        public virtual void EnterMode(IGameMode OldMode)
        {
            for (int i = 0; i < mGameModeListeners.Count; ++i )
            {
                mGameModeListeners[i].EnterMode(OldMode);
            }
        }

        public virtual void LeaveMode(IGameMode NewMode)
        {
            for (int i = 0; i < mGameModeListeners.Count; ++i)
            {
                mGameModeListeners[i].LeaveMode(NewMode);
            }
        }

        internal virtual void OnLevelLoadStart()
        {
        }

        internal virtual void OnLevelLoadFinish()
        {
        }

        internal virtual bool IsDataReady()
        {
            for (int i = 0; i < mGameModeListeners.Count; ++i)
            {
                if (!mGameModeListeners[i].IsDataReady())
                    return false;
            }
            return true;
        }
    }
}
