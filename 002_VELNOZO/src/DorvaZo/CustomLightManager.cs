using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using CustomShaders;
using UnityEngine;
using UnityEngine.Rendering;
using DorvaZo;

namespace DorvaZo {
    public class CustomLightManager : SharedSingletonBehaviour<CustomLightManager> {
        public List<LightSceneConfig> lightSceneConfigs = new List<LightSceneConfig>();
        public List<Mesh> LightShapeMeshs = new List<Mesh>();
        public LightResourceConfig lightResourceConfig;
        public Camera ShootCamera;
        public LightSceneConfig CurLightSceneCfg;
        public LightStateTransition CurBuildLightState = new LightStateTransition();

        public Material m_LightMat;
        public Material m_ClearMat;

        private bool m_SimLightMapDirty;

        //模型光
        private Dictionary<int, ModelLightInfo> m_ModelLightInfos = new Dictionary<int, ModelLightInfo>();

        //角色光
        private Dictionary<int, ActorLightInfo> m_ActorLights = new Dictionary<int, ActorLightInfo>();

        //场景静态光
        private Dictionary<int, SceneStaticLightInfo> m_ScenceStaticLights =
            new Dictionary<int, SceneStaticLightInfo>();

        private RenderTexture SimLightMap = null;
        protected CommandBuffer m_CommandBuffer = null;

        public int webGLLightMapSizeScaleRadio = 2;
        private static int s_LightBuildGUID = 0;


        private MaterialPropertyBlock m_TintMPB;
        private MaterialPropertyBlock m_MainTexMPB;

        public static CustomLightManager GetInstance() {
            return Instance;
        }

        public bool SimLightMapDirty {
            get { return m_SimLightMapDirty; }
            set { m_SimLightMapDirty = value; }
        }

        int LightBuildGUID {
            get {
                s_LightBuildGUID++;
                return s_LightBuildGUID;
            }
        }

        private bool m_Init = false;


        private bool m_ContinueGenMap = false;

        public bool ContinuGenMap {
            get { return m_ContinueGenMap; }
            set { m_ContinueGenMap = value; }
        }

        private float m_SceneLigthIntensityFactor = 1f;

        public float SceneLightIntensityFactor {
            get { return m_SceneLigthIntensityFactor; }
            set { m_SceneLigthIntensityFactor = value; }
        }

        protected override void Awake() {
            base.Awake();
            m_Init = true;
            m_SimLightMapDirty = true;
            DontDestroyOnLoad(gameObject);
            EnableLight(false);
        }

        // Use this for initialization
        private void Start() {
        }

        // Update is called once per frame
        private void Update() {
            if (CurBuildLightState != null) {
                CurBuildLightState.Update(Time.deltaTime, m_SceneLigthIntensityFactor);
            }
        }

        private void LateUpdate() {
            if (m_SimLightMapDirty || m_ContinueGenMap) {
                if (m_Init) {
                    m_SimLightMapDirty = false;
                    GenLightMap();
                }
            }
        }

        protected override void OnDestroy() {
            if (SimLightMap != null) {
                RenderTexture.ReleaseTemporary(SimLightMap);
                SimLightMap = null;
            }

            base.OnDestroy();
        }

        public void EnableLight(bool enbale) {
            if (enbale)
                Shader.EnableKeyword("_LUM_SCHEN_LIGHT");
            else
                Shader.DisableKeyword("_LUM_SCHEN_LIGHT");
            enabled = enbale;
        }

        public void SetLightScene(int type, int state) {
            if (type >= 0 && type < lightSceneConfigs.Count) {
                m_SimLightMapDirty = true;
                CurLightSceneCfg = lightSceneConfigs[type];
                Vector2 size = CurLightSceneCfg.Size;
                Vector3 offset = CurLightSceneCfg.Offset;
                CheckSimLightMap();
                ShootCamera.transform.position = offset;
                ShootCamera.aspect = size.x / size.y;
                ShootCamera.orthographicSize = size.y / 2;
                Shader.SetGlobalVector(ShaderHelper.propID_SceneLightPos,
                    new Vector4(offset.x - 0.5f * size.x, offset.y - 0.5f * size.y, size.x, size.y));
                Shader.SetGlobalTexture(ShaderHelper.propID_SceneLightMap, SimLightMap);
                StartTransition(state);
            }
        }

        //瞬间改变光照，不会渐变
        public void TransitionStateImmediately() {
            CurBuildLightState.ApplyNextState(m_SceneLigthIntensityFactor);
        }

        public void StartTransition(int state) {
            if (CurLightSceneCfg != null) {
                LightStateData data = CurLightSceneCfg.GetLightState(state);
                if (data != null) {
                    CurBuildLightState.EnableTransition(data);
                }
            }
        }

