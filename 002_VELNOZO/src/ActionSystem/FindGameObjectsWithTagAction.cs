/*
 * Collects every GameObject carrying the tag in shared variable 0 into the list in shared variable
 * 1, finishing in one update.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ActionSystem
{
    public class FindGameObjectsWithTagAction : Action
    {
        public string tag
        {
            get { return GetSharedVariable<string>(0); }
            set { SetSharedVariable(0, value); }
        }

        protected List<GameObject> storeValue
        {
            get { return GetSharedVariable<List<GameObject>>(1); }
            set { SetSharedVariable(1, value); }
        }
        
        protected override void OnStart()
        {

        }

        protected override ActionStatus OnUpdate()
        {
            GameObject[] results = GameObject.FindGameObjectsWithTag(tag);
            // Results are appended to the list already stored in slot 1. Nothing here creates or
            // clears that list, so entries from earlier runs stay. If nothing has the tag, the
            // list is left unchanged.
            for (int i = 0; i < results.Length; i++) {
                storeValue.Add(results[i]);
            }
            return ActionStatus.Success;
        }

        protected override void OnActionRunnerComplete()
        {
        }

        protected override void OnEnd()
        {
        }
    }
}
