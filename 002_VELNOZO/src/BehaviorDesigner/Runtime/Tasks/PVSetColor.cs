/*
 * Tints the PVDragonActor on this GameObject once when the task starts. With a positive duration
 * the colour fades in over that many seconds; with zero or a negative duration it is set at once.
 */
using UnityEngine;

namespace BehaviorDesigner.Runtime.Tasks
{
    public class PVSetColor : Action
    {
        public float duration;
        public Color color;
        protected DragonBonesHelper.PVDragonActor m_Actor;
        public override void OnAwake()
        {
            m_Actor = gameObject.GetComponent<DragonBonesHelper.PVDragonActor>();
        }
        public override void OnStart()
        {
            if (m_Actor != null)
            {
                if (duration > 0)
                {
                    m_Actor.FadeToColor(color,duration);
                }
                else
                {
                    m_Actor.SetColor(color);
                }
            }
        }
        public override void OnEnd()
        {
        }
    }
}
