/*
 * Renders top-down mask textures for a cloud box by drawing the meshes of its CloudSubMasks, each
 * tinted with its state colour, through a reused command buffer. Init must run first, because it
 * initialises every sub mask and creates the command buffer that DoGen uses. The full mask goes
 * into cloudmaskRT using stateMaterials[0], while GenSelectMask draws a single sub mask into
 * selectAreaRT using stateMaterials[1]. State changes arrive as packed integers and are forwarded
 * to the matching sub masks. The mask is then redrawn at once, every frame while continueGen is
 * set, or on the next Update after a sub mask calls TogleGenMask.
 */
using System;
using UnityEngine;
using UnityEngine.Rendering;

namespace CustomCloud
{

    public class CloudMaskGenerator : MonoBehaviour
    {
        public int webGLLightMapSizeScaleRadio = 2;
        public Vector3 containerPos = new Vector3(160, 4, 115);
        public Vector3 containerScale = new Vector3(145, 5, 145);
        public Vector2Int maskSize = new Vector2Int(512, 512);
        public Vector2Int selectMaskSize = new Vector2Int(512, 512);

        /// <summary>
        /// Used for its transform and projection only. DoGen moves and resizes it, and the drawing
        /// itself goes through the command buffer.
        /// </summary>
        public Camera camera;

        public RenderTexture cloudmaskRT;
        public RenderTexture selectAreaRT;

        public CloudSubMask[] subMask;

        /// <summary>
        /// When true, Update redraws the full mask every frame, and GenMask and ChangeSubState skip
        /// their immediate draw.
        /// </summary>
        public bool continueGen = false;

        public int antiAliasing;
        public Material[] stateMaterials;

        private int[] lockInts;
        /// <summary>
        /// Set by TogleGenMask and cleared by the next Update, so any number of requests in one
        /// frame produce a single redraw.
        /// </summary>
        private bool m_ToggleGen;
        protected CommandBuffer m_CommandBuffer;
        /// <summary>
        /// Returns cloudmaskRT so callers can bind it before any draw. subMask must be assigned,
        /// since each element is initialised here.
        /// </summary>
        public RenderTexture Init()
        {
            foreach (var s in subMask)
            {
                s.Init(this);
            }

            if (m_CommandBuffer == null)
            {
                m_CommandBuffer = new CommandBuffer();
                m_CommandBuffer.name = "CloudMask";
            }
            CheckCloudmaskRT(maskSize.x, maskSize.y);
            return cloudmaskRT;
        }

        public void TogleGenMask()
        {
            m_ToggleGen = true;
        }

        /// <summary>
        /// lockID entries are packed sub mask states. The immediate draw uses the colours current
        /// at this moment, so transitions started here reach the texture through the sub masks'
        /// later redraw requests.
        /// </summary>
        public void GenMask(int[] lockID)
        {
            lockInts = lockID;
            CheckCloudmaskRT(maskSize.x, maskSize.y);
            SetSubMask(lockInts);

            if (!continueGen)
            {
                DoGen(cloudmaskRT, subMask, containerPos, containerScale, stateMaterials[0]);
            }
        }

        public void ChangeSubState(int subState, float duration, Action<int> onFinish)
        {
            SetSubState(subState, duration, onFinish);

            if (!continueGen)
            {
                DoGen(cloudmaskRT, subMask, containerPos, containerScale, stateMaterials[0]);
            }
        }

        #region render texture 

        private void CheckCloudmaskRT(int width, int height)
        {
            if (cloudmaskRT == null)
            {
                // Depth buffer size 0, because the mask needs colour only.
                cloudmaskRT = RenderTexture.GetTemporary(width, height, 0);
                cloudmaskRT.name = "CloudmaskRT";
                cloudmaskRT.antiAliasing = antiAliasing;
            }
            else
            {
                // A size change swaps in a new temporary texture; if the size is unchanged, the
                // existing texture is kept.
                if (cloudmaskRT.height != height || cloudmaskRT.width != width)
                {
                    RenderTexture.ReleaseTemporary(cloudmaskRT);
                    cloudmaskRT = null;

                    cloudmaskRT = RenderTexture.GetTemporary(width, height, 0);
                    cloudmaskRT.name = "CloudmaskRT";
                    cloudmaskRT.antiAliasing = antiAliasing;
                }
            }
        }

        private void CheckSelectRT(int width, int height)
        {
            if (selectAreaRT == null)
            {
                selectAreaRT = RenderTexture.GetTemporary(width, height, 0);
                selectAreaRT.name = "SelectRT";
                selectAreaRT.antiAliasing = antiAliasing;
            }
            else
            {
                if (selectAreaRT.height != height || selectAreaRT.width != width)
                {
                    RenderTexture.ReleaseTemporary(selectAreaRT);
                    selectAreaRT = null;

                    selectAreaRT = RenderTexture.GetTemporary(width, height, 0);
                    selectAreaRT.name = "SelectRT";
                    selectAreaRT.antiAliasing = antiAliasing;
                }
            }
        }

