/*
 * HUD entry whose SetIcon passes an icon name straight to its VELNOZOImage.
 */
using Sirenix.OdinInspector;
using UnityEngine;
using DG.Tweening;

namespace VELNOZO
{
    public class CSGUIHUDEntryName : DelayKillSelf
    {
        public VELNOZOImage Icon;
        
        public void SetIcon(string name)
        {
            Icon.SetIcon(name);
        }
    }
}
