/*
 * Assigns a sorting layer ID to a list of renderers, once in Awake and again whenever SetLayer is
 * called. GatherInfo fills that list with this object's child renderers.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Rendering
{
    public class RendererSetter : MonoBehaviour
    {        
        public List<Renderer> AttachedRenderer = new List<Renderer>();
        public string SortingLayerName = "";
        public int SortingLayerID;
        public int SortingOrder;
        
        private void Awake()
        {
            if (AttachedRenderer.Count>0)
            {
                for(int index = 0; index < AttachedRenderer.Count; index++)
                {
                    // A null entry in AttachedRenderer would throw here, because entries are used
                    // without a null check.
                    AttachedRenderer[index].sortingLayerID = SortingLayerID;
                }
            }
        }

        void GatherInfo()
        {
            // This uses Unity's list overload, so child renderers are gathered into
            // AttachedRenderer.
            GetComponentsInChildren<Renderer>(AttachedRenderer);
        }

        void SetLayer()
        {
            // This repeats the assignment from Awake, so a new SortingLayerID takes effect when
            // SetLayer is called.
            for(int index = 0; index < AttachedRenderer.Count; index++)
            {
                AttachedRenderer[index].sortingLayerID = SortingLayerID;
            }
        }

    }
}
