/*
 * Holds the application state in static fields and tells registered listeners about each change.
 * ChangeState ignores a request for the current state, records the previous state, loads a scene
 * and shows a toast for some states, then calls every entry in m_Events with the old and new
 * state. The component instance forwards Unity's low-memory callback to GameFrame.eventHandler. On
 * quit it runs the shutdown steps only when quitState has been set to "quit".
 */
using System.Collections.Generic;
using ApplicationSystem;
using Common;
using UnityEngine;
using UnityEngine.SceneManagement;
using MessageSystem;
namespace ApplicationSystem
{
    public class ApplicationStateController : MonoBehaviour
    {
        [HideInInspector]
        public static eApplicationState CurrentState = eApplicationState.eNone;

        [HideInInspector]
        public static List<IAppliactionStateEvent> m_Events = new List<IAppliactionStateEvent>();

        public static string quitState;

        private void Awake()
        {
            Application.lowMemory += OnLowMemory;
        }

        private void OnLowMemory()
        {
            GameFrame.eventHandler.OnLowMemory();
        }

        void OnApplicationQuit()
        {
            Debug.Log("ApplicationStateController" + quitState);
            // When quitState is anything other than "quit", nothing below runs: the low-memory
            // handler stays subscribed, listeners get no quitting state and IsAppQuitted stays
            // unchanged.
            if (quitState != "quit") { return; }
            Application.lowMemory -= OnLowMemory;
            Debug.Log("OnApplicationQuit");
            GameFrame.eventHandler.OnApplicationQuit();
            MsgDispatcher.SendMessage(GlobalEventType.APPLICATION_EVT_QUIT);
            // Listeners receive eQuiting before IsAppQuitted is set, so they still see the flag as
            // false.
            ChangeState(eApplicationState.eQuiting);
            GameFrame.IsAppQuitted = true;
        }

        public static void ChangeState(int state)
        {
            // The int is cast without validation, so any integer value becomes the new state and
            // goes through the same switch and listener loop.
            ChangeState((eApplicationState)state);
        }


        public static int GetCurrentState()
        {
            return (int)CurrentState;
        }


        public static void ChangeState(eApplicationState state)
        {
            // A request for the state already held does nothing: no scene load, no toast and no
            // listener calls.
            if (CurrentState == state)
                return;

            eApplicationState lastState = CurrentState;
            CurrentState = state;

            // eUpdate only shows a toast and loads no scene; states not listed change CurrentState
            // and notify listeners without either.
            switch (state)
            {
                case eApplicationState.eInstall:
                    SceneManager.LoadScene("FirstInstall");
                    GameLogger.ToastLog(string.Format(CSTRING.GET_CN(119), "FirstInstall"), 10);
                    break;
                case eApplicationState.eUpdate:
                    GameLogger.ToastLog(string.Format(CSTRING.GET_CN(119), "eUpdate"), 10);
                    break;
                case eApplicationState.eLoading:
                    SceneManager.LoadScene("Loading");
                    GameLogger.ToastLog(string.Format(CSTRING.GET_CN(119), "Loading"), 10);
                    break;
                case eApplicationState.eStartGameLogEntry:
                    SceneManager.LoadScene("MainUpdate");
                    GameLogger.ToastLog(string.Format(CSTRING.GET_CN(119), "MainUpdate"), 10);
                    break;
            }

            // CurrentState already holds the new value here, so a listener that reads it sees the
            // same state it is passed.
            for (int i = 0; i < m_Events.Count; i++)
            {
                m_Events[i].OnApplicationStateChange(lastState, state);
            }
        }

    }
}
