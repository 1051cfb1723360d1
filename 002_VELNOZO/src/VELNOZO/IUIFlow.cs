using System;
using UnityEngine;

namespace VELNOZO
{
    /// <summary>
    /// A floating HUD text or icon that a UIHUDFlow spawns, plays and pools by prefab type.
    /// </summary>
    public interface IUIFlow
    {
        int GetID();
        int GetPrefabType();
        void OnSpwan(UIHUDFlow mgr, int typo, Action<VELNOZOWidgetBase> onSpwanAction, Action<VELNOZOWidgetBase> onDespwan);
        void OnDespwan();
        void Play(float normal, float stayTime, Vector3 startPos, Vector3 dir);
        void Stop();
    }
}
