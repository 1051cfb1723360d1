/*
 * Abstract asset with shared transition settings; each subclass builds the runner that matches
 * transitionType.
 */
using System;
using UnityEngine;

namespace UIMotion
{
    [System.Serializable]
    public abstract class UITransitionConfig : ScriptableObject
    {
        public TransitionType transitionType;

        public float preferDuration = 1;

        public UpdateTiming preferUpdateTiming = UpdateTiming.Update;

        public ForceUpdateOnEnableMode forceUpdateOnEnable;

        [TextArea]
        public string desc;

        public abstract UITransitionRunner CreateRunner();
    }
}
