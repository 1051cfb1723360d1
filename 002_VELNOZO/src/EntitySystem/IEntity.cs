using ActionSystem;
using GameState.Command;
using UnityEngine;
using UnityEngine.Events;

namespace EntitySystem
{
    /// <summary>
    /// What actions, commands and modules reach of the entity they run on: its game object, its
    /// action runners, its animation, and the end of its commands.
    /// </summary>
    public interface IEntity
    {
        GameObject GetGameObject();

        ActionRunner MainActionRunner { get; }

        ActionRunner GetRuntimeActionRunner(int layer = 0);

        int CurrentAnimationID { get; }

        void RunAnimator(int stateID, float speed = 1.0f, UnityAction<int> onStateFinish = null);

        void OnCommandEnd(eCommandType type);

        void OnCommandStop(eCommandType type);
    }
}
