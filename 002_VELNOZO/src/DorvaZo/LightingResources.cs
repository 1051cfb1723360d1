/*
 * ScriptableObject assets for the light system. LightResourceConfig looks up BuildLightData
 * templates by name and LumShaderGroup sets by shader name, building each dictionary from its
 * serialized list on the first call. LightSceneConfig describes one lit area, with its map
 * resolution, world rectangle, fixed lights and selectable states;
 * CustomLightManager.SetLightScene uses it to place the orthographic ShootCamera and set the
 * global shader values. LightStateData is a target ambient colour and intensity with a fade time,
 * which StartTransition hands to the current LightStateTransition.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using UnityEngine;
using UnityEngine.Rendering;

namespace DorvaZo {
    /// <summary>
    /// GetLumShaderGroup files each group under the name of every member shader, so looking up any
    /// variant's name returns the whole set.
    /// </summary>
    [Serializable]
    public class LumShaderGroup {
        [SerializeField] public Shader org;
        [SerializeField] public Shader lum;
        [SerializeField] public Shader lum_Mask;
        [SerializeField] public Shader lum_Breath_Mask;
    }

    [Serializable, CreateAssetMenu(fileName = "LightResourceConfig", menuName = "ZongMen/LightResourceConfig")]
    public class LightResourceConfig : ScriptableObject {
        const string s_directoryPath = "Assets\\ArtWorks\\夜景蒙版"; //夜景蒙版文件的存放目录
        const string s_directoryTexPath = s_directoryPath + "\\" + "output";


        [SerializeField] public List<string> SearchRootNodeNames = new List<string>();
        [SerializeField] public List<LumShaderGroup> LumShaderGroups = new List<LumShaderGroup>();
        private Dictionary<string, LumShaderGroup> shaderGroupMaps = new Dictionary<string, LumShaderGroup>();

        [SerializeField] public List<BuildLightData> BuildLightDatas = new List<BuildLightData>();
        private Dictionary<string, BuildLightData> BuildLightDataMap = new Dictionary<string, BuildLightData>();

        public BuildLightData GetLightData(string key) {
            // The map is filled once, on the first call where it is still empty. Duplicate names
            // keep their first entry, and templates added to the list after that first call are
            // not found. An unknown key returns null, and AddSceneStaticLight then returns -1.
            if (BuildLightDatas.Count > 0 && BuildLightDataMap.Count <= 0) {
                foreach (BuildLightData light in BuildLightDatas) {
                    if (!BuildLightDataMap.ContainsKey(light.Name)) {
                        BuildLightDataMap.Add(light.Name, light);
                    }
                }
            }

            if (BuildLightDataMap.TryGetValue(key, out var data)) return data;
            return null;
        }


        public LumShaderGroup GetLumShaderGroup(string name) {
            // Built lazily from the serialized list, so org and lum must be set in every group;
            // the two mask shaders may be null. When several groups share a shader name, the first
            // group keeps it. Reset empties this map so the next call rebuilds it.
            if (shaderGroupMaps.Count == 0) {
                foreach (LumShaderGroup sg in LumShaderGroups) {
                    if (!shaderGroupMaps.ContainsKey(sg.org.name)) {
                        shaderGroupMaps.Add(sg.org.name, sg);
                    }

                    if (!shaderGroupMaps.ContainsKey(sg.lum.name)) {
                        shaderGroupMaps.Add(sg.lum.name, sg);
                    }

                    if (sg.lum_Mask != null && !shaderGroupMaps.ContainsKey(sg.lum_Mask.name)) {
                        shaderGroupMaps.Add(sg.lum_Mask.name, sg);
                    }

                    if (sg.lum_Breath_Mask != null && !shaderGroupMaps.ContainsKey(sg.lum_Breath_Mask.name)) {
                        shaderGroupMaps.Add(sg.lum_Breath_Mask.name, sg);
                    }
                }
            }

            shaderGroupMaps.TryGetValue(name, out var group);
            return group;
        }

        /// <summary>
        /// Clears only the shader map; BuildLightDataMap keeps its entries.
        /// </summary>
        public void Reset() {
            shaderGroupMaps.Clear();
        }
    }

    [ExecuteAlways]
    public class SceneLightNode : MonoBehaviour {
    }

    [Serializable,
     CreateAssetMenu(fileName = "LightSceneConfig", menuName = "ZongMen/LightSceneConfig")]
    public class LightSceneConfig : ScriptableObject {
        [SerializeField] public int ID;
        [SerializeField] public String Name = "Name";
        /// <summary>
        /// This is the pixel height of the light map; the width is height times the camera aspect,
        /// Size.x / Size.y. With the defaults, 1024 × 1.3 = 1331.2 gives a 1331×1024 map. On WebGL
        /// the height is first divided by webGLLightMapSizeScaleRadio, so 512 with the default of
        /// 2.
        /// </summary>
        [SerializeField] public int SimLightMapSize = 1024;
        [SerializeField] public Vector2 Size = new Vector2(130, 100);
        /// <summary>
        /// Offset is the camera position and the centre of the Size rectangle. With the defaults,
        /// SceneLightPos becomes (-65, -50, 130, 100): the lower-left corner followed by the width
        /// and height.
        /// </summary>
        [SerializeField] public Vector3 Offset = Vector3.zero;
        [SerializeField] public List<BuildLightData> LightDatas = new List<BuildLightData>();
        [SerializeField] public List<LightStateData> lightStateDatas = new List<LightStateData>();

        public LightStateData GetLightState(int state) {
            // An out-of-range state returns null, and StartTransition then leaves the current
            // transition unchanged.
            if (state >= 0 && state < lightStateDatas.Count) {
                return lightStateDatas[state];
            }

            return null;
        }
    }


    [Serializable]
    [CreateAssetMenu(fileName = "LightStateData", menuName = "ZongMen/BuildState")]
    public class LightStateData : ScriptableObject {
        [SerializeField] public String Name = "Name";
        [SerializeField] public Color SceneEvnLightColor = new Color(1, 1, 1, 0);
        [SerializeField] public float SceneLightIntensity = 0;
        [SerializeField] public float TransitionTime = 1;

        public void Copy(LightStateData src) {
            this.Name = src.Name;
            this.SceneEvnLightColor = src.SceneEvnLightColor;
            this.SceneLightIntensity = src.SceneLightIntensity;
            this.TransitionTime = src.TransitionTime;
        }
    }
}
