/*
 * Adapts an effect config record to the IEffectInfo interface by returning its inherited position,
 * rotation and mirror fields, and adds the asset bundle name actually loaded.
 */
using UnityEngine;
using System.Collections.Generic;
using EffectSystem;
/// <summary>
/// 特效镜像
/// </summary>
namespace EffectSystem
{
    public class EffectInfo : ConfigData.effectconfig, IEffectInfo
    {
        public string realLoadABName; //真实加载的特效ab名称

        public List<float> GetLocalPosition()
        {
            return localPosition;
        }

        public List<float> GetLocalRotation()
        {
            return localRotation;
        }

        public int GetMirrorType()
        {
            return mirrorType;
        }
    }
}
