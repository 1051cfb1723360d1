/*
 * Builds one entity's entry in a report config from fields set in the editor. EntityBaseNode takes
 * one link from a team node, fans out to property nodes and, used alone, writes only an id of -1.
 * When Show is set, EntityNode packs its appearance and identity numbers into two integers. It
 * writes them with the name and weapon, an id of 0, the properties from EntityPropNode and an
 * optional gem pair, and falls back to the base entry when Show is off.
 */
using System;
using XNode;
using UnityEngine;
using System.Text;
using FightState;

namespace FightStateReport
{
    public class EntityBaseNode : ReportBaseNode
    {
        [Input(connectionType = ConnectionType.Override)]
        public TeamNode enter;

        public EntityPos ID = EntityPos.Left1_1;
        public bool Show = true;


        [Output(connectionType = ConnectionType.Multiple)]
        public EntityPropNode props;


        public override string GenConfig()
        {
            return "{" + StrValue("id") + ":-1}";
        }
    }


    [System.Serializable]
    [CreateNodeMenu("实体/弟子", 30)]
    public class EntityNode : EntityBaseNode
    {
        public string Name;
        public int color = 1;
        public int race = 1;
        public int sex = 1;
        public int job = 1;

        public int bodyID;
        public int faceID;
        public int hairID;
        public int accessory;
        public int weaponID;
        public int gemID;
        public int gemMaterialID;

        public int hp;
        public int max_hp;

        public string GetModelData()
        {
            // hairID fills bits 0 to 15, faceID starts at bit 16, bodyID at bit 26 and accessory
            // at bit 42; body 1, face 2 and hair 3 give 67239939. Each value must be non-negative
            // and fit below the next shift, or the OR mixes fields.
            ulong v = 0;
            v |= ((ulong)accessory << 42);
            v |= ((ulong)bodyID << 26);
            v |= ((ulong)faceID << 16);
            v |= ((ulong)hairID);
            return v.ToString();
        }
        public string GetBaseInfo()
        {
            // color takes bits 0 to 3, race bits 4 to 11, sex bits 12 to 15 and job starts at bit
            // 16; the defaults of 1 give 1+16+4096+65536 = 69649.
            ulong v = 0;
            v |= (ulong)color;
            v |= ((ulong)race << 4);
            v |= ((ulong)sex << 12);
            v |= ((ulong)job << 16);
            return v.ToString();
        }
        public string GetDiZiInfo()
        {
            return $"{StrValue("dizi")}:[{GetBaseInfo()},{GetModelData()},{StrValue(Name)},{weaponID}]";
        }

        private string GetIDInfo()
        {
            return $"{StrValue("id")}:{0}";
        }

        private string GetFaBao()
        {
            // With both gem numbers at 0 the gem entry is left out, and GenConfig then skips its
            // separating comma as well.
            if (gemID == 0 && gemMaterialID == 0)
            {
                return string.Empty;
            }
            return $"{StrValue("gem")}:[{gemID},{gemMaterialID}]";
        }

        public override string GenConfig()
        {
            if (Show)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("{");
                sb.Append(GetDiZiInfo());
                sb.Append(",");
                sb.Append(GetIDInfo());
                sb.Append(",");
                sb.Append(EntityPropNode.GetPropConfig(this, hp, max_hp));
                var fb = GetFaBao();
                if (!string.IsNullOrEmpty(fb))
                {
                    sb.Append(",");
                    sb.Append(fb);
                }
                sb.Append("}");
                return sb.ToString();
            }
            else
            {
                return base.GenConfig();
            }
        }
    }
}
