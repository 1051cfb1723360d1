/*
 * Keeps one persistent component that renders a simplified 2D light map into a render texture each
 * time it is marked dirty, or every frame while continuous generation is on. Callers register
 * model, actor and scene static lights and get integer ids to remove them later; most add and
 * remove calls mark the map dirty. SetLightScene picks a scene config, sizes the texture, aims
 * ShootCamera and publishes the map and its world rectangle as shader globals. GenLightMap then
 * records every light into a command buffer in a fixed layering order and executes it at once.
 * Update separately drives the ambient intensity and color transition.
 */
using System.Collections.Generic;
using System.Linq;

using Common;

using CustomShaders;

using UnityEngine;
using UnityEngine.Rendering;

namespace DorvaZo
{
    /// <summary>
    /// ExecuteAlways makes Update and LateUpdate run in edit mode too, so the map can also be built
    /// in the editor.
    /// </summary>
    [ExecuteAlways]
    public class BuildLightMap : SharedSingletonBehaviour<BuildLightMap>
    {
        /// <summary>
        /// Indexed by the type argument of SetLightScene.
        /// </summary>
        public List<LightSceneConfig> lightSceneConfigs = new List<LightSceneConfig>();
        /// <summary>
        /// Indexed by each emissive light's lightMeshType through GetMesh; an index outside the
        /// list gives a null mesh.
        /// </summary>
        public List<Mesh> LightShapeMeshs = new List<Mesh>();

        public LightResourceConfig lightResourceConfig;
        /// <summary>
        /// Its view and projection matrices define what the map covers; SetLightScene sets its
        /// position, aspect and orthographicSize, and GenLightMap does nothing while it is null.
        /// </summary>
        public Camera ShootCamera;
        public LightSceneConfig CurLightSceneCfg;
        /// <summary>
        /// m_LightMat draws the tinted light shapes; m_ClearMat draws actor renderers over lights
        /// already drawn so actors can block them.
        /// </summary>
        public Material m_LightMat;
        public Material m_ClearMat;

        /// <summary>
        /// Advanced in every Update; SetLightScene, StartTransition and StartCustomTransition give
        /// it a new target.
        /// </summary>
        public LightStateTransition CurBuildLightState = new LightStateTransition();

        public bool SimLightMapDirty
        {
            get
            {
                return m_SimLightMapDirty;
            }
            set
            {
                m_SimLightMapDirty = value;
            }
        }

        /// <summary>
        /// LateUpdate clears this flag before regenerating, so one regeneration covers every change
        /// made earlier in the frame.
        /// </summary>
        private bool m_SimLightMapDirty;
        /// <summary>
        /// Temporary texture from SetLightScene; it is reallocated only when the config's
        /// SimLightMapSize differs from its current height.
        /// </summary>
        private RenderTexture SimLightMap;

        protected CommandBuffer m_CommandBuffer;

        /// <summary>
        /// Static, so ids are shared by all instances and across all three light kinds; each read
        /// of LightBuildGUID increments it first, so ids run 1, 2, 3 and -1 stays free to mean
        /// none.
        /// </summary>
        private static int s_LightBuildGUID = 0;
        private int LightBuildGUID
        {
            get
            {
                s_LightBuildGUID++;
                return s_LightBuildGUID;
            }
        }

        private Dictionary<int, ModelLightInfo> m_ModelLightInfos = new Dictionary<int, ModelLightInfo>();
        private Dictionary<int, ActorLightInfo> m_ActorLights = new Dictionary<int, ActorLightInfo>();
        private Dictionary<int, SceneStaticLightInfo> m_ScenceStaticLights = new Dictionary<int, SceneStaticLightInfo>();

        MaterialPropertyBlock m_TintMPB;
        MaterialPropertyBlock m_MainTexMPB;

        /// <summary>
        /// When true, LateUpdate regenerates the map every frame even if nothing marked it dirty.
        /// </summary>
        public bool ContinuGenMap
        {
            get
            {
                return m_ContinueGenMap;
            }
            set
            {
                m_ContinueGenMap = value;
            }
        }

