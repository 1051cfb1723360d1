/*
 * Provides empty virtual hooks for single-item and item-list notifications; subclasses override
 * them, and any flag they do not handle does nothing.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


namespace GameLogic
{
    public class CloneGameNotify : MonoBehaviour
    {
        public virtual void InvokeAction( CloneItem item, CloneGameNotifyType flag)
        {
            
        }

        public virtual void InvokeItemsAction(List<CloneItem> item, CloneGameNotifyType flag)
        {
            
        }
    }

    
}
