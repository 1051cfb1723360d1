/*
 * Holds a serializable sphere pose plus a relevance value. The constructor only sets unit scale,
 * while SetDefault opens the panel and places the sphere one unit above the target, copying its
 * rotation.
 */
using UnityEngine;

namespace Chaos 
{
    /// <summary>
    /// 保存视窗要可见的范围(百分比以内), 由设计决定
    /// </summary>
    [System.Serializable]
    public class RelevanceSphere
    {
        public bool Expanded;       // 球体面板开关
        public Vector3 Position;    // 球体的世界坐标
        public Quaternion Rotation; // 球体的旋转
        public Vector3 Scale;       // 球体的缩放
        public float Relevance;     // 球体影响的范围

        public RelevanceSphere()
        {
            this.Scale = Vector3.one;
        }

        public void SetDefault(Transform target, float fRelevance)
        {
            this.Expanded = true;
            // Offset by Vector3.up, so a target at (0,0,0) puts the sphere at (0,1,0).
            this.Position = target.position + Vector3.up;
            this.Rotation = target.rotation;
            this.Scale    = Vector3.one;
            this.Relevance = fRelevance;
        }
    }
}