        public static BuildLightMap GetInstance()
        {
            return SharedSingletonBehaviour<BuildLightMap>.Instance;
        }

        private bool m_Init;

        /// <summary>
        /// EnableLight(false) turns the shader keyword off and disables the component, so Update
        /// and LateUpdate do not run until EnableLight(true) is called.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();
            m_Init = true;
            m_SimLightMapDirty = true;

            // Keeps the singleton and its registered lights alive across scene loads.
            DontDestroyOnLoad(gameObject);

            EnableLight(false);
        }

        void Start()
        {

        }

        public float SceneLightIntensityFactor
        {
            get
            {
                return m_SceneLigthIntensityFactor;
            }
            set
            {
                m_SceneLigthIntensityFactor = value;
            }
        }

        /// <summary>
        /// The factor is passed on every call, so a changed SceneLightIntensityFactor reaches the
        /// shader global while a transition is running.
        /// </summary>
        void Update()
        {
            if (CurBuildLightState != null)
            {
                CurBuildLightState.Update(Time.deltaTime, m_SceneLigthIntensityFactor);
            }
        }

        private bool m_ContinueGenMap;

        float m_SceneLigthIntensityFactor = 1.0f;

        /// <summary>
        /// Running in LateUpdate lets lights and actors moved during this frame's Update be drawn
        /// at their new positions.
        /// </summary>
        void LateUpdate()
        {
            if (m_SimLightMapDirty)
            {
                if (m_Init)
                {
                    m_SimLightMapDirty = false;
                    GenLightMap();
                }
            }
            else if (m_ContinueGenMap)
            {
                if (m_Init)
                {
                    m_SimLightMapDirty = false;
                    GenLightMap();
                }
            }
        }

        /// <summary>
        /// Both the global keyword and the component's enabled state follow the flag, so disabling
        /// also stops map regeneration.
        /// </summary>
        public void EnableLight(bool enbale)
        {
            if (enbale)
            {
                Shader.EnableKeyword("_LUM_SCHEN_LIGHT");
            }
            else
            {
                Shader.DisableKeyword("_LUM_SCHEN_LIGHT");
            }

            enabled = enbale;
        }

        /// <summary>
        /// An out-of-range type is ignored and leaves the current scene, texture and transition as
        /// they were.
        /// </summary>
        public void SetLightScene(int type, int state)
        {
            if (type >= 0 && type < lightSceneConfigs.Count)
            {
                m_SimLightMapDirty = true;
                CurLightSceneCfg = lightSceneConfigs[type];

                Vector2 size = CurLightSceneCfg.Size;
                Vector3 offset = CurLightSceneCfg.Offset;
                int simSize = CurLightSceneCfg.SimLightMapSize;

                if (SimLightMap == null || SimLightMap.height != simSize)
                {
                    // Height equals SimLightMapSize and the width is scaled by the camera's
                    // aspect.
                    SimLightMap = RenderTexture.GetTemporary((int)(simSize * ShootCamera.aspect), simSize);
                }

                // orthographicSize is half the visible height, so with the aspect set from Size
                // the camera spans exactly Size; Size (20, 8) gives aspect 2.5 and
                // orthographicSize 4.
                ShootCamera.transform.position = offset;
                ShootCamera.aspect = size.x / size.y;
                ShootCamera.orthographicSize = size.y / 2.0f;
                // The vector holds the map's lower-left world corner and its extent: offset (10,
                // 4) with size (20, 8) gives (0, 0, 20, 8).
                Shader.SetGlobalVector(ShaderHelper.propID_SceneLightPos, new Vector4(offset.x - 0.5f * size.x, offset.y - 0.5f * size.y, size.x, size.y));

                Shader.SetGlobalTexture(ShaderHelper.propID_SceneLightMap, SimLightMap);

                StartTransition(state);
            }
        }

