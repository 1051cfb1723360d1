/*
 * Model setting that adds a height, an offset and an optional sound to the LOD range. CreateObject
 * builds the object through the subclass's NewObj and then applies the sound.
 */
using UnityEngine;

namespace WorldObject
{
    public abstract class WorldModelSetting : WorldLODSetting
    {
        public float height;
        public Vector3 offset;
        public WorldModelSound sound;

        public WorldModelSetting(Vector2 r, float h, WorldModelSound s, Vector3 o) : base(r)
        {
            height = h;
            sound = s;
            offset = o;
        }

        /// <summary>
        /// With a sound, the object's Entity plays it, using distance x and y as the minimum and
        /// maximum. Without one, any AudioSource on the object is stopped.
        /// </summary>
        public void AddSound(GameObject obj)
        {
            if (sound != null)
            {
                var entity = obj.GetComponent<EntitySystem.Entity>();
                if (entity != null)
                {
                    entity.PlaySound(sound.id, sound.volume, sound.distance.x, sound.distance.y);
                }
            }
            else
            {
                var source = obj.GetComponent<AudioSource>();
                if (source != null)
                {
                    source.Stop();
                }
            }
        }

        public override GameObject CreateObject()
        {
            var obj = NewObj();
            AddSound(obj);
            return obj;
        }

        public abstract GameObject NewObj();
    }
}
