using System;
using UnityEngine;

namespace obdeRex
{
    public static class EntityDefines
    {
    	/// <summary>
    	/// Small offset applied to movement checks so detection between two points stays precise.
    	/// </summary>
    	public static float MOVE_OFFSET = 0.01f;//移动检测偏移值，用于两点之间精准检测
    }
    //Entity Set Pool Prop in Inspector,for it will be set quantity of entitys insert pool
    [Serializable]
    public class EntityPoolProp
    {
        [HideInInspector]
        public int EntityType;
        private eEntityType EntityTypeEnum { get => (eEntityType)EntityType; set => EntityType = (int)value; }
        public int PreloadCount = 5;
        public int CullAbove = 8;
        public int CullMaxPerPass = 2;
    }

    [Serializable]
    public class EntityGameObjectTemplate
    {
        public GameObject templateGameObject;
        public eEntityType entityType;
    }
}
