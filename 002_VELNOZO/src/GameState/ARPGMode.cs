/*
 * A game mode that publishes itself through the static Instance only while it is active. EnterMode
 * notifies the base listeners and then sets the instance. LeaveMode turns off the real-time shadow
 * light, calls CleanupScheduler, stops coroutines, and clears the instance before the base
 * notifies listeners. Its data always reports ready.
 */
using UnityEngine;
using Common;
using VELNOZO;
using EntitySystem;

namespace GameState
{
    public class ARPGMode : GameMode
    {
        public static ARPGMode Instance { get { return _mInstance; } }
        internal override void Init()
        {
            base.Init();
        }

        public override void EnterMode(IGameMode OldMode)
        {
            base.EnterMode(OldMode);
            _mInstance = this;
        }

        public override void LeaveMode(IGameMode NewMode)
        {
            GameModeManager.Instance.DisableRealTimeShadow();
            CleanupScheduler();
            DestroyEasyTouch();
            StopAllCoroutines();
            // The instance is cleared before the base call, so listeners reacting to LeaveMode
            // already see no active ARPG mode.
            _mInstance = null;
            base.LeaveMode(NewMode);
        }

        internal override bool IsDataReady()
        {
            return true;
        }

        private void CreareEasyTouch()
        {
        }

        private void DestroyEasyTouch()
        {
        }

        static ARPGMode _mInstance;
    }
}
