/*
 * Describes what kind of thing a world entity is and carries the parameters used to build one. The
 * constructor stores offset, angle and sound in inherited fields and passes the loading position
 * to an inherited setter. It fills body, slots, layer, scale and the small flag through private
 * setters. NewObj then hands the whole setting to the shared WorldEntityController instance, which
 * returns the new GameObject.
 */
using UnityEngine;
using Newtonsoft.Json;

namespace WorldObject
{
    public enum WorldEntityType
    {
        Player = 0,
        Monster = 1,
        NPC = 2,
        MoveItem = 3,
    }

    public class WorldEntitySetting : WorldModelSetting
    {
        // model
        public int body;
        public int[] slots;
        public string layer;

        public float scale;

        public bool small;

        /// <summary>
        /// issmall defaults to true. The slots array is kept by reference, so later changes to the
        /// caller's array show up here.
        /// </summary>
        public WorldEntitySetting(UnityEngine.Vector2 offset, float angle, WorldModelSound sound, int body,
                                  int[] slots, string layer, float scale, UnityEngine.Vector3 loading, bool issmall = true)
        {
            localOffset = offset;
            localAngle = angle;
            localSound = sound;
            SetWorldEntityBody(body);
            SetWorldEntitySlot(slots);
            SetWorldEntityLayer(layer);
            SetWorldEntityScale(scale);
            SetWorldLoadingPosition(loading);
            SetWorldEntityUseSmall(issmall);
        }

        private void SetWorldEntityBody(int body)
        {
            this.body = body;
        }

        private void SetWorldEntitySlot(int[] slots)
        {
            this.slots = slots;
        }

        private void SetWorldEntityLayer(string layer)
        {
            this.layer = layer;
        }

        private void SetWorldEntityScale(float scale)
        {
            this.scale = scale;
        }

        public GameObject NewObj()
        {
            GameObject playerObj = WorldEntityController.Instance.NewWorldEntity(this);
            return playerObj;
        }

        public void SetWorldEntityUseSmall(bool small)
        {
            this.small = small;
        }
    }
}
