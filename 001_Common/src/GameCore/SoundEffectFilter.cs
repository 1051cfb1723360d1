/*
 * Bit flags, each base filter one bit, so UIPlayEffect is 2|4 = 6 and All is 1|2|4 = 7.
 */
using UnityEngine;
using UnityEngine.Events;
using DG.Tweening;

namespace GameCore
{
    public enum SoundEffectFilter
    {
        [HideInInspector]
        None = 0,
        SceneEffect = 1,
        UIEffect = 1 << 1,
        UISceneEffect = 1 << 2,
        UIPlayEffect = UIEffect | UISceneEffect,
        All = SceneEffect | UIEffect | UISceneEffect
    }
}
