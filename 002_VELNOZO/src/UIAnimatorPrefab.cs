/*
 * Places a cloned animation prefab into the sorting of the canvas above it, then replaces the
 * events of its first animator's current clip with a queued list. Init reads the sorting layer and
 * order of the given parent canvas. For UI prefabs it adds an overriding canvas; for Spine or
 * Sprite prefabs it shifts every child renderer and sprite mask by the parent order. Queued event
 * times are given in frames; they are converted to seconds, attached to the clip, and the caller's
 * list is emptied.
 */
using System.Collections.Generic;
using System.Linq;
using Lua;
using UnityEngine;

public class UIAnimatorPrefab : MonoBehaviour
{
    /// <summary>
    /// Used only in the UI case: with a parent order of 5, the added canvas gets order 105.
    /// </summary>
    public int sortingOrderOffset = 100;
    

    public void Init(UnityEngine.Canvas pcv, List<AnimationEvent> animatorEventList)
    {
        int sortingLayerId = pcv.sortingLayerID;
        int parentOrder = pcv.sortingOrder;
        
        GameObject root = this.gameObject;
        Transform rootTransform =this.transform;
        // animPrefabType is declared at the bottom of the class and defaults to Spine.
        switch (animPrefabType)
        {
            case AnimPrefabType.UI:
                UnityEngine.Canvas canvas = root.AddComponent<UnityEngine.Canvas>();
                canvas.overrideSorting = true;
                canvas.sortingLayerID = sortingLayerId;
                canvas.sortingOrder = parentOrder + sortingOrderOffset;
                break;
            
            case AnimPrefabType.Spine:
            case AnimPrefabType.Sprite:
                Renderer[] renderers = rootTransform.GetComponentsInChildren<Renderer>();
                if (renderers != null && renderers.Length > 0)
                {
                    for (int i = 0; i < renderers.Length; i++)
                    {
                        Renderer render = renderers[i];
                        render.sortingLayerID = sortingLayerId;
                        // The renderer's own order is kept as a relative offset. A renderer at 3
                        // under parent order 10 ends at 13.
                        render.sortingOrder = render.sortingOrder + parentOrder;
                    }
                }

                UnityEngine.SpriteMask[] spriteMasks = rootTransform.GetComponentsInChildren<UnityEngine.SpriteMask>();
                if (spriteMasks != null && spriteMasks.Length > 0)
                {
                    for (int i = 0; i < spriteMasks.Length; i++)
                    {
                        UnityEngine.SpriteMask mask = spriteMasks[i];
                        
                        // Both the front and back bounds move by the same amount, so the mask's
                        // range stays aligned with the shifted renderers.
                        mask.frontSortingLayerID = sortingLayerId;
                        mask.frontSortingOrder = mask.frontSortingOrder + parentOrder;
                        
                        mask.backSortingLayerID = sortingLayerId;
                        mask.backSortingOrder = mask.backSortingOrder + parentOrder;
                    }
                }
                break;
        }

        if (animatorEventList.Any())
        {
            VELNOZOLuaFunction states;
            // Makes sure the root carries a VELNOZOLuaFunction before any events are attached.
            if (!root.TryGetComponent<VELNOZOLuaFunction>(out states))
            {
                root.AddComponent<VELNOZOLuaFunction>();
            }

            var psl = root.GetComponent<VELNOZOLuaFunction>();
            // Requires an Animator in the children that is playing a clip on layer 0. Otherwise
            // the lookup or the [0] index throws.
            AnimationClip clip = rootTransform.GetComponentInChildren<Animator>().GetCurrentAnimatorClipInfo(0)[0].clip;
            // Existing events are dropped, so calling Init again does not stack copies.
            clip.events = null;
            for (int i = 0; i < animatorEventList.Count; i++)
            {
                // Frames become seconds. For example, frame 30 at 30 fps becomes 1.0. The event
                // object is changed in place, so the caller's instance now holds seconds.
                float updateTime = animatorEventList[i].time / clip.frameRate;
                animatorEventList[i].time = updateTime;
                clip.AddEvent(animatorEventList[i]);
            }

            animatorEventList.Clear();
        }
    }
    

    public AnimPrefabType animPrefabType = AnimPrefabType.Spine;
}
