/*
 * Holds a start value, an end value and a caller-supplied blend function, and produces the current
 * value by passing an eased 0..1 factor to that function. DOTween's DOVirtual.EasedValue maps the
 * raw progress t through the chosen Ease before blending.
 */
using DG.Tweening;
using UnityEngine;

namespace Common
{

    public class LerpData<T>
    {
        public delegate T LerpCombine(T a, T b, float t);

        private T m_SrcUnit;
        private T m_DstUnit;

        // 插值函数 a, b, t
        private readonly LerpCombine m_lerpFunc;

        // 插值的百分比
        private float m_Factor;

        public T DstValue
        {
            get { return m_DstUnit; }
            set
            {
                m_DstUnit = value;
            }
        }
        public T SrcValue
        {
            get { return m_SrcUnit; }
            set
            {
                m_SrcUnit = value;
            }
        }

        public Ease LerpEase
        {
            get { return m_Ease; }
        }
        
        private Ease m_Ease = Ease.Linear;
        public LerpData(T src,T dst, LerpCombine lerpFunc)
        {
            m_SrcUnit = src;
            m_DstUnit = dst;
            m_lerpFunc = lerpFunc;
            // Starts at the end value, so before any SetData or Update the current value reads as
            // dst.
            value = m_DstUnit;
        }
        //delay时间内不会更新value 主要为了暂存src dst
        public void SetData(T src, T dst, Ease ease=Ease.Linear,float delay=0)
        {
            m_SrcUnit = src;
            m_DstUnit = dst;
            m_Ease = ease;
            if (delay <= 0)
                value = src;
        }
        
        public void Update(float t)
        {
            // With Ease.Linear and t 0.25 the factor stays 0.25, giving a quarter of the way from
            // src to dst for a linear blend function.
            m_Factor = DOVirtual.EasedValue(0f, 1f, t, m_Ease);
            value = m_lerpFunc(m_SrcUnit, m_DstUnit, m_Factor);
        }
        
        // 当前值
        public T value;
    }

}
