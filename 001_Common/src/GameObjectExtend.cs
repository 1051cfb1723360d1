/*
 * Extension methods that set a GameObject's local scale, either uniformly from one float or from a
 * full vector.
 */
using UnityEngine;

public static class GameObjectExtend
{
    public static void SetScale(this GameObject go, float scale)
    {
        go.transform.localScale = new Vector3(scale, scale, scale);
    }

    public static void SetScale(this GameObject go, Vector3 scaleV3)
    {
        go.transform.localScale = scaleV3;
    }
}
