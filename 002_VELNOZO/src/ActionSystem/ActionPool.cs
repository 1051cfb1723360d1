/*
 * Builds and pools individual action nodes keyed by type id. Create maps each ActionType to its
 * concrete action class. Alloc hands that factory to per-type pools, so a free node of the type is
 * reused or a new one is built. Free files a node back under its own typeid.
 */
using System.Collections.Generic;
using Pools;

namespace ActionSystem
{
    public class ActionPool : Common.Singleton<ActionPool>
    {
        private const int c_MaxActionPoolSize = 16;
        /// <summary>
        /// Any id not listed returns null.
        /// </summary>
        public static Action Create(int actionTypeID)
        {
            switch ((ActionType)actionTypeID)
            {
                case ActionType.Parallel: return new ParallelAction();
                case ActionType.Sequence: return new SequenceAction();
                case ActionType.Selector: return new SelectorAction();
                case ActionType.Switcher: return new SwitcherAction();
                case ActionType.IFCondition: return new IFConditionAction();
                case ActionType.UntilTrue: return new UntilTrueAction();
                case ActionType.Wait: return new WaitAction();
                case ActionType.SetActive: return new SetActiveAction();
                case ActionType.WaitEx: return new WaitExAction();
                case ActionType.RunAnimator: return new RunAnimatorAction();
                case ActionType.MoveTo: return new MoveToAction();
                case ActionType.MoveToTarget: return new MoveToTargetAction();
                case ActionType.SendGameMessage: return new SendGameMessageAction();
                case ActionType.SendUIMessage: return new SendUIMessageAction();
                case ActionType.BehaviorTreeReference: return new BehaviorTreeReferenceAction();
                case ActionType.ReturnSuccess: return new ReturnSuccessAction();
                case ActionType.eMakeRuntimeActionManager: return new MakeRuntimeActionManagerAction();
                case ActionType.WaitMs: return new WaitMsAction();
                case ActionType.FindGameObjectsWithTag: return new FindGameObjectsWithTagAction();
                case ActionType.Find: return new FindAction();
                case ActionType.SendServerMessage: return new SendServerMessageAction();
                case ActionType.EnableAnimator: return new EnableAnimatorAction();
                case ActionType.RandomArrayNumber: return new RandomArrayNumberAction();
                case ActionType.StartBehaviorTree: return new StartBehaviorTreeAction();
                default: return null;
            }
        }

        /// <summary>
        /// One pool per type id, keyed by the int value of ActionType.
        /// </summary>
        private readonly Dictionary<int, ObjectPoolBase<Action>> freeCache = new Dictionary<int, ObjectPoolBase<Action>>();

        private static void OnRecycle(Action action)
        {
        }

        public Action Alloc(ActionType actionType)
        {
            // The enum is cast to int both for the pool key and for the factory, which switches
            // back to ActionType.
            return ObjectPoolDictionaryUtils.GetWithCreator(freeCache, (int)actionType, Create, OnRecycle);
        }
        public void Free(Action obj)
        {
            // The node's typeid field picks which per-type pool it goes back to.
            ObjectPoolDictionaryUtils.Recycle(freeCache, (int)obj.typeid, obj);
        }
        public void ClearCache()
        {
            foreach (var pools in freeCache)
            {
                // Each per-type pool is emptied before the map itself is cleared.
                pools.Value.ClearObjectPool();
            }
            freeCache.Clear();
        }
    }
}
