/*
 * Holds one formation slot: local position and sprite type.
 */
using UnityEngine;

namespace EntitySystem
{
    public class SoldierBaseInfo
    {
        public Vector3 Postion;
        public FightUnit.SoldierSpriteType SpriteType;
    }
}
