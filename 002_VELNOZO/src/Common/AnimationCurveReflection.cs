/*
 * Drives members of other components from AnimationCurves, finding each member by name through
 * reflection. AnimationCurveReflection keeps one running time that starts at zero and grows by
 * Time.deltaTime each frame, and passes it to every AnimationCurveReflectionData entry. Each entry
 * must run OnAwake first, which applies the wrap modes and looks up its field or property. After
 * that, OnUpdate evaluates the curve and writes either a float or a color blended between two
 * colors.
 */
using System;
using System.Reflection;
using UnityEngine;

/// <summary>
/// 方法内自定义属性值曲线控制 如 UI 元素的颜色渐变 浮动 mesh模型的顶点之类的动画效果控制
/// </summary>
namespace Common
{
    [Serializable]
    public class AnimationCurveReflectionData
    {
        public AnimationCurve m_AnimationCurve;
        /// <summary>
        /// OnAwake copies both wrap modes onto the curve, and they decide what Evaluate returns for
        /// times before the first key or after the last.
        /// </summary>
        public WrapMode m_AnimationCurvePreWrapMode;
        public WrapMode m_AnimationCurvePostWrapMode;

        /// <summary>
        /// Color mode reads only the first two entries, so it needs at least two.
        /// </summary>
        [HideInInspector]
        public Color[] colorArray;

        public Component m_Target;
        [HideInInspector]
        public string m_TweenValueName;
        [HideInInspector]
        public TweenValueType m_TweenValueType;
        [HideInInspector]
        public TweenValueValueType m_TweenValueValueType;

        private FieldInfo m_TweenValueFieldInfo;
        private PropertyInfo m_TweenValuePropertyInfo;

        public void OnAwake()
        {
            m_AnimationCurve.preWrapMode = m_AnimationCurvePreWrapMode;
            m_AnimationCurve.postWrapMode = m_AnimationCurvePostWrapMode;

            Type TargetType = m_Target.GetType();

            // The name is looked up on the target's runtime type with the default public binding,
            // and the other info stays null.
            if (m_TweenValueType == TweenValueType.field)
                m_TweenValueFieldInfo = TargetType.GetField(m_TweenValueName);
            else if (m_TweenValueType == TweenValueType.property)
                m_TweenValuePropertyInfo = TargetType.GetProperty(m_TweenValueName);
        }

        //计算当前颜色
        public void OnUpdate(float timePassed)
        {
            float LerpValue = m_AnimationCurve.Evaluate(timePassed);
            if (m_TweenValueType == TweenValueType.field)
            {
                if (m_TweenValueValueType == TweenValueValueType.colorValue)
                {
                    // The curve value is the blend weight, which Color.Lerp clamps to 0..1; for
                    // example, 0.25 from white to black gives (0.75, 0.75, 0.75, 1).
                    Color c = Color.Lerp(colorArray[0], colorArray[1], LerpValue);
                    m_TweenValueFieldInfo.SetValue(m_Target, c);
                }
                else
                {
                    // Non-color mode writes the raw curve value as a float, so the member must
                    // accept a float.
                    m_TweenValueFieldInfo.SetValue(m_Target, LerpValue);
                }
            }
            else if (m_TweenValueType == TweenValueType.property)
            {
                if (m_TweenValueValueType == TweenValueValueType.colorValue)
                {
                    Color c = Color.Lerp(colorArray[0], colorArray[1], LerpValue);
                    m_TweenValuePropertyInfo.SetValue(m_Target, c, null);
                }
                else
                {
                    m_TweenValuePropertyInfo.SetValue(m_Target, LerpValue, null);
                }
            }
        }
    }

    public class AnimationCurveReflection : MonoBehaviour
    {

        private float m_TimePassed;
        public AnimationCurveReflectionData[] m_AnimationCurveReflectionData;

        void Awake()
        {
            for (int i = 0; i < m_AnimationCurveReflectionData.Length; i++)
            {
                m_AnimationCurveReflectionData[i].OnAwake();
            }
        }
        void Update()
        {
            m_TimePassed += Time.deltaTime;
            for (int i = 0; i < m_AnimationCurveReflectionData.Length; i++)
            {
                m_AnimationCurveReflectionData[i].OnUpdate(m_TimePassed);
            }
        }

    }
}
