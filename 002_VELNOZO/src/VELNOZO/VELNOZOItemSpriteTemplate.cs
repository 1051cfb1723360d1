/*
 * Asset holding one sprite group: a base ID plus ordered entries whose array positions are added
 * to that ID to form lookup keys.
 */
using UnityEngine;

namespace VELNOZO
{
    /// <summary>
    /// 素材组
    /// </summary>
    public class VELNOZOItemSpriteTemplate : ScriptableObject
    {
        public int groupID;
        public VELNOZOItemSpriteTemplateData[] spriteConfigArray = new VELNOZOItemSpriteTemplateData[0];
    }
}
