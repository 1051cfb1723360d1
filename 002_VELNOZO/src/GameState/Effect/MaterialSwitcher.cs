/*
 * Switches a skinned mesh renderer between serialized material sets by id, with a history stack so
 * changes can be undone in order. Change records the current id before applying a new one. Restore
 * pops the last recorded id and reapplies it without pushing, so repeated Restore calls walk back
 * through earlier ids.
 */
using UnityEngine;
using System.Collections.Generic;

namespace GameState.Effect
{
    // 材质强制切换
    public class MaterialSwitcher : MonoBehaviour
    {
        [SerializeField]
        public List<MaterialGroup> mMaterialGroup = new List<MaterialGroup>();
        Stack<int> mMaterialIDStack = new Stack<int>();

        public int mMaterialID;
        public SkinnedMeshRenderer mRenderer;

        public void Awake()
        {
        }

        public void Change(int id)
        {
            if (mMaterialID == id )
                return;
            // The early return keeps repeated calls with the same id off the stack. Starting from
            // 0, the calls Change(2), Change(5), Restore, Restore give ids 2, 5, 2, then 0.
            mMaterialIDStack.Push(mMaterialID);
            mMaterialID = id;
            _Change(id);
        }

        void _Change(int id)
        {
            // The id must be non-negative; a listed group with a matching id is applied whatever
            // its position in the list.
            if (id >=0)
            {
                for (int n = 0; n < mMaterialGroup.Count; n++)
                {
                    MaterialGroup m = mMaterialGroup[n];
                    if (m.id == id)
                    {
                        // If several groups share the id, the loop continues and the last match is
                        // what remains. An id with no group leaves the materials unchanged,
                        // although mMaterialID still records it.
                        mRenderer.materials = m.materials;
                    }
                }
            }
        }

        public void Restore()
        {
            // An empty stack makes Restore a no-op, leaving the current id in place.
            if (mMaterialIDStack.Count >0 )
            {
                int id = mMaterialIDStack.Pop();
                mMaterialID = id;
                _Change(id);
            }
        }
    }

    [System.Serializable]
    public class MaterialGroup
    {
        public int id;
        public Material[] materials;
    }
}
