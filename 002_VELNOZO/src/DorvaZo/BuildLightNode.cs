/*
 * Holds an empty edit-mode component and a transition that blends scene light intensity and
 * ambient color toward a target state over its TransitionTime, writing both as shader globals on
 * each step. EnableTransition sets the target and restarts the clock, Update advances it, and
 * ApplyNextState jumps straight to the end.
 */
using CustomShaders;

using UnityEngine;
using UnityEngine.Rendering;

namespace DorvaZo
{
    [ExecuteAlways]
    public class BuildLightNode : MonoBehaviour
    {
    }

    //多状态之间灯光过度
    public class LightStateTransition
    {
        private LightStateData m_PreState;
        private LightStateData m_CurState;
        private LightStateData m_NextState;
        private bool m_Transitioning;
        private float m_Duration;

        //开始过渡到下一个状态灯光
        public void EnableTransition(LightStateData nextState)
        {
            // Both states are created on the first call, so the first transition starts from
            // LightStateData's default values.
            if (m_PreState == null)
            {
                m_PreState = ScriptableObject.CreateInstance<LightStateData>();
                m_CurState = ScriptableObject.CreateInstance<LightStateData>();
            }

            // Copy is given the current blended state before the target changes, so an interrupted
            // transition continues from where it stopped.
            m_PreState.Copy(m_CurState);

            m_NextState = nextState;
            m_Duration = 0;
            // A null target stops further updates.
            m_Transitioning = nextState != null;
        }

        public void Update(float delta, float CustomSceneLightIntensity)
        {
            if (!m_Transitioning)
            {
                return;
            }

            m_Duration = m_Duration + delta;

            // A zero TransitionTime gives infinity or NaN progress; any progress not below 1
            // clamps to 1 and applies the target at once.
            float progress = m_Duration / (m_NextState.TransitionTime);
            if (!(progress < 1))
            {
                progress = 1;
                m_Transitioning = false;
            }

            // Example: TransitionTime 2 with 0.5 s elapsed gives progress 0.25, a quarter of the
            // way from the old values to the new ones.
            m_CurState.SceneEvnLightColor = Color.Lerp(m_PreState.SceneEvnLightColor, m_NextState.SceneEvnLightColor, progress);
            m_CurState.SceneLightIntensity = Mathf.Lerp(m_PreState.SceneLightIntensity, m_NextState.SceneLightIntensity, progress);

            // Only the intensity is scaled by the custom factor; after the transition ends Update
            // returns early, so the globals are not written again until the next EnableTransition.
            Shader.SetGlobalFloat(ShaderHelper.propID_SceneLightIntensity, m_CurState.SceneLightIntensity * CustomSceneLightIntensity);
            Shader.SetGlobalColor(ShaderHelper.propID_SceneLightColor, m_CurState.SceneEvnLightColor);
        }

        //这个函数一般属于状态过度反而被打断的时候，直接使用下一个阶段的灯光状态
        public void ApplyNextState(float CustomSceneLightIntensity)
        {
            if (m_NextState != null)
            {
                // Passing the full TransitionTime as the delta pushes progress to at least 1, so
                // the target applies at once; if no transition is running, Update returns without
                // effect.
                Update(m_NextState.TransitionTime, CustomSceneLightIntensity);
            }
        }

        /// <summary>
        /// Writes the target values directly, without blending or the intensity factor; it needs an
        /// earlier EnableTransition with a non-null state.
        /// </summary>
        public void UpdateEditor()
        {
            Shader.SetGlobalFloat(ShaderHelper.propID_SceneLightIntensity, m_NextState.SceneLightIntensity);
            Shader.SetGlobalColor(ShaderHelper.propID_SceneLightColor, m_NextState.SceneEvnLightColor);
        }
    }
}
