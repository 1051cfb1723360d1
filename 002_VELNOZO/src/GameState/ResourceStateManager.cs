/*
 * A singleton listener for both game-state and game-mode events that does nothing except on quit,
 * where it finalizes the game logger. Its data always reports ready and its scene-map handlers are
 * empty. GameModeManager registers it first and quits listeners in reverse, so its logger shutdown
 * comes after the other listeners registered in OnApplicationLoading.
 */
using UnityEngine;
using Common;

namespace GameState
{
    internal class ResourceStateManager : Singleton<ResourceStateManager>, IGameStateListener, IGameModeListener
    {
        public void StartupApplication()
        {
            
        }
        public void EnterGameState()
        {
            
        }
        public void LeaveGameState()
        {
            
        }
        public void QuitApplication()
        {
            GameLogger.Fini();
        }
        public void EnterMode(IGameMode oldMode)
        {
            
        }
        public void LeaveMode(IGameMode newMode)
        {
           
        }
        public bool IsDataReady()
        {
            return true;
        }
        public void EnterSceneMap(object param)
        {

        }

        public void LeaveSceneMap(object param)
        {

        }

        public void OnSceneLoadStart()
        {
            
        }


        public void OnSceneLoadFinish()
        {
           
        }

    }
}
