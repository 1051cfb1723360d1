/*
 * Defines map layer and per-cell tile settings for the hex tilemap. HexMapSetting decides which
 * HexMapLayer values count as entity layers. HexCellAttr describes how one tile type is drawn
 * (single sprite, animation or random) and which CellType it represents. HexCellData extends
 * CellData so that several attributes can be stacked on one grid cell. Their barrier values are
 * summed, and the cell is passable only if every stacked attribute allows passage. Each
 * RemoveHexAttr has to pass the same barrier value the matching AddHexAttr used, because the total
 * is adjusted incrementally.
 */
using UnityEngine;

namespace IsoTilemapGame
{
    public static class HexMapSetting
    {
        /// <summary>
        /// Only Entity and EntityTop count as entity layers. IsEntityLayer scans this array, so
        /// adding a value here is all it takes to add a layer.
        /// </summary>
        public static HexMapLayer[] EntityLayerList { get; } =
        {
            HexMapLayer.Entity,
            HexMapLayer.EntityTop,
        };

        /// <summary>
        /// Linear scan over EntityLayerList. Any layer not in the array returns false.
        /// </summary>
        public static bool IsEntityLayer(HexMapLayer layer)
        {
            foreach (var entityLayer in EntityLayerList)
            {
                if (layer == entityLayer)
                {
                    return true;
                }
            }

            return false;
        }
    }

    [System.Serializable]
    public class HexCellAttr
    {
        public enum OutputSprite
        {
            None,
            Single,
            Animation,
            Random
        }

        /// <summary>
        /// Defaults to a Surface cell drawn as a single sprite. m_Sprites is an empty array rather
        /// than null, so code can read its Length safely. ID is not set here and stays 0.
        /// </summary>
        public HexCellAttr()
        {
            m_EntityType = CellType.Surface;
            m_Output = OutputSprite.Single;
            m_Sprites = new Sprite[0];
            m_Speed = 1;
            m_StartTime = 0;
        }

        public int ID;
        public OutputSprite m_Output;
        public Sprite sprite;
        public Sprite[] m_Sprites;
        public float m_Speed;
        public float m_StartTime;
        public CellType m_EntityType;
        public Color color = Color.white;
    }

    public class HexCellData : CellData
    {
        public Vector3 worldPos { get; private set; }
        private readonly System.Collections.Generic.List<HexCellAttr> m_hexCellAttrList = new System.Collections.Generic.List<HexCellAttr>();

        /// <summary>
        /// Keyed by attribute ID, so attributes that share an ID share one flag, and the most
        /// recent AddHexAttr decides it.
        /// </summary>
        private System.Collections.Generic.Dictionary<int, bool> m_AllowPass = new System.Collections.Generic.Dictionary<int, bool>();
        /// <summary>
        /// Running total of the barrier values passed to AddHexAttr minus those passed to
        /// RemoveHexAttr. It is never recomputed from the list.
        /// </summary>
        private float m_HexBarrier = 0;
        public float yoffset = 0;

        /// <summary>
        /// The cell always starts with one attribute, added through AddHexAttr.
        /// </summary>
        public HexCellData(
            Vector3Int pos,
            Vector3 worldPos,
            HexCellAttr hexCellAttr,
            float barrier,
            bool allowPass) : base(pos)
        {
            this.worldPos = worldPos;
            AddHexAttr(hexCellAttr, barrier, allowPass);
        }

        public void AddHexAttr(
            HexCellAttr hexCellAttr,
            float barrier,
            bool allowPass)
        {
            // A repeated ID overwrites its flag, but the attribute is still appended to the list
            // and its barrier is added again.
            if (m_AllowPass.ContainsKey(hexCellAttr.ID))
            {
                m_AllowPass[hexCellAttr.ID] = allowPass;
            }
            else
            {
                m_AllowPass.Add(hexCellAttr.ID, allowPass);
            }

            m_HexBarrier += barrier;
            m_hexCellAttrList.Add(hexCellAttr);
        }

        /// <summary>
        /// The total is reduced by the barrier argument, so it has to match the value added for
        /// this attribute. List.Remove drops only the first matching reference.
        /// </summary>
        public void RemoveHexAttr(HexCellAttr hexCellAttr, float barrier)
        {
            m_AllowPass.Remove(hexCellAttr.ID);
            m_HexBarrier -= barrier;
            m_hexCellAttrList.Remove(hexCellAttr);
        }
        
        public int attrCount => m_hexCellAttrList.Count;

        /// <summary>
        /// Passable only when at least one flag exists and all flags are true. Flags {1: true, 2:
        /// false} give false, and no flags give false.
        /// </summary>
        public override bool canPass
        {
            get
            {
                if (m_AllowPass.Count == 0)
                {
                    return false;
                }

                foreach (System.Collections.Generic.KeyValuePair<int, bool> pair in m_AllowPass)
                {
                    if (!pair.Value)
                    {
                        return false;
                    }
                }

                return true;
            }
        }

        public override float barrier
        {
            get { return m_HexBarrier; }
        }
    }
}
