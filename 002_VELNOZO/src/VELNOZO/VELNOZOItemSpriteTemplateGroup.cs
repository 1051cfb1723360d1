/*
 * Asset that gathers several sprite groups into one ID-keyed lookup. The lookup is built lazily on
 * the first Initialize or GetSpriteConfig call and is reused after that. Every entry's key is its
 * group's groupID plus its position within that group.
 */
using System.Collections.Generic;
using UnityEngine;

namespace VELNOZO
{
    /// <summary>
    /// 素材组
    /// </summary>
    public class VELNOZOItemSpriteTemplateGroup : ScriptableObject
    {
        public VELNOZOItemSpriteTemplate[] spriteConfigArray = new VELNOZOItemSpriteTemplate[0];
        public VELNOZOItemSpriteTemplateData[] qualityConfigArray = new VELNOZOItemSpriteTemplateData[0];

        /// <summary>
        /// Stays null until Initialize runs; the null check there is what makes building it a
        /// one-time step.
        /// </summary>
        protected Dictionary<int, VELNOZOItemSpriteTemplateData> m_SpriteLookup;

        public void Initialize()
        {
            if (m_SpriteLookup != null)
            {
                return;
            }
            
            m_SpriteLookup = new Dictionary<int, VELNOZOItemSpriteTemplateData>();

            foreach (var templateData in spriteConfigArray)
            {
                for (int i = 0; i < templateData.spriteConfigArray.Length; i++)
                {
                    // With groupID 1000 and three entries the keys are 1000, 1001 and 1002.
                    // Dictionary.Add throws on a duplicate key, so group ranges must not overlap:
                    // a second group with groupID 1002 would make Initialize throw.
                    m_SpriteLookup.Add(templateData.groupID + i, templateData.spriteConfigArray[i]);
                }
            }
        }

        /// <summary>
        /// A single instance is shared by every failed lookup, so changes made to it show up in
        /// every later miss.
        /// </summary>
        private VELNOZOItemSpriteTemplateData NullData = new VELNOZOItemSpriteTemplateData();

        public VELNOZOItemSpriteTemplateData GetSpriteConfig(int id)
        {
            // Lets callers skip Initialize; after the first call it returns at once.
            Initialize();

            if (m_SpriteLookup.TryGetValue(id, out var result))
            {
                return result;
            }
            
            Debug.LogError("unable to find Item Sprite " + id);
            return NullData;
        }
    }
}
