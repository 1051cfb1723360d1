/*
 * Holds serializable tuning values for troops, grouped under Inspector headers for entering the
 * battlefield, idle behaviour, formation size and death. The curves are edited as assets in the
 * Inspector. Each Vector2 field holds two numbers, such as the default (1.2, 3.2). The class has
 * no behaviour of its own; it only carries these values.
 */
using System;
using UnityEngine;

namespace FightUnit
{
    [Serializable]
    public class TroopConfig
    {
        [Header("====进入战场=====")]
        public Vector2 RP_EnterDuration = new Vector2(1.2f, 3.2f);
        // 出身点X,Z、目标位置的Y
        public Vector3 EnterRandArea = new Vector3(0.6f, 0, 0.6f);
        // 起飞高度
        public Vector2 RP_EnterY = new Vector2(0.2f, 1.2f);
        /// <summary>
        /// These AnimationCurves default to null in code, so they are only set when authored in the
        /// Inspector.
        /// </summary>
        public AnimationCurve enterYCurve;
        public AnimationCurve enterAlphaCurve;
        
        [Header("====休闲状态=====")]
        // 速度小于此值会FlipX
        public float flipXSpeedThreshold = 0.1f;
        // 小兵置于地面的最大速度, 用于走路动画
        public float maxSpeed = 5f;
        //小兵摆放区域范围
        public Vector3 AlertRandArea = new Vector3(2.6f, 0.3f, 1.5f);
        //每隔一段时间随机小兵的警戒动作
        public Vector2 RP_AlertDuration = new Vector2(0.4f, 2f);        //弹来弹去的节奏
        /// <summary>
        /// The defaults here are small, from 0.01 to 0.06, next to the 0.4 to 2 pair above.
        /// </summary>
        public Vector2 RP_AlertScale = new Vector2(0.01f, 0.06f); //弹来弹去的幅度 

        [Header("部队的大小")]
        //军阵的大小-宽高
        public float unitWidth = 0.6f;
        public float unitHeight = 0.8f;
        public float unitWidthRandom = 0.3f;
        public float unitHeightRandom = 0.3f;
        public float unitDistanceScale = 1;
        /// <summary>
        /// These two are fractions around 1: 0.65 and 1.45 by default.
        /// </summary>
        public float MinColunmNumPercentage = 0.65f;
        public float MaxColunmNumPercentage = 1.45f;

        /// <summary>
        /// These defaults nest in size: 0.45 is below 0.86.
        /// </summary>
        public float FrontColPercentity = 0.45f;
        public float FrontAndMidColPercentity = 0.86f;
        public float MinZSpacing = 0.15f;

        /// <summary>
        /// Each group pairs a fractional chance with an integer cap. The default for both groups is
        /// 0.5 with at most 2.
        /// </summary>
        public float FrontBigSpriteProbability = 0.5f;
        public int   FrontBigSpriteMaxNum = 2;

        public float MidBigSpriteProbability = 0.5f;
        public int   MidBigSpriteMaxNum = 2;

        public float FadeInEffectProbability = 0.1f;
        public float FadeInEffectDelayTime = 0.3f;

        /// <summary>
        /// The Mid and Back pairs mirror each other, with 0.3 for both values by default.
        /// </summary>
        public float FrontToMidColPercentity = 0.3f;
        public float FrontToMidSpriteChangeProb = 0.3f;

        public float MidToBackColPercentity = 0.3f;
        public float MidToBackSpriteChagneProb = 0.3f;

        [Header("部队的死亡方式")]
        public AnimationCurve alertScaleCurve;
        [Header("死亡-消失 重力下降")]
        public AnimationCurve deathAlphaCurve;
        public Vector2 RP_ToDeathDuration = new Vector2(1.3f, 2f);
        public AnimationCurve deathFallingYCurve;
        /// <summary>
        /// Both defaults are negative, -5 and -9.
        /// </summary>
        public Vector2 RP_ToDeathFallingY = new Vector2(-5, -9);

        [Header("死亡-消失 步行转身")]
        public AnimationCurve deathRotCurve;
        /// <summary>
        /// These are fractions, with 0.07 added and 0.15 fixed by default.
        /// </summary>
        public float DeathTypeAddRatio = 0.07f;
        public float DeathTypeFixedRatio = 0.15f;
    }
}