        public void StartCustomTransition(string name, float sceneLightIntensity, Color sceneEvnLightColor,
            float transitionTime) {
            LightStateData data = new LightStateData();
            data.name = name;
            data.SceneLightIntensity = sceneLightIntensity;
            data.SceneEvnLightColor = sceneEvnLightColor;
            data.TransitionTime = transitionTime;
            CurBuildLightState.EnableTransition(data);
        }

        public int AddModelLightInfo(ModelLightInfo buildLightData) //场景中的建筑光
        {
            int guid = LightBuildGUID;
            m_ModelLightInfos.Add(guid, buildLightData);
            m_SimLightMapDirty = true;
            return guid;
        }

        public void RemoveModelLightInfo(int guid) {
            m_ModelLightInfos.Remove(guid);
            m_SimLightMapDirty = true;
        }

        public int AddActorLightInfo(ActorLightInfo buildLightData) {
            int guid = LightBuildGUID;
            buildLightData.guid = guid;
            m_ActorLights.Add(guid, buildLightData);
            m_SimLightMapDirty = true;
            return guid;
        }

        public void RemoveActorLightInfo(int guid) {
            m_SimLightMapDirty = true;
            m_ActorLights.Remove(guid);
        }

        public int AddSceneStaticLight(string id, float x, float y, float scale) {
            var data = lightResourceConfig.GetLightData(id);
            if (data != null) {
                SceneStaticLightInfo info = new SceneStaticLightInfo();
                info.lightData = data;
                info.offsetX = x;
                info.offsetY = y;
                info.scale = scale;
                int guid = LightBuildGUID;
                m_ScenceStaticLights.Add(guid, info);
                m_SimLightMapDirty = true;
                return guid;
            }

            return -1;
        }
        
        public void RemoveSceneStaticLight(int guid) {
            m_SimLightMapDirty = true;
            m_ScenceStaticLights.Remove(guid);
        }

        public void ClearLight() {
            m_ActorLights.Clear();
            m_ModelLightInfos.Clear();
            m_ScenceStaticLights.Clear();
        }

        public void GenLightMap() {
            if (ShootCamera == null) {
                return;
            }

            if (m_TintMPB == null) {
                m_TintMPB = new MaterialPropertyBlock();
                m_MainTexMPB = new MaterialPropertyBlock();
            }

            if (m_CommandBuffer == null) {
                m_CommandBuffer = new CommandBuffer();
                m_CommandBuffer.name = "SimBuildLight";
            }

            m_CommandBuffer.Clear();
            m_CommandBuffer.SetRenderTarget(SimLightMap);
            m_CommandBuffer.ClearRenderTarget(true, true, new Color(0, 0, 0, 1), 1.0f);
            m_CommandBuffer.SetViewProjectionMatrices(ShootCamera.worldToCameraMatrix,
                GL.GetGPUProjectionMatrix(ShootCamera.projectionMatrix, false));
            var LightSceneCfg = CurLightSceneCfg;

            int OrderPositiveIndex = 0;
            if (LightSceneCfg != null) {
                for (int i = 0; i < LightSceneCfg.LightDatas.Count; i++) {
                    BuildLightData data = LightSceneCfg.LightDatas[i];
                    if (data.Order >= 0) {
                        OrderPositiveIndex = i;
                        break;
                    }

                    OrderPositiveIndex = i + 1;
                    if (data.Active) {
                        DrawBuildLights(data, Vector3.zero, Vector3.one);
                    }
                }
            }

            foreach (SceneStaticLightInfo ssLight in m_ScenceStaticLights.Values) {
                DrawSceneStiacLights(ssLight);
            }

            foreach (var are in m_ActorLights.OrderByDescending(o => o.Value.spineActor.GetSortID())) {
                DrawActorLight(are.Value);
            }

            if (LightSceneCfg != null) {
                for (int i = OrderPositiveIndex; i < LightSceneCfg.LightDatas.Count; i++) {
                    BuildLightData data = LightSceneCfg.LightDatas[i];
                    if (data.Active) {
                        DrawBuildLights(data, Vector3.zero, Vector3.one);
                    }
                }
            }

            foreach (
                ModelLightInfo info in
                m_ModelLightInfos
                    .Values)
            {
                if (info.target != null) {
                    DrawBuildLights(info.buildLightData, info.target.position, info.target.lossyScale);
                }
            }

            Graphics.ExecuteCommandBuffer(m_CommandBuffer);
        }

        public Mesh GetMesh(int type) {
            if (type >= 0 && type < LightShapeMeshs.Count) {
                return LightShapeMeshs[type];
            }

            return null;
        }

