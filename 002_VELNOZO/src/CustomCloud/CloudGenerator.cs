/*
 * Post-processing step for the camera on the same GameObject. At Start it gets a
 * CloudMaskGenerator for worldID from CloudMaskManager, copies the generator's cloud box, keeps
 * its mask texture and draws the first mask. Every frame OnRenderImage copies the box bounds,
 * textures, tiling, colours and fog settings into a material built from renderingShader, then
 * blits the camera image through that material. SetSelectIndex, RefreshWorldCloud and
 * SetWorldCloudState forward to the generator, so Start must have created it before any of them is
 * called. The selection box they compute is stored in boxPos and boxSize, measured as a fraction
 * of the cloud box, and passed to the shader.
 */
using System;
using UnityEngine;

namespace CustomCloud
{
    [ExecuteInEditMode]
    [ImageEffectAllowedInSceneView]
    public class CloudGenerator : MonoBehaviour
    {
        /// <summary>
        /// Index into CloudMaskManager's prefab list; an out-of-range value makes
        /// CreateCloudMaskGenerator return null.
        /// </summary>
        public int worldID = 0;

        [HideInInspector]
        public Material renderingMaterial;
        public Shader renderingShader;

        /// <summary>
        /// Centre and size of the cloud box in world units. Start overwrites both with the
        /// generator's values, and OnRenderImage turns them into box_Min and box_Max.
        /// </summary>
        public Vector3 containerPos = new Vector3(160, 4, 115);
        public Vector3 containerScale = new Vector3(145, 5, 145);

        public Vector2Int maskSize = new Vector2Int(512, 512);
        public Vector2Int selectMaskSize = new Vector2Int(512, 512);

        public Texture2D cloudButtomMap;
        public Texture2D cloudTopMap;
        public Texture2D cloudMixMap;

        public Vector4 ButtomMapTiling = new Vector4(3, 3, 0, 0);
        public Vector4 TopMapTiling = new Vector4(3, 3, 0, 0);
        public Vector4 MixMapTiling = new Vector4(10, 10, 0, 0);

        public Vector3 speed = Vector3.one;

        public Color edgeColor = Color.black;
        public Color color;
        public Color fogColor = Color.white;
        public float fogHeightOffset = 5;
        public float heightFogExp = 3.5f;
        public float heightFogIntensity = 1;
        public float distanceFogExp = 1.2f;
        public float distanceFogIntensity = 1;

        protected RenderTexture mCloudMaskTex;
        protected RenderTexture mSelectMaskTex;
        protected CloudMaskGenerator cloudMaskGenerator;
        public Color selectColor;

        /// <summary>
        /// Minimum corner and size of the selected sub mask, each as a fraction of the cloud box's
        /// x and z extent. SetSelectIndex writes them.
        /// </summary>
        public Vector2 boxPos = -Vector2.one;
        public Vector2 boxSize = Vector2.one;
        private Camera cam;

        void Awake()
        {
        }

        void Start()
        {
            // Unity calls OnRenderImage only for scripts on a camera, so without a camera the
            // whole setup is skipped.
            cam = GetComponent<Camera>();
            if (cam == null)
            {
                return;
            }

            // Without a manager instance the generator stays null and the mask textures are never
            // assigned.
            if (CloudMaskManager.hasInstance)
            {
                if (cloudMaskGenerator == null)
                {
                    cloudMaskGenerator = CloudMaskManager.Instance.CreateCloudMaskGenerator(worldID);
                    // worldPositionStays false keeps the prefab's local placement, now relative to
                    // this object's parent.
                    cloudMaskGenerator.transform.SetParent(transform.parent, false);
                    mCloudMaskTex = cloudMaskGenerator.Init();
                }
                // Copying the generator's box makes the shader's box match the area the mask
                // texture was rendered over.
                containerPos = cloudMaskGenerator.containerPos;
                containerScale = cloudMaskGenerator.containerScale;

                // -1 selects nothing unless some sub mask has that Index. CleanCloud then draws
                // every sub mask in its current state.
                SetSelectIndex(-1);
                CleanCloud();
            }
            // Makes the camera render a depth texture that the image effect's shader can sample.
            cam.depthTextureMode = DepthTextureMode.Depth;
        }

        /// <summary>
        /// state packs a sub mask Index in its low 16 bits and a CloudState in the bits above (see
        /// CloudMaskGenerator.SetSubState).
        /// </summary>
        public void SetWorldCloudState(int state, float time, Action<int> onFinish)
        {
            cloudMaskGenerator.ChangeSubState(state, time, onFinish);
        }

