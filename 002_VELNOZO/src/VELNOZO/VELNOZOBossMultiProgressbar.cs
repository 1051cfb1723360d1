/*
 * Draws a boss health bar split into segments that cycle through a small set of sprites. The
 * public Animate turns raw HP values into a 0..1 fill rate for the current segment. The private
 * Animate picks the segment's sprite, shows the following sprite on the back bar, and moves two
 * VELNOZOProgressbar instances to the new value. The flick bar takes mWightMultip times longer
 * than the main bar, so it trails behind. mlastIndex carries the previous segment from one call to
 * the next and decides whether the bars restart.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace VELNOZO
{
    public class VELNOZOBossMultiProgressbar : MonoBehaviour
    {
        /// <summary>
        /// 进度条替换底图集合
        /// </summary>
        public List<Sprite> ChangedSprite = new List<Sprite>();
        /// <summary>
        /// Seconds the main bar takes to reach a new value.
        /// </summary>
        [SerializeField]
        private float mDuration = 0.2f;
        /// <summary>
        /// Duration multiplier for the flick bar: 0.2 s × 1.5 gives 0.3 s.
        /// </summary>
        [SerializeField]
        private float mWightMultip = 1.5f;
        /// <summary>
        /// 进度条基础底图
        /// </summary>
        public Image backBarImage;
        private GameObject backBar;

        public GameObject Process;
        public GameObject FlickProcess;

        public VELNOZOProgressbar ProcessBar;
        public VELNOZOProgressbar FlickProcessBar;


        //当前血条索引
        //当前应该替换的血条索引
        private int mIndex = 0;
        private int mNextIndex = 0;
        /// <summary>
        /// 上一次的血条索引
        /// </summary>
        private int mlastIndex = 0;

        /// <summary>
        /// Serialized inputs that StartHPProcess2 passes to Animate.
        /// </summary>
        [SerializeField]
        private int curIndex = 0;
        [SerializeField]
        private int maxIndex = 0;
        [SerializeField]
        private ulong curHp;
        [SerializeField]
        private ulong maxHp;
        [SerializeField]
        private bool isUseAnimate;
        [SerializeField]
        private ulong hpPerNum;

        private void ReverseHPProcess()
        {
            InitBarStatues();
        }

        private void StartHPProcess2()
        {
            Animate(curIndex, maxIndex, curHp, maxHp, hpPerNum, isUseAnimate);
        }

        /// <summary>
        /// backBarImage must be assigned; both bars are shown and put through ReverseProcess before
        /// the first Animate.
        /// </summary>
        void Awake()
        {
            backBar = backBarImage.gameObject;
            InitBarStatues();
        }

        void InitBarStatues()
        {
            Process.SetActive(true);
            FlickProcess.SetActive(true);
            ProcessBar.ReverseProcess();
            FlickProcessBar.ReverseProcess();
        }

        /// <summary>
        /// 动画
        /// </summary>
        /// <param name="curIndex">当前血条段(1,2,3...)</param>
        /// <param name="maxIndex">血条最大段(1,2,3...)</param>
        /// <param name="curHp">当前血量</param>
        /// <param name="maxHp">血条总血量</param>
        /// <param name="hpPerNum">每段血条血量</param>
        /// <param name="isAnimate">是否是一次性动画.(如果是,动画中途血条如果放生变动,会先将目标动画执行完.如果不是,不会在有动画.(默认为false</param>
        public void Animate(int curIndex, int maxIndex, UInt64 curHp, UInt64 maxHp, UInt64 hpPerNum, bool isAnimate = true)
        {
            // Segment numbers start at 1; zero or a negative value is treated as the first
            // segment.
            if(curIndex <= 0)
                curIndex = 1;

            double rate = 0;

            if (!isAnimate)
            {
                // Forgetting the last segment makes the private Animate treat this call as a
                // segment change.
                mlastIndex = 0;
            }

            if (maxIndex == 1)
            {
                // The division is done in double, so a maxHp of zero gives an infinite or NaN rate
                // instead of an exception.
                rate = curHp * 1.0 / (maxHp * 1.0);
                Animate(curIndex, maxIndex, (float)rate, isAnimate);
            }
            else
            {
                // This is a ulong remainder, so an hpPerNum of zero throws. Example: hpPerNum 1000
                // and curHp 2500 give 500, a rate of 0.5.
                UInt64 curHpLimit = curHp % hpPerNum;

                // curHp is unsigned, so this matches only zero.
                if (curHp <= 0)
                {
                    rate = 0;
                }
                else if (curHp >= maxHp)
                {
                    rate = 1.0;
                }
                else if (curIndex != maxIndex && curHpLimit <= 0)
                {
                    // Reached when the remainder is zero on any segment but the last: curHp 2000
                    // with hpPerNum 1000 shows a full bar, not an empty one.
                    rate = 1.0;
                }
                else
                {
                    rate = curHpLimit;
                    rate /= hpPerNum;
                }

                Animate(curIndex, maxIndex, (float)rate, isAnimate);
            }
        }

        /// <summary>
        /// The back bar is hidden on the last segment and whenever SetIndex reports no following
        /// sprite.
        /// </summary>
        private void Animate(int curIndex, int maxIndex, float rate, bool isAnimate = true)
        {
            backBar.SetActive(true);

            if (curIndex == maxIndex)
            {
                backBar.SetActive(false);
            }

            // Target in the bar's own units: rate 0.5 with a Max of 100 gives 50.
            var value = (int)(rate * ProcessBar.Max);

            SetIndex(maxIndex, curIndex);
            if (mNextIndex > 0)
            {
                // The back bar shows the sprite at mNextIndex, the cycle position after the
                // current segment.
                backBarImage.sprite = ChangedSprite[mNextIndex-1];
            }
            else
            {
                backBar.SetActive(false);
            }

            bool isNeedReverse = false;

            // The bars restart from zero when moving to a lower segment number, or when the value
            // grows within the same segment.
            if (curIndex != mlastIndex)
            {
                if (curIndex < mlastIndex)
                {
                    isNeedReverse = true;
                }
            }
            else
            {
                if (ProcessBar.Value < value)
                {
                    isNeedReverse = true;
                }
            }

            // On a segment change both bars take the current segment's sprite, unless the previous
            // segment was maxIndex.
            if (mlastIndex != curIndex && mlastIndex != maxIndex)
            {
                ProcessBar.SetProgressImage(ChangedSprite[mIndex - 1]);
                FlickProcessBar.SetProgressImage(ChangedSprite[mIndex - 1]);
            }

            //下一段血条
            if (!isNeedReverse)
            {
                // Without a restart, a segment change resets both bars through ReverseProcess,
                // under the same condition as the sprite swap.
                if (mlastIndex != curIndex && mlastIndex != maxIndex)
                {
                    ProcessBar.ReverseProcess();
                    FlickProcessBar.ReverseProcess();
                }
            }
            else
            {
                if (mlastIndex != curIndex)
                {
                    // The new segment then animates up from zero.
                    ProcessBar.Value = 0;
                    FlickProcessBar.Value = 0;
                }
            }
        
            if (isAnimate)
            {
                // Each bar starts from its present Value.
                ProcessBar.AnimateDuation(ProcessBar.Value, value, mDuration);
                FlickProcessBar.AnimateDuation(FlickProcessBar.Value, value, (mWightMultip * mDuration));
            }
            else
            {
                ProcessBar.Value = (int)(rate * ProcessBar.Max);
                FlickProcessBar.Value = (int)(rate * FlickProcessBar.Max);
            }

            // Stored for the next call's segment-change checks.
            mlastIndex = curIndex;
        }

        /// <summary>
        /// 血条索引
        /// </summary>
        /// <param name="maxIndex">总索引</param>
        /// <param name="curIndex">当前索引</param>
        private void SetIndex(int maxIndex, int curIndex)
        {
            // mIndex cycles 1..Count: with 3 sprites, segment 5 gives mIndex 2 and mNextIndex 3,
            // and segment 6 gives 3 with mNextIndex wrapping to 1. On the last segment mNextIndex
            // is -1. An empty ChangedSprite list makes the modulo throw.
            var Count = ChangedSprite.Count;

            mIndex = (curIndex - 1) % Count + 1;

            if (curIndex == maxIndex)
            {
                mNextIndex = (-1);
            }
            else
            {
                mNextIndex = mIndex + 1;

                
                if (mNextIndex > Count)
                {
                    mNextIndex = 1;
                }
                
            }
        }
    }

}