        /// <summary>
        /// Does nothing when no scene config is set or the config has no data for that state.
        /// </summary>
        public void StartTransition(int state)
        {
            if (CurLightSceneCfg != null)
            {
                LightStateData data = CurLightSceneCfg.GetLightState(state);
                if (data != null)
                {
                    CurBuildLightState.EnableTransition(data);
                }
            }
        }

        /// <summary>
        /// The state is built on the fly and is not stored in any config, so StartTransition cannot
        /// select it again later.
        /// </summary>
        public void StartCustomTransition(string name, float sceneLightIntensity, Color sceneEvnLightColor, float transitionTime)
        {
            LightStateData data = new LightStateData();
            data.name = name;
            data.SceneLightIntensity = sceneLightIntensity;
            data.SceneEvnLightColor = sceneEvnLightColor;
            data.TransitionTime = transitionTime;
            CurBuildLightState.EnableTransition(data);
        }

        /// <summary>
        /// The info is stored as the caller's object, so later changes to its target or light data
        /// show on the next regeneration.
        /// </summary>
        public int AddModelLightInfo(ModelLightInfo buildLightData)
        {
            int guid = LightBuildGUID;
            m_ModelLightInfos.Add(guid, buildLightData);
            m_SimLightMapDirty = true;
            return guid;
        }

        public void RemoveModelLightInfo(int guid)
        {
            m_ModelLightInfos.Remove(guid);
            m_SimLightMapDirty = true;
        }

        public int AddActorLightInfo(ActorLightInfo buildLightData)
        {
            int guid = LightBuildGUID;
            // The id is written back into the info as well as returned.
            buildLightData.guid = guid;
            m_ActorLights.Add(guid, buildLightData);
            m_SimLightMapDirty = true;

            return guid;
        }

        public void RemoveActorLightInfo(int guid)
        {
            m_SimLightMapDirty = true;
            m_ActorLights.Remove(guid);
        }

        /// <summary>
        /// Returns -1 when lightResourceConfig has no data for the id; otherwise the config's light
        /// data is stored as is, with this position and scale.
        /// </summary>
        public int AddSceneStaticLight(string id, float x, float y, float scale)
        {
            BuildLightData lightData = lightResourceConfig.GetLightData(id);
            if (lightData != null)
            {
                SceneStaticLightInfo info = new SceneStaticLightInfo();
                info.lightData = lightData;
                info.offsetX = x;
                info.offsetY = y;
                info.scale = scale;

                int guid = LightBuildGUID;
                m_ScenceStaticLights.Add(guid, info);

                return guid;
            }
            return -1;
        }

        public void RemoveSceneStaticLight(int guid)
        {
            m_SimLightMapDirty = true;
            m_ScenceStaticLights.Remove(guid);
        }

        public void ClearLight()
        {
            m_ActorLights.Clear();
            m_ModelLightInfos.Clear();
            m_ScenceStaticLights.Clear();
        }

