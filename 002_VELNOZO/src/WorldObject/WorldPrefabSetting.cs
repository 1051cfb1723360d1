/*
 * Model setting that builds its object as a 3D entity from the EntityManager using the stored id,
 * and returns that entity's GameObject.
 */
using UnityEngine;

namespace WorldObject
{
    public class WorldPrefabSetting : WorldModelSetting
    {
        public int id;

        public WorldPrefabSetting(Vector2 range, float h, WorldModelSound m, int id, Vector3 o) : base(range, h, m, o)
        {
            this.id = id;
        }

        public override GameObject NewObj()
        {
            var entity = Common.SharedSingletonBehaviour<EntitySystem.EntityManager>.Instance.Add3DEntity(id, null);
            return entity.gameObject;
        }
    }
}
