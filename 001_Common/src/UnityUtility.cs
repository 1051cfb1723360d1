/*
 * Shared constants: a factor that turns milliseconds into seconds (250 × 0.001 = 0.25) and cached
 * common vectors and the identity rotation.
 */
using DG.Tweening;
using UnityEngine;

public static class UnityUtility
{
    public const float MSEC_TO_SEC = 0.001f;

    public static Vector3 zero = Vector3.zero;
    public static Vector3 one = Vector3.one;
    public static Vector3 forward = Vector3.forward;
    public static Vector3 up = Vector3.up;
    public static Vector3 right = Vector3.right;
    public static Quaternion identity = Quaternion.identity;
}
