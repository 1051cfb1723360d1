/*
 * Component that describes an item prefab's child objects and serves its sprite configs. It holds
 * a table of child GameObjects, each tagged with a parent slot, a sibling index and a
 * ChildComponentIndex. Sprite lookups pass straight to a VELNOZOItemSpriteTemplateGroup, and that
 * group's lookup is built in Awake. Create and Generate both end in Refresh, which keeps each
 * entry's index equal to its array position.
 */
using UnityEngine;

namespace VELNOZO
{
    /// <summary>
    /// 标准源文件
    /// </summary>
    public class VELNOZOItemTemplate : MonoBehaviour
    {
        [System.Serializable]
        public class ItemConfig
        {
            public GameObject gameObject;
            /// <summary>
            /// Picks which of the three ParentIndex slots (Root, Icon, Quality) the child belongs
            /// under.
            /// </summary>
            public ParentIndex parentIndex;
            /// <summary>
            /// Filled in by Generate from the child's place in the hierarchy.
            /// </summary>
            public int siblingIndex;
            public VELNOZOItemBase.ChildComponentIndex index;
        }

        [System.Serializable]
        public class ItemSpriteConfig
        {
            public Sprite sprite;
            public bool isSetNativeSize;
        }

        public enum ParentIndex
        {
            Root = 0,
            Icon = 1,
            Quality = 2
        }

        public ItemConfig[] m_templateGameObject;
        public VELNOZOItemSpriteTemplateGroup spriteConfig;

        public VELNOZOItemSpriteTemplateData GetSpriteConfig(int index)
        {
            return spriteConfig.GetSpriteConfig(index);
        }

        private void Awake()
        {
            // Builds the group's lookup when the object wakes, so the first GetSpriteConfig call
            // does not have to build it.
            spriteConfig.Initialize();
        }

        void Create()
        {
            // Replaces any existing table with 25 empty entries, dropping objects that were
            // assigned before.
            m_templateGameObject = new ItemConfig[25];

            for (int i = 0; i < m_templateGameObject.Length; i++)
            {
                m_templateGameObject[i] = new ItemConfig();
            }

            Refresh();
        }

        void Generate()
        {
            for (int i = 0; i < m_templateGameObject.Length; i++)
            {
                var obj = m_templateGameObject[i];

                if (obj.gameObject != null)
                {
                    // Only entries that have an object get their sibling index updated; empty
                    // entries keep their old value.
                    obj.siblingIndex = obj.gameObject.transform.GetSiblingIndex();
                }
            }
            
            Refresh();
        }

        void Refresh()
        {
            for (var i = 0; i < m_templateGameObject.Length; i++)
            {
                // Entry i is tagged with enum value i, so the array order sets each child's
                // ChildComponentIndex.
                m_templateGameObject[i].index = (VELNOZOItemBase.ChildComponentIndex) i;
            }
        }
    }
}
