/*
 * Base for settings that build a world object and show it only for heights in the half-open range
 * [x, y).
 */
using UnityEngine;

namespace WorldObject
{
    public abstract class WorldLODSetting
    {
        public Vector2 range;
        
        public WorldLODSetting(Vector2 r)
        {
            range = r;
        }

        public bool CheckLOD(float height)
        {
            return range.x <= height && height < range.y;
        }

        public abstract GameObject CreateObject();
    }
}
