/*
 * Holds inspector settings for an actor that runs in edit mode: a flag, a body ID and a list of
 * component IDs. It has no methods, so these values matter only to code that reads them.
 */
using System.Collections.Generic;
using UnityEngine;
using DragonBones;
using Common;
using UIFramework;

namespace DragonBonesHelper
{
    [ExecuteInEditMode]
    public class EditorDragonActor : MonoBehaviour
    {
        /// <summary>
        /// 使用弟子表所以组件
        /// </summary>
        [Tooltip("使用弟子表所以组件")]
        public bool useDescipleCfg = false;

        /// <summary>
        /// L-龙骨模型配置表,身体表
        /// </summary>
        [Tooltip("l-龙骨模型配置表,身体表")]
        public int BodyID;
        
        /// <summary>
        /// L-龙骨模型配置表,组件表
        /// </summary>
        [Tooltip("l-龙骨模型配置表,组件表")]
        public List<int> ComponetIDs = new List<int>();
    }
}
