/*
 * Four animation modes; None is zero and so is the default value.
 */
using UnityEngine;
using Random = System.Random;

namespace DigitalRuby.LightningBolt
{
    public enum LightningBoltAnimationMode
    {
        None,
        Random,
        Loop,
        PingPong
    }
}
