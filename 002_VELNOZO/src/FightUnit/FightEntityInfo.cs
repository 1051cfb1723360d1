/*
 * Pairs an integer id with an Entity, and adds a movable flag whose setter only stores the value.
 */
using EntitySystem;
using UnityEngine;

namespace FightUnit
{
    /// <summary>
    /// 战斗信息实体
    /// </summary>
    public class FightEntityInfo
    {
        public int id;
        public Entity entity;
        bool m_movble;

        public bool movable
        {
            get { return m_movble; }
            set
            {
                m_movble = value;
            }
        }

        public FightEntityInfo(int _id, Entity ent)
        {
            id = _id;
            entity = ent;
        }
    }
}