        /// <summary>
        /// Nulling the fields lets CheckCloudmaskRT and CheckSelectRT allocate new textures on
        /// their next use.
        /// </summary>
        public void ReleaseRenderTexture()
        {
            if (selectAreaRT != null)
            {
                RenderTexture.ReleaseTemporary(selectAreaRT);
                selectAreaRT = null;
            }
            if (cloudmaskRT != null)
            {
                RenderTexture.ReleaseTemporary(cloudmaskRT);
                cloudmaskRT = null;
            }
        }
        #endregion

        /// <summary>
        /// Centres the camera over the box in x and z and keeps its height. With aspect =
        /// width/depth and orthographicSize = depth/2, an orthographic view spans the box
        /// footprint; a 145 by 145 box gives aspect 1 and size 72.5.
        /// </summary>
        private void DoGen(RenderTexture rt, CloudSubMask[] subMasks, Vector3 BoxPos, Vector3 BoxSize, Material mat)
        {
            Transform camTransform = camera.transform;
            Vector3 pos = camTransform.position;
            pos.x = BoxPos.x;
            pos.z = BoxPos.z;
            camTransform.position = pos;

            camera.aspect = BoxSize.x / BoxSize.z;
            camera.orthographicSize = BoxSize.z / 2;

            // The buffer is reused, so clearing it first stops earlier commands from being
            // replayed.
            m_CommandBuffer.Clear();
            m_CommandBuffer.SetRenderTarget(rt);
            // Clears to transparent so areas not covered by any mesh are zero in every channel.
            m_CommandBuffer.ClearRenderTarget(true, true, Color.clear, 1);
            // GetGPUProjectionMatrix adapts the camera projection to the current graphics API;
            // false leaves out the render-texture flip.
            m_CommandBuffer.SetViewProjectionMatrices(camera.worldToCameraMatrix, GL.GetGPUProjectionMatrix(camera.projectionMatrix, false));
            for (int i = 0; i < subMasks.Length; i++)
            {
                subMasks[i].DrawMesh(m_CommandBuffer, mat);
            }
            // Runs the buffer immediately instead of at a camera event, so the texture is filled
            // when this method returns.
            Graphics.ExecuteCommandBuffer(m_CommandBuffer);
        }

        private void SetSubMask(int[] lockList)
        {
            if (lockList != null && lockList.Length > 0)
            {
                foreach (var id in lockList)
                {
                    SetSubState(id);
                }
            }
        }

        /// <summary>
        /// The low 16 bits select the sub mask Index and the remaining bits the CloudState. For
        /// example, (2 &lt;&lt; 16) | 5 = 131077 gives Index 5 and state 2. Every sub mask with
        /// that Index is changed; if none matches, nothing happens.
        /// </summary>
        private void SetSubState(int subState, float duration = 0, Action<int> onFinish = null)
        {
            int id = subState & 0xFFFF;
            int state = subState >> 16;
            foreach (var m in subMask)
            {
                if (m.Index == id)
                {
                    m.SetState((CloudState)state, duration, onFinish);
                }
            }
        }

        /// <summary>
        /// If no sub mask has that Index, the out values stay zero and one and selectAreaRT is
        /// returned without being drawn into.
        /// </summary>
        public RenderTexture GenSelectMask(int index, out Vector3 boxPos, out Vector3 boxSize)
        {
            boxPos = Vector3.zero;
            boxSize = Vector3.one;
            CheckSelectRT(selectMaskSize.x, selectMaskSize.y);
            foreach (var m in subMask)
            {
                if (m.Index == index)
                {
                    boxPos = m.BoxPos;
                    boxSize = m.BoxSize;
                    DoGen(selectAreaRT, new CloudSubMask[] { m }, boxPos, boxSize, stateMaterials[1]);
                    return selectAreaRT;
                }
            }

            return selectAreaRT;
        }

        /// <summary>
        /// The flag is consumed before drawing. Sub masks request a redraw from their own Update on
        /// each frame that a transition runs.
        /// </summary>
        void Update()
        {
            if (continueGen || m_ToggleGen)
            {
                m_ToggleGen = false;
                DoGen(cloudmaskRT, subMask, containerPos, containerScale, stateMaterials[0]);
            }
        }

        void OnDestroy()
        {
            if (selectAreaRT != null)
            {
                RenderTexture.ReleaseTemporary(selectAreaRT);
                selectAreaRT = null;
            }
            if (cloudmaskRT != null)
            {
                RenderTexture.ReleaseTemporary(cloudmaskRT);
                cloudmaskRT = null;
            }
        }
    }
}