        public void DrawBuildLights(BuildLightData data, Vector3 rootPos, Vector3 rootScale) {
            List<EmissvieData> lights = data.lights;
            //根节点的光的偏移
            Vector2 offset = data.Offset;
            foreach (EmissvieData emissvieData in lights) {
                var mesh = GetMesh(emissvieData.lightMeshType);
                Vector3 scale = rootScale;
                Vector3 position = rootPos;
                position.x += emissvieData.offset.x + offset.x;
                position.y += emissvieData.offset.y + offset.y;
                scale.x = scale.x * emissvieData.scale.x;
                scale.y = scale.y * emissvieData.scale.y;
                Matrix4x4 identity = Matrix4x4.identity;
                identity[0, 1] = emissvieData.shearX;
                identity[1, 0] = emissvieData.shearY;
                var matrix4X4 = Matrix4x4.TRS(position, Quaternion.Euler(0, 0, emissvieData.rotZ), scale) * identity;

                m_TintMPB.SetColor(ShaderHelper.propID_TintColor, emissvieData.color);
                m_CommandBuffer.DrawMesh(mesh, matrix4X4, m_LightMat,
                    0, -1, m_TintMPB);
            }
        }


        public void DrawSceneStiacLights(SceneStaticLightInfo data) {
            foreach (EmissvieData emissvieData in data.lightData.lights) {
                var mesh = GetMesh(emissvieData.lightMeshType);
                Vector3 scale = (Vector3) emissvieData.scale * data.scale;
                Vector3 position = Vector3.zero;
                scale.x = emissvieData.scale.x * data.scale;
                scale.y = emissvieData.scale.y * data.scale;
                position.x = emissvieData.offset.x * scale.x + data.offsetX;
                position.y = emissvieData.offset.y * scale.y + data.offsetY;
                Matrix4x4 identity = Matrix4x4.identity;
                identity[0, 1] = emissvieData.shearX;
                identity[1, 0] = emissvieData.shearY;
                var matrix4X4 = Matrix4x4.TRS(position, Quaternion.Euler(0, 0, emissvieData.rotZ), scale) * identity;

                m_TintMPB.SetColor(ShaderHelper.propID_TintColor, emissvieData.color);
                m_CommandBuffer.DrawMesh(mesh, matrix4X4, m_LightMat,
                    0, -1, m_TintMPB);
            }
        }

        public void DrawActorLight(ActorLightInfo data) {
            var meshRenderer = data.meshRenderer;

            /*绘制角色的拥有光影响的地方*/
            BuildLightData lightData = data.buildLightData;
            if (lightData == null) {
                if (meshRenderer != null) {
                    m_MainTexMPB.SetTexture(ShaderHelper.propID_MainTex, data.texture);
                    meshRenderer.SetPropertyBlock(m_MainTexMPB);
                    m_CommandBuffer.DrawRenderer(meshRenderer, m_ClearMat);
                }
            }
            else {
                if (!lightData.UnobstructedLight && meshRenderer != null)
                {
                    m_MainTexMPB.SetTexture(ShaderHelper.propID_MainTex, data.texture);
                    meshRenderer.SetPropertyBlock(m_MainTexMPB);
                    m_CommandBuffer.DrawRenderer(meshRenderer,
                        m_ClearMat);  //不影响光的地方绘制一遍alpha 为0 不然会有边缘效果不好
                }

                /*绘制角色带光的范围*/
                if (lightData.lights != null && meshRenderer != null) {
                    Transform trans = meshRenderer.transform;
                    foreach (EmissvieData emissvieData in lightData.lights) {
                        var mesh = GetMesh(emissvieData.lightMeshType);
                        if (mesh == null) continue;
                        Vector3 scale = trans.lossyScale;
                        Vector3 position = trans.position;
                        position.x += emissvieData.offset.x * scale.x;
                        position.y += emissvieData.offset.y * scale.y;
                        scale.x = scale.x * emissvieData.scale.x;
                        scale.y = scale.y * emissvieData.scale.y;
                        Matrix4x4 identity = Matrix4x4.identity;
                        identity[0, 1] = emissvieData.shearX;
                        identity[1, 0] = emissvieData.shearY;
                        var matrix4X4 = Matrix4x4.TRS(position, Quaternion.Euler(0, 0, emissvieData.rotZ), scale) *
                                        identity;
                        m_TintMPB.SetColor(ShaderHelper.propID_TintColor, emissvieData.color);
                        m_CommandBuffer.DrawMesh(mesh, matrix4X4, m_LightMat,
                            0, -1, m_TintMPB);
                    }
                }
            }
        }

        void CheckSimLightMap() {
            if (CurLightSceneCfg == null) {
                return;
            }

            int lightMapSize = CurLightSceneCfg.SimLightMapSize;
#if UNITY_WEBGL
            lightMapSize /= webGLLightMapSizeScaleRadio;
#endif
            if (SimLightMap == null) {
                SimLightMap =
                    RenderTexture.GetTemporary((int) (lightMapSize * ShootCamera.aspect),
                        lightMapSize);
                SimLightMap.name = "SimLightMap";
            }
            else if (SimLightMap.height != lightMapSize) {
                RenderTexture.ReleaseTemporary(SimLightMap);
                SimLightMap = null;
                SimLightMap =
                    RenderTexture.GetTemporary((int) (lightMapSize * ShootCamera.aspect),
                        lightMapSize);
                SimLightMap.name = "SimLightMap";
            }
        }
    }
}
