/*
 * Static, settable integers that name actor animation states and are shared across the process.
 * Each one is zero until some code assigns it.
 */
using UnityEngine;

namespace ActorAnimator
{
    public static class ActorAnimationID
    {
        public static int stand { get; set; }
        public static int walk { get; set; }
        public static int jump { get; set; }
        public static int getHit { get; set; }
        public static int wingEnter { get; set; } //进翅膀动作
        public static int wingIdle { get; set; } //待机翅膀动作
        public static int idle { get; set; }
    }
}
