/*
 * A pivot that UIChildCloneControl finds by Index and parents child items under.
 */
using UnityEngine;

namespace VELNOZO
{
    /// <summary>
    /// 子targetItem对象(目标存储在这个Item下)
    /// </summary>
    public class UIChildPrivotItem : MonoBehaviour
    {
        public int Index;

        private UIChildCloneControl mUIChildCloneControl;

        [HideInInspector]
        public Vector3 DefaultLocalPosition;
        private RectTransform mThisRectTransform;

        void Start()
        {



        }

        void Update()
        {

        }

        /// <summary>
        /// Records the owning control and index, and captures the current anchoredPosition as
        /// DefaultLocalPosition; it needs a RectTransform on the same GameObject.
        /// </summary>
        public void Init(int index, UIChildCloneControl contorl)
        {
            mUIChildCloneControl = contorl;
            Index = index;
            mThisRectTransform = GetComponent<RectTransform>();
            DefaultLocalPosition = mThisRectTransform.anchoredPosition;
        }
    }
}
