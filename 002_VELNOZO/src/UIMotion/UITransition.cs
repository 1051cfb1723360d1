/*
 * Base component for entry and exit transitions, with empty virtual hooks for subclasses. When the
 * flag is set, each enable starts the entry transition.
 */
using UnityEngine;

namespace UIMotion
{
    public class UITransition : MonoBehaviour
    {
        /// <summary>
        /// Checked on every OnEnable, so each re-enable replays the entry.
        /// </summary>
        public bool CallEntryWhenEnanbled = false;

        /// <summary>
        /// 最大播放时间
        /// </summary>
        public float killTime { get; protected set; }

        void OnEnable()
        {
       
            if (CallEntryWhenEnanbled)
                EntryTransition();
        }

        public virtual void EntryTransition()
        {

        }

        public virtual void ExitTransition()
        {

        }

        public virtual void StopTransition()
        {

        }

        public virtual void OnDestroy()
        {

        }
    }
}
