/*
 * Keeps evaluators by string id, each one an ActionEvalManager component added to this singleton's
 * GameObject.
 */
using System.Collections.Generic;
using UnityEngine;
using Common;

namespace ActionSystem
{
    public class ActionEvalManagerGroup : SharedSingletonBehaviour<ActionEvalManagerGroup>
    {
        public Dictionary<string, ActionEvalManager> m_EvalManager = new Dictionary<string, ActionEvalManager>();

        // 向group中添加一个evalmanager
        public void SetEvalManager(string mgrID, string action)
        {
            ActionEvalManager evalmgr = null;
            // A known id reuses its component and only swaps the root action; a new id adds
            // another component.
            if (!m_EvalManager.TryGetValue(mgrID, out evalmgr))
            {
                evalmgr = gameObject.AddComponent<ActionEvalManager>();
                Debug.Assert(evalmgr != null);
                m_EvalManager.Add(mgrID, evalmgr);
            }
            evalmgr.id = mgrID;
            evalmgr.SetRootAction(action);
        }
        public ActionEvalManager GetEvalManager(string mgrID)
        {
            // The indexer throws KeyNotFoundException for any id never passed to SetEvalManager.
            return m_EvalManager[mgrID];
        }
    }
}