        public void SetSelectIndex(int index)
        {
            Vector3 selectBoxPos = Vector3.zero, selectBoxSize = Vector3.one;

            mSelectMaskTex = cloudMaskGenerator.GenSelectMask(index, out selectBoxPos, out selectBoxSize);

            // Example with the default box (centre 160,4,115, size 145,5,145) and a sub mask at
            // (142,10,165) with size 70 on x and z: boxSize is 70/145 ≈ 0.483 on both axes.
            boxSize.x = selectBoxSize.x / containerScale.x;
            boxSize.y = selectBoxSize.z / containerScale.z;

            // (scale - 2·pos)/2 equals minus the box's minimum corner, so this is (sub mask min -
            // box min)/scale. For the example, x gives (107 - 87.5)/145 ≈ 0.134 and z gives (130 -
            // 42.5)/145 ≈ 0.603.
            boxPos.x = (selectBoxPos.x - selectBoxSize.x * 0.5f + (containerScale.x - containerPos.x * 2) * 0.5f) / containerScale.x;
            boxPos.y = (selectBoxPos.z - selectBoxSize.z * 0.5f + (containerScale.z - containerPos.z * 2) * 0.5f) / containerScale.z;
        }

        /// <summary>
        /// Each lockList entry is packed like SetWorldCloudState's state and applied with zero
        /// duration. A null or empty list only redraws.
        /// </summary>
        public void RefreshWorldCloud(int[] lockList = null)
        {
            cloudMaskGenerator.GenMask(lockList);
        }

        private void CleanCloud()
        {
            cloudMaskGenerator.GenMask(null);
        }

        void OnRenderImage(RenderTexture source, RenderTexture destination)
        {
            // A null source is passed straight through without the material.
            if (null == source)
            {
                Graphics.Blit(source, destination);
                return;
            }
            // Rebuilds the material when it is missing or when renderingShader has been replaced,
            // for example in the editor.
            if (renderingMaterial == null || renderingMaterial.shader != renderingShader)
            {
                renderingMaterial = new Material(renderingShader);//这个new Material( shader )的用法相当于构造Material对象
            }

            // Axis-aligned bounds: centre (160,4,115) with size (145,5,145) gives min
            // (87.5,1.5,42.5) and max (232.5,6.5,187.5).
            renderingMaterial.SetVector("box_Min", containerPos - containerScale / 2);
            renderingMaterial.SetVector("box_Max", containerPos + containerScale / 2);

            renderingMaterial.SetVector("_cloudColor", color);
            renderingMaterial.SetVector("_speed", speed);

            renderingMaterial.SetTexture("CloudButtomMap", cloudButtomMap);
            renderingMaterial.SetVector("ButtomMapTilingOffset", ButtomMapTiling);

            renderingMaterial.SetTexture("CloudTopMap", cloudTopMap);
            renderingMaterial.SetVector("TopMapTilingOffset", TopMapTiling);

            renderingMaterial.SetTexture("CloudMixMap", cloudMixMap);
            renderingMaterial.SetVector("MixMapTilingOffset", MixMapTiling);

            // This is the texture the generator returned at Start. Its contents change whenever
            // the generator redraws the full mask.
            renderingMaterial.SetTexture("CloudMaskTex", mCloudMaskTex);
            renderingMaterial.SetVector("s_box_pos", boxPos);

            renderingMaterial.SetVector("_fogColor", fogColor);
            renderingMaterial.SetFloat("_fogHeightOffset", fogHeightOffset);
            renderingMaterial.SetFloat("_heightFogExp", heightFogExp);
            renderingMaterial.SetFloat("_heightFogIntensity", heightFogIntensity);
            renderingMaterial.SetFloat("_distanceFogExp", distanceFogExp);
            renderingMaterial.SetFloat("_distanceFogIntensity", distanceFogIntensity);

            renderingMaterial.SetVector("_EdgeColor", edgeColor);

            renderingMaterial.SetColor("_SelectColor", selectColor);

            renderingMaterial.SetTexture("CloudSelectMaskTex", mSelectMaskTex);
            renderingMaterial.SetVector("s_box_pos", boxPos);
            renderingMaterial.SetVector("s_box_size", boxSize);

            Graphics.Blit(source, destination, renderingMaterial);//使用这个shader将原始图像（source）输出到目标图像中（destination）。
        }
    }
}
