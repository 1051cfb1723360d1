/*
 * Looks up a scene GameObject by the name in shared variable 0 and stores it in shared variable 1,
 * finishing in a single update.
 */
using UnityEngine;

namespace ActionSystem
{
    public class FindAction : Action
    {
        protected string gameObjectName
        {
            get { return GetSharedVariable<string>(0); }
            set { SetSharedVariable(0, value); }
        }

        protected GameObject storeValue
        {
            get { return GetSharedVariable<GameObject>(1); }
            set { SetSharedVariable(1, value); }
        }
        
        public override ActionType typeid
        {
            get { return ActionType.Find; }
        }

        protected override void OnActionRunnerComplete()
        {
            // Clears the stored reference when the runner completes, so the shared slot does not
            // keep the found object afterwards.
            storeValue = null;
        }

        protected override void OnEnd()
        {

        }

        protected override void OnStart()
        {

        }

        protected override ActionStatus OnUpdate()
        {
            // GameObject.Find returns null when no active object has that name, and the action
            // still reports Success.
            storeValue = GameObject.Find(gameObjectName);
            return ActionStatus.Success;
        }
    }
}
