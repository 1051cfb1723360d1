/*
 * Adds this object's light to CustomLightManager as a model light that follows this transform
 * while the component is enabled, and removes it again on disable or destroy. Awake takes the
 * BuildLightData from the assigned config, and each OnEnable registers it and keeps the returned
 * id for removal.
 */
using Common;
using UnityEngine;
using UnityEngine.Rendering;
using DorvaZo;

namespace DorvaZo {
    public class SimBuildLightEx : MonoBehaviour {
        public BuildLightConfig buildLightConfig;

        void Awake() {
            if (buildLightConfig != null) {
                m_BuildLightData.buildLightData = buildLightConfig.buildlightData;
            }
        }

        void RegisterLight() {
            // An id of -1 means not registered, which blocks a second registration. If no manager
            // exists yet, the id stays -1 until the next OnEnable.
            if (m_BuildLightData.buildLightData != null && m_LightGUID == -1) {
                // Offset is zeroed because DrawBuildLights adds data.Offset on top of
                // target.position.
                m_BuildLightData.buildLightData.Offset = Vector2.zero;
                m_BuildLightData.target = transform;
                if (CustomLightManager.Instance != null) {
                    m_LightGUID = CustomLightManager.Instance.AddModelLightInfo(
                        m_BuildLightData
                    );
                }
            }
        }

        void UnRegisterLight() {
            if (m_LightGUID != -1 && CustomLightManager.Instance != null) {
                CustomLightManager.Instance.RemoveModelLightInfo(m_LightGUID);
                m_LightGUID = -1;
            }
        }

        void OnEnable() {
            RegisterLight();
        }

        void OnDisable() {
            UnRegisterLight();
        }

        void OnDestroy() {
            UnRegisterLight();
        }

        ModelLightInfo m_BuildLightData = new ModelLightInfo();
        int m_LightGUID = -1;
    }
}
