/*
 * Stores the parameters of one mount request. The constructor and UnMount reset them to an empty
 * state with id -1.
 */
using System;
using UnityEngine;

namespace WorldObject
{
    public class WorldMountData
    {
        public int id;
        public int[] slots;
        public string hp;
        public float scale;
        public Vector3 offset;
        public Action callback;

        /// <summary>
        /// Sets every field back to its empty value: id -1, no slots, an empty hp, zero scale and
        /// offset, and no callback.
        /// </summary>
        protected void Clean()
        {
            id = -1;
            slots = null;
            hp = string.Empty;
            scale = 0;
            offset = Vector3.zero;
            callback = null;
        }
        
        public WorldMountData()
        {
            Clean();
        }

        public void SetMount(int id, int[] slots, string hp, float scale, Vector3 offset, Action callback = null)
        {
            this.id = id;
            this.slots = slots;
            this.hp = hp;
            this.scale = scale;
            this.offset = offset;
            this.callback = callback;
        }

        /// <summary>
        /// Only positive IDs count, so both the reset value -1 and 0 mean no mount.
        /// </summary>
        public bool HasMount()
        {
            return id > 0;
        }

        public void UnMount()
        {
            Clean();
        }
    }
}
