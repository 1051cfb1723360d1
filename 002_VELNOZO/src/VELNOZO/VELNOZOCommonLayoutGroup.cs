/*
 * Collects the VELNOZOWidgetBase components on direct children of this object, inactive ones
 * included, and orders them by sibling index so position 0 is the first child in the hierarchy.
 * The list is built once, on Awake or on the first accessor call, whichever comes first. Children
 * added or reordered later are not picked up.
 */
using System.Collections.Generic;
using UnityEngine;

namespace VELNOZO
{
    public class VELNOZOCommonLayoutGroup : MonoBehaviour
    {
        List<VELNOZOWidgetBase> mWidgetList;
        bool isInit = false;
        Transform mTrans;
        void Awake()
        {
            Init();
        }

        void Init()
        {
            if (!isInit)
            {
                isInit = true;
                mTrans = transform;
                mWidgetList = new List<VELNOZOWidgetBase>();
                //多层孩子,只拿第一层
                List<VELNOZOWidgetBase> allChildrens = new List<VELNOZOWidgetBase>();
                // The search covers this object and every descendant; the parent check below keeps
                // only direct children, so this object's own widget and grandchildren are left
                // out.
                mTrans.GetComponentsInChildren<VELNOZOWidgetBase>(true, allChildrens);
                if (allChildrens.Count > 0)
                {
                    for (int i = 0; i < allChildrens.Count; i++)
                    {
                        if (allChildrens[i].transform.parent == mTrans)
                        {
                            mWidgetList.Add(allChildrens[i]);
                        }
                    }
                    if (mWidgetList.Count > 0)
                    {
                        // Example: direct children at sibling indexes 2 and 0 end up in the order
                        // 0, 2.
                        mWidgetList.Sort((a, b) =>
                        {
                            return a.transform.GetSiblingIndex().CompareTo(b.transform.GetSiblingIndex());
                        });
                    }
                }
            }
        }

        public virtual List<VELNOZOWidgetBase> GetWidgetList()
        {
            // Calling Init here makes the accessors work even if they run before Awake.
            Init();
            return mWidgetList;
        }

        public virtual VELNOZOWidgetBase GetWidgetItem(int idx)
        {
            Init();
            int count = mWidgetList.Count;
            // An idx equal to or above the count returns null instead of throwing.
            if (idx < count)
            {
                return mWidgetList[idx];
            }
            return null;
        }
    }
}
