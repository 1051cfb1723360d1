/*
 * Describes troop sprite assets. TroopsSpriteConfig is a ScriptableObject listing sprites for five
 * soldier slots, plus fixed formation layouts made of per-cell prefab index, position and scale.
 * InitSpriteArray must run before GetSprite. It builds a jagged array indexed by
 * SoldierSpriteType, so callers can fetch a slot's sprites by enum. DynamicAltlas.Init calls it
 * after swapping the arrays' entries for atlas sprites, so later lookups return atlas sprites.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace FightUnit
{
    [Serializable]
    public class TroopUnitInfo
    {
        public int index;	// prefab index
        public Vector3 pos;
        public Vector3 scale;

    }

    [Serializable]
    public class FormationInfo
    {
        //军阵中每个格子的数据
        public List<TroopUnitInfo> unitInfos = new List<TroopUnitInfo>();
    }

    [Serializable]
    public class AreaInfo
    {
        /// <summary>
        /// This field is NonSerialized and hidden, so it is never saved with the asset and has to
        /// be filled at runtime.
        /// </summary>
        [NonSerialized]
        [HideInInspector]
        public Sprite[] sprites;
        public int ID;
        public float weightPrecent;
        public int minNum;
    }
    
    [CreateAssetMenu(fileName = "TroopsSpriteConfig", menuName = "仙界/军阵精灵配置")]
    public class TroopsSpriteConfig : ScriptableObject
    {
        public float SizeScale = 1;
        
        public int FadeInEffectID = 0;

        public Sprite[] FrontBigSprites;
        public Sprite[] FrontSprites;
        
        public Sprite[] MiddleBigSprites;
        public Sprite[] MiddleSprites;
        public Sprite[] BackSprites;
        
        /// <summary>
        /// These are hidden in the Inspector and rewritten from the array lengths on every
        /// InitSpriteArray call.
        /// </summary>
        [HideInInspector] public int FrontBigNum = 0;
        [HideInInspector] public int MiddleBigNum = 0;
        
        protected Sprite[][] m_SpriteArray;

        // 固定军阵布阵列表
        public List<FormationInfo> Formations;

        public Material mat;

        /// <summary>
        /// This indexes by the enum's integer value, so it throws if InitSpriteArray has not run
        /// yet.
        /// </summary>
        public Sprite[] GetSprite(SoldierSpriteType typo)
        {
            return m_SpriteArray[(int)typo];
        }

        public void InitSpriteArray()
        {
            // The array is sized by SoldierSpriteType.Max, which gives every enum value below Max
            // its own slot.
            m_SpriteArray = new Sprite[(int)SoldierSpriteType.Max][];
            m_SpriteArray[(int)SoldierSpriteType.FrontBig] = FrontBigSprites;
            m_SpriteArray[(int)SoldierSpriteType.Front] = FrontSprites;
            m_SpriteArray[(int)SoldierSpriteType.MiddleBig] = MiddleBigSprites;
            m_SpriteArray[(int)SoldierSpriteType.Middle] = MiddleSprites;
            m_SpriteArray[(int)SoldierSpriteType.Back] = BackSprites;
            // Reading Length needs FrontBigSprites and MiddleBigSprites to be non-null, unlike the
            // null-tolerant handling in DynamicAltlas.
            FrontBigNum = FrontBigSprites.Length;
            MiddleBigNum = MiddleBigSprites.Length;
        }
    }
}