        /// <summary>
        /// Later draws cover earlier ones in the map, so the order of the passes below sets the
        /// layering: leading scene lights, static lights, actors, the remaining scene lights, then
        /// model lights.
        /// </summary>
        public void GenLightMap()
        {
            if (ShootCamera == null)
            {
                return;
            }

            if (m_TintMPB == null)
            {
                m_TintMPB = new MaterialPropertyBlock();
                m_MainTexMPB = new MaterialPropertyBlock();
            }

            if (m_CommandBuffer == null)
            {
                m_CommandBuffer = new CommandBuffer();
                m_CommandBuffer.name = "SimBuildLight";
            }

            // The buffer is reused, so commands from the previous regeneration must be dropped
            // first.
            m_CommandBuffer.Clear();

            m_CommandBuffer.SetRenderTarget(SimLightMap);
            // Color is cleared to opaque black and depth to 1, so areas no light reaches stay
            // black.
            m_CommandBuffer.ClearRenderTarget(true, true, new Color(0f, 0f, 0f, 1f), 1);

            // GL.GetGPUProjectionMatrix adjusts the camera projection to the current graphics
            // API's conventions before it goes to the command buffer.
            m_CommandBuffer.SetViewProjectionMatrices(ShootCamera.worldToCameraMatrix, GL.GetGPUProjectionMatrix(ShootCamera.projectionMatrix, false));

            LightSceneConfig asset = CurLightSceneCfg;

            // Config lights before the first one with Order >= 0 are drawn first, under everything
            // else, and that index is kept so the second pass resumes there; with orders -1, -1,
            // 0, -2 the first pass draws indices 0 and 1 and the second pass draws 2 and 3.
            int lightSortInsertIndex = 0;
            if (asset != null)
            {
                for (int i = 0; i < asset.LightDatas.Count; i++)
                {
                    BuildLightData light = asset.LightDatas[i];
                    if (light.Order >= 0)
                    {
                        lightSortInsertIndex = i;
                        break;
                    }
                    else if (light.Active)
                    {
                        DrawBuildLights(light, Vector3.zero, Vector3.one);
                    }
                }
            }

            foreach (var sceneStaticLight in m_ScenceStaticLights.Values)
            {
                DrawSceneStiacLights(sceneStaticLight);
            }

            // Descending sort ID draws the highest ID first, so actors with lower sort IDs are
            // drawn later and end up on top; every registered actor info needs a spineActor for
            // GetSortID.
            var order = m_ActorLights.OrderByDescending(o => o.Value.spineActor.GetSortID());
            foreach (var buildLightData in order)
            {
                DrawActorLight(buildLightData.Value);
            }

            if (asset != null)
            {
                // Every remaining active light is drawn here, whatever its Order, so these sit
                // over the actors.
                for (int i = lightSortInsertIndex; i < asset.LightDatas.Count; i++)
                {
                    BuildLightData light = asset.LightDatas[i];
                    if (light.Active)
                    {
                        DrawBuildLights(light, Vector3.zero, Vector3.one);
                    }
                }
            }

            // Model lights are drawn last, at their target's world position and scale; each target
            // must still exist.
            foreach (var item in m_ModelLightInfos.Values)
            {
                DrawBuildLights(item.buildLightData, item.target.position, item.target.lossyScale);
            }

            Graphics.ExecuteCommandBuffer(m_CommandBuffer);
        }

        public Mesh GetMesh(int type)
        {
            if (type >= 0 && type < LightShapeMeshs.Count)
            {
                return LightShapeMeshs[type];
            }

            return null;
        }

        /// <summary>
        /// rootScale supplies z and multiplies each emissive light's own x and y scale, so the
        /// target's size scales model lights.
        /// </summary>
        public void DrawBuildLights(BuildLightData data, Vector3 rootPos, Vector3 rootScale)
        {
            List<EmissvieData> lights = data.lights;
            Vector2 dataOffset = data.Offset;
            foreach (EmissvieData light in lights)
            {
                Mesh mesh = GetMesh(light.lightMeshType);

                // Offsets are added without scaling: a light offset (1, 0) with data offset (0, 2)
                // on a target at (5, 5) lands at (6, 7).
                Vector3 scale = rootScale;
                Vector3 offset = rootPos;
                offset.x += light.offset.x + dataOffset.x;
                offset.y += light.offset.y + dataOffset.y;

                scale.x *= light.scale.x;
                scale.y *= light.scale.y;

                var shear = Matrix4x4.identity;
                shear[0, 1] = light.shearX;
                shear[1, 0] = light.shearY;

                // TRS times shear applies the shear first in local space, then scale, z rotation
                // and translation; shearX adds shearX times y to x.
                Matrix4x4 matrix4X4 = Matrix4x4.TRS(offset, Quaternion.Euler(0, 0, light.rotZ), scale) * shear;

                m_TintMPB.SetColor(ShaderHelper.propID_TintColor, light.color);

                // Submesh 0, and -1 draws every pass of the material.
                m_CommandBuffer.DrawMesh(mesh, matrix4X4, m_LightMat, 0, -1, m_TintMPB);
            }
        }

