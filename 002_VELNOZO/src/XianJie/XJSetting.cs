/*
 * Holds click data with extension arguments, and a serializable bundle of camera, zoom, LOD and
 * map settings edited in the Unity inspector.
 */
using Lua;
using Rendering;
using UnityEngine;

namespace XianJie
{
    public struct XJClickData
    {
        public Vector3 pos;//点击点
        public int[] args;//扩展参数
    }

    [System.Serializable]
    public struct XJSetting
    {
        [Header("默认相机位置")]
        public Vector3 defaultPosition;
        [Header("X轴振幅/Y轴振幅")]
        public Vector2 deflectionAngle;
        [Header("水平/垂直")]
        public Vector2 moveSpeed;
        [Header("视野宽度")]
        public float fov;
        [Tooltip("镜头X轴缩放范围：X:min Y:max")]
        public Vector2 zoomRange;

        /// <summary>
        /// Arrays are reference types, so copying this struct shares these arrays instead of
        /// duplicating them.
        /// </summary>
        public float[] lodRange;//LOD范围
        public int[] lodLevelRange;//LOD预览范围
        public Vector4 moveRange;

        public int mapID;
        public Vector3 mapPos;
        public Vector2 mapSize;
        public int mapQuadTreeMaxDepth;
    }
}
