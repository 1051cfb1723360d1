/*
 * Static helpers that cast a ray straight down over an (x, z) point on chosen layers to find the
 * ground position, object, transform or component there. They also build NavMesh paths through a
 * sequence of positions or ground points, joining the legs into one corner array. The Vector2
 * overloads treat point.y as world z.
 */
using HedgehogTeam.EasyTouch;
using System.Collections.Generic;

using UnityEngine.AI;
using UnityEngine;
namespace WorldObject{
    public static class WorldUtilityHelper
    {
        /// <summary>
        /// Shared hit record; only the position overload uses it, while the others use a local.
        /// </summary>
        static RaycastHit hit = new RaycastHit();

        /// <summary>
        /// 引导点射线碰撞得到坐标
        /// </summary>
        public static bool RaycastPointToPosition(Vector2 point,int layers,out Vector3 position)
        {
            return RaycastPointToPosition(point.x, point.y, layers, out position);
        }

        /// <summary>
        /// 引导点射线碰撞得到坐标
        /// </summary>
        public static bool RaycastPointToPosition(float x, float z,int layers,out Vector3 position)
        {
            hit.point = Vector3.zero;
            hit.normal = Vector3.zero;
            // The ray starts at y = 500 with length 1000, so it finds geometry between y = 500 and
            // y = -500.
            if (Physics.Raycast(new Vector3(x, 500, z), Vector3.down, out hit, 1000, layers))
            {
                position = hit.point;
                return true;
            }
            // A miss returns false and sets the position to the zero vector.
            position = Vector3.zero;
            return false;
        }

        /// <summary>
        /// 引导点射线碰撞得到 GameObject
        /// </summary>
        public static bool RaycastPointToGameObject(Vector2 point, int layers, out GameObject go)
        {
            return RaycastPointToGameObject(point.x, point.y,layers,out go);
        }

        /// <summary>
        /// 引导点射线碰撞得到 GameObject
        /// </summary>
        public static bool RaycastPointToGameObject(float x, float z, int layers, out GameObject go)
        {
            RaycastHit hit;
            if (Physics.Raycast(new Vector3(x, 500, z), Vector3.down, out hit, 1000, layers))
            {
                go = hit.transform.gameObject;
                return true;
            }
            go = null;
            return false;
        }

        /// <summary>
        /// 引导点射线碰撞得到 Transform
        /// </summary>
        public static bool RaycastPointToTransform(Vector2 point, int layers, out Transform transform)
        {
            return RaycastPointToTransform(point.x, point.y, layers, out transform);
        }

        /// <summary>
        /// 引导点射线碰撞得到 Transform
        /// </summary>
        public static bool RaycastPointToTransform(float x, float z, int layers, out Transform transform)
        {
            RaycastHit hit;
            if (Physics.Raycast(new Vector3(x, 500, z), Vector3.down, out hit, 1000, layers))
            {
                transform = hit.transform;
                return true;
            }
            transform = null;
            return false;
        }

        /// <summary>
        /// 引导点射线碰撞得到 Component
        /// </summary>
        public static bool RaycastPointToComponent(Vector2 point, int layers, string name, out Component compenet)
        {
            return RaycastPointToComponent(point.x, point.y,layers, name, out compenet);
        }

        /// <summary>
        /// 引导点射线碰撞得到 Component
        /// </summary>
        public static bool RaycastPointToComponent(float x, float z, int layers, string name, out Component compenet)
        {
            RaycastHit hit;
            if (Physics.Raycast(new Vector3(x, 500, z), Vector3.down, out hit, 1000, layers))
            {
                // Looks the component up by type name; a ground hit returns true even if no such
                // component exists, leaving the out value null.
                compenet = hit.transform.GetComponent(name);
                return true;
            }
            compenet = null;
            return false;
        }

        /// <summary>
        /// 计算给定的两个坐标点之间的路径上的点集合
        /// </summary>
        public static Vector3[] CalculateNavPosition(Vector3 startPos,Vector3 endPos,int areas = -1)
        {
            // An areas value of -1 allows every NavMesh area.
            return CalculateNav_MultiPosition(new Vector3[] { startPos, endPos },areas);
        }

        /// <summary>
        /// 计算给定的两个屏幕点映射世界坐标的路径上的点集合
        /// </summary>
        public static Vector3[] CalculateNavPoint(Vector2 startPoint, Vector2 endPoint,int layers)
        {
            // layers filters the ground raycasts; every NavMesh area is allowed.
            return CalculateNav_MultiPoint(new Vector2[] { startPoint, endPoint }, layers, -1);
        }

        /// <summary>
        /// 寻路算法
        /// </summary>
        /// <param name="areas">寻路area层级</param>
        public static Vector3[] CalculateNav_MultiPosition(Vector3[] postions,int areas = -1)
        {
            /// 真正的寻路在这里完成
            List<Vector3> list = new List<Vector3>();
            NavMeshPath navMeshPath = new NavMeshPath();
            for (int i = 1;i < postions.Length;++i)
            {
                int beginIndex = i - 1;
                int endIndex = i;
                // Each consecutive pair becomes a separate leg, and one failed leg makes the whole
                // call return null.
                if (NavMesh.CalculatePath(postions[beginIndex], postions[endIndex], areas, navMeshPath))
                {
                    if(list.Count > 0)
                    {
                        // The last corner is dropped because the next leg starts at that same
                        // point: legs [A, p, B] and [B, q, C] join as [A, p, B, q, C]. Fewer than
                        // two positions give an empty array.
                        list.RemoveAt(list.Count - 1);
                    }
                    list.AddRange(navMeshPath.corners);
                }
                else
                {
                    return null;
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// 手指滑动检测路径
        /// </summary>
        public static Vector3[] CalculateNav_MultiPoint(Vector2[] points,int layers, int areas = -1)
        {
            // Every point must hit ground before pathfinding starts; a single miss returns null.
            Vector3[] postions = new Vector3[points.Length];
            for(int i = 0;i < points.Length;++i)
            {
                Vector3 pos;
                if (RaycastPointToPosition(points[i], layers, out pos))
                {
                    postions[i] = pos;
                }
                else
                {
                    return null;
                }
            }

            return CalculateNav_MultiPosition(postions,areas);
        }
    }
}