        public void DrawSceneStiacLights(SceneStaticLightInfo data)
        {
            List<EmissvieData> lights = data.lightData.lights;
            foreach (EmissvieData light in lights)
            {
                Mesh mesh = GetMesh(light.lightMeshType);

                // The info scale applies to every axis of the light's own scale.
                Vector3 scale = light.scale * data.scale;
                // Static lights are placed in world space with z 0, taken from the info alone.
                Vector3 offset = Vector3.zero;

                scale.x = light.scale.x * data.scale;
                scale.y = light.scale.y * data.scale;

                // The light's offset is multiplied by the final scale: offset.x 2 with light
                // scale.x 0.5 and info scale 2 gives 2 * 1 + offsetX.
                offset.x = light.offset.x * scale.x + data.offsetX;
                offset.y = light.offset.y * scale.y + data.offsetY;

                var shear = Matrix4x4.identity;
                shear[0, 1] = light.shearX;
                shear[1, 0] = light.shearY;

                Matrix4x4 matrix4X4 = Matrix4x4.TRS(offset, Quaternion.Euler(0, 0, light.rotZ), scale) * shear;

                m_TintMPB.SetColor(ShaderHelper.propID_TintColor, light.color);

                m_CommandBuffer.DrawMesh(mesh, matrix4X4, m_LightMat, 0, -1, m_TintMPB);
            }
        }

        /// <summary>
        /// Draws the actor's renderer with m_ClearMat over lights already in the map, then the
        /// actor's own lights on top; with no light data only the renderer is drawn,
        /// UnobstructedLight skips the renderer, and a null renderer draws nothing.
        /// </summary>
        public void DrawActorLight(ActorLightInfo data)
        {
            MeshRenderer renderer = data.meshRenderer;
            var buildLightData = data.buildLightData;

            if (buildLightData == null)
            {
                if (renderer != null)
                {
                    // The actor's texture goes in as the main texture through the shared block,
                    // which is set on the renderer itself.
                    m_MainTexMPB.SetTexture(ShaderHelper.propID_MainTex, data.texture);

                    renderer.SetPropertyBlock(m_MainTexMPB);
                    m_CommandBuffer.DrawRenderer(renderer, m_ClearMat);
                }
            }
            else
            {
                if (!buildLightData.UnobstructedLight && renderer != null)
                {
                    m_MainTexMPB.SetTexture(ShaderHelper.propID_MainTex, data.texture);

                    renderer.SetPropertyBlock(m_MainTexMPB);
                    m_CommandBuffer.DrawRenderer(renderer, m_ClearMat);
                }

                List<EmissvieData> lights = buildLightData.lights;

                if (lights != null && renderer != null)
                {
                    Transform root = renderer.transform;
                    foreach (EmissvieData light in lights)
                    {
                        Mesh mesh = GetMesh(light.lightMeshType);

                        // Unlike the other draw methods, a light with no mesh is skipped here.
                        if (mesh == null)
                        {
                            continue;
                        }

                        // Only the renderer's position and lossyScale are used, not its rotation;
                        // offsets scale with it, so offset (1, 2) with scale (2, 2) at the origin
                        // lands at (2, 4).
                        Vector3 scale = root.lossyScale;
                        Vector3 offset = root.position;
                        offset.x += light.offset.x * scale.x;
                        offset.y += light.offset.y * scale.y;

                        scale.x *= light.scale.x;
                        scale.y *= light.scale.y;

                        var shear = Matrix4x4.identity;
                        shear[0, 1] = light.shearX;
                        shear[1, 0] = light.shearY;

                        Matrix4x4 matrix4X4 = Matrix4x4.TRS(offset, Quaternion.Euler(0, 0, light.rotZ), scale) * shear;

                        m_TintMPB.SetColor(CustomShaders.ShaderHelper.propID_TintColor, light.color);

                        m_CommandBuffer.DrawMesh(mesh, matrix4X4, m_LightMat, 0, -1, m_TintMPB);
                    }
                }
            }
        }
    }
}
