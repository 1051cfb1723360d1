/*
 * Static helpers for Unity transforms. They reset a transform, copy a local pose, reparent while
 * keeping or resetting the local pose, attach and detach, find children by name, turn direction
 * vectors into angles and destroy all children. Each method works only on its arguments and keeps
 * no state.
 */
using UnityEngine;

public class TransformUtil
{

    /// <summary>
    /// 加=清除
    /// </summary>
    /// <param name="src"></param>
    public static void Reset(Transform src) {

        // Sets world position and rotation, so under a moved parent the local values are not zero;
        // scale is set locally.
        src.SetPositionAndRotation(Vector3.zero, Quaternion.identity);
        src.localScale = Vector3.one;
    }


    /// <summary>
    /// 就是二维平面旋转
    /// 一个点绕另一个点旋转后的坐标
    /// </summary>
    /// <param name="point">当前点坐标</param>
    /// <param name="pivot">参考点坐标</param>
    /// <param name="angle">旋转角度</param>
    /// <returns></returns>
    public static Vector3 RotatePointAroundPivot(Vector3 point, Vector3 pivot, Quaternion angle) {
        // The offset from the pivot is rotated and then added back. Point (1,0,0) rotated about
        // the origin by Quaternion.Euler(0,90,0) gives (0,0,-1).
        return angle * (point - pivot) + pivot;

    }

    public static void SetLocalTransform(Transform dst, Transform src, bool isOffset = true, bool isScale = true, bool isRotate = true) {

        // If either transform is missing, nothing happens.
        if (null == src || null == dst) {
            return;
        }

        Vector3 offset = src.localPosition;
        Quaternion rotate = src.localRotation;
        Vector3 scale = src.localScale;

        // Each disabled part is reset: isOffset false gives position zero, isRotate false gives
        // identity and isScale false gives scale one.
        dst.localPosition = isOffset == false ? Vector3.zero : offset;
        dst.localRotation = isRotate == false ? Quaternion.identity : rotate;
        dst.localScale = isScale == false ? Vector3.one : scale;
    }

    /// <summary>
    /// 挂替时，将local transform记下来
    /// </summary>
    /// <param name="source"></param>
    /// <param name="parent"></param>
    public static void SetParent(Transform source, Transform parent, bool isOffset = true, bool isScale = true, bool isRotate = true)
    {
        if (null == source)
        {
            return;
        }

        // Local values are read before reparenting, because setting parent keeps the world pose
        // and so changes the local values. They are written back afterwards to keep the same local
        // placement under the new parent.
        Vector3 offset = source.localPosition;
        Quaternion rotate = source.localRotation;
        Vector3 scale = source.localScale;

        source.parent = parent;

        source.localPosition = isOffset == false ? Vector3.zero : offset;
        source.localRotation = isRotate == false ? Quaternion.identity : rotate;
        source.localScale = isScale == false ? Vector3.one : scale;
    }


    public static void SetParent(Transform source, Vector3 pos, Quaternion rot, Transform parent) {
        if (null == source) {
            return;
        }

        // Only scale is carried over; position and rotation come from the arguments.
        Vector3 scale = source.localScale;

        source.parent = parent;
        source.localPosition = pos;
        source.localRotation = rot;
        source.localScale = scale;
    }

    /// <summary>
    /// 挂载
    /// </summary>
    /// <param name="source"></param>
    /// <param name="parent"></param>
    /// <param name="isOffsetAngle">挂载后是否直接从角度开始试用</param>
    public static void DoAttach(Transform source, Transform parent, bool isOffsetAngle = false){
        // Unity's bool test also treats destroyed objects as missing.
        if (!source || !parent) {
            return;
        }

        source.parent = parent;
        source.localPosition = Vector3.zero;
        // With isOffsetAngle true, the local rotation is left as reparenting made it, which keeps
        // the world rotation.
        if (!isOffsetAngle) { 
            source.localEulerAngles = Vector3.zero;
        }
    }

    /// <summary>
    /// 卸载并挂到新的父节点
    /// </summary>
    /// <param name="source"></param>
    /// <param name="parent"></param>
    public static void DoDetach(Transform source, Transform parent){
        if (!source || !parent) {
            return;
        }

        // The parent setter keeps the world position; only the local rotation is zeroed.
        source.parent = parent;
        source.localEulerAngles = Vector3.zero;
    }

    /// <summary>
    /// 按名字查找直接子物体
    /// </summary>
    /// <param name="root"></param>
    /// <param name="childName"></param>
    public static Transform FindChildByName(Transform root, string childName) {

        Transform transform = null;
        // Only direct children are checked, and the loop does not stop at a match, so with
        // duplicate names the last one wins. root must not be null.
        for (int i = 0; i < root.childCount; ++i) {
            var child = root.GetChild(i);
            if (child.name ==  childName) {
                transform = child.transform;
            }
        }

        return transform;
    }

    /// <summary>
    /// 深度查找子物体
    /// </summary>
    /// <param name="root"></param>
    /// <param name="childName"></param>
    /// <returns></returns>
    public static Transform FindChildRecursiveByName(Transform root, string childName)
    {
        // Searches depth-first, checking each node before its children in child order, so the root
        // itself can match and the first hit is returned.
        if (root.name == childName)
        {
            return root;
        }
        for (int i = 0; i < root.childCount; ++i)
        {
            var trans = FindChildRecursiveByName(root.GetChild(i), childName);
            if (trans != null)
            {
                return trans;
            }
        }
        return null;
    }

    /// <summary>
    /// 将方向向量转换为角度
    /// </summary>
    /// <param name="vec"></param>
    /// <returns></returns>
    public static float Axis2XZAngle(Vector3 vec, bool reverse = false) {
        float angle;
        if (!reverse) {
            // Atan2(x, z) measures from +Z toward +X: (1,0,0) gives 90 and (0,0,-1) gives 180,
            // with results in -180..180.
            angle = Mathf.Atan2(vec.x, vec.z);
        } else {
            // Reversed, the angle is measured from +X toward +Z, so (0,0,1) gives 90.
            angle = Mathf.Atan2(vec.z, vec.x);
        }

        // The constant approximates pi, so this converts radians to degrees.
        return angle * (180 / 3.141593F);
    }

    /// <summary>
    /// 将方向向量转换为角度
    /// </summary>
    /// <param name="vec"></param>
    /// <returns></returns>
    public static float Axis2XYAngle(Vector2 vec, bool reverse = false) {
        float angle;
        if (!reverse) {
            // Works like Axis2XZAngle but in the XY plane: (1,0) gives 90 measured from +Y, and
            // reversed it gives 0 measured from +X.
            angle = Mathf.Atan2(vec.x, vec.y);
        } else {
            angle = Mathf.Atan2(vec.y, vec.x);
        }

        return angle * (180 / 3.141593F);
    }

    //销毁所有子对象
    public static void DestroyAllChildren(Transform transform)
    {
        // Object.Destroy is deferred until after the current update, so childCount does not change
        // during the loop; walking backwards keeps the indexes valid either way.
        for (int i = transform.childCount - 1; i >= 0; i--)
        {
            Object.Destroy(transform.GetChild(i).gameObject);
        }
    }
}
