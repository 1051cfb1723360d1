/*
 * Empty MonoBehaviour with no fields or behaviour of its own.
 */
using UnityEngine;
using DG.Tweening;

namespace EffectSystem
{
    public class EffectBallisticsDrawPoint : MonoBehaviour
    {

    }
}
