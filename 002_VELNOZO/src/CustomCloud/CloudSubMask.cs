/*
 * One area of a cloud mask. It holds a mesh, a current colour and a state, and draws the mesh into
 * a CloudMaskGenerator's command buffer using that colour. Init must be called before DrawMesh,
 * because Init creates the property block. SetState starts a blend from the current colour to the
 * new state's colour over a given time. Update advances the blend each frame, asks the generator
 * for a redraw, and when the blend ends calls the finish callback once with Index.
 */
using System;
using UnityEngine;
using UnityEngine.Rendering;
using CustomShaders;

namespace CustomCloud
{
    public class CloudSubMask : MonoBehaviour
    {
        [HideInInspector]
        public int m_index;

        public int Index { get { return m_index; } set { m_index = value; } }

        public MeshFilter meshFilter;

        protected MaterialPropertyBlock matPropertyBlock;

        /// <summary>
        /// Indexed by CloudState value; a state at or past the end of the array maps to black.
        /// </summary>
        public Color[] StateColor = new Color[] { new Color(1, 0, 1, 1), new Color(0, 0.3f, 0, 1), Color.black, new Color(0, 0.1f, 0, 1) };

        public CloudState curState;

        public Vector3 BoxSize = new Vector3(70, 10, 70);

        public Vector3 BoxPos = new Vector3(142, 10, 165);

        private Color m_MaskCtrColor;
        private Color m_DstMaskColor;
        private Color m_SrcMaskColor;
        private float m_duration = 1;

        private float m_Time;

        private bool m_StateChange;
        private Action<int> m_onFinish;
        private bool m_select;

        private CloudMaskGenerator m_cloudMaskGenerator;

        void Awake()
        {
            if (meshFilter == null)
            {
                meshFilter = GetComponent<MeshFilter>();
            }
        }

        private Color GetCtrColor(int state)
        {
			if (state >= this.StateColor.Length)
            {
                return Color.black;
            }

            Color color = StateColor[state];

            return color;
        }

        public void Init(CloudMaskGenerator cmg)
        {
            matPropertyBlock = new MaterialPropertyBlock();

            m_MaskCtrColor = GetCtrColor((int)curState);

            m_cloudMaskGenerator = cmg;

            flushMat();
        }

        public void SetState(CloudState state,float time, Action<int> onFinish)
        {
            m_SrcMaskColor = this.m_MaskCtrColor;
            m_StateChange = true;
            // With duration 0 the blend still takes one Update: the first deltaTime already
            // exceeds it, so the target colour is applied.
            m_duration = time;
            m_Time = 0;
            curState = state;
            m_onFinish = onFinish;
            m_DstMaskColor = GetCtrColor((int)curState);
        }

        public void DrawMesh(CommandBuffer cb, Material mat)
        {
            matPropertyBlock.SetColor(ShaderHelper.propID_Color, m_MaskCtrColor);

            cb.DrawMesh(meshFilter.sharedMesh, transform.localToWorldMatrix, mat, 0, 0, matPropertyBlock);
        }

        private void flushMat()
        {
            m_cloudMaskGenerator?.TogleGenMask();
        }

        void Update()
        {
            if (m_StateChange)
            {
                m_Time += Time.deltaTime;
                // Example: with duration 2, after 0.5 s the colour is a quarter of the way to the
                // target. The exact target is set only once the time passes the duration.
                if (m_Time > m_duration)
                {
                    m_MaskCtrColor = m_DstMaskColor;
                    m_Time = m_duration;
                    m_StateChange = false;
                    // The callback is cleared after use, so it fires once per SetState.
                    m_onFinish?.Invoke(this.Index);
                    m_onFinish = null; 
                }
                else
                {
                    m_MaskCtrColor = Color.Lerp(m_SrcMaskColor, m_DstMaskColor, m_Time / m_duration);
                }
                flushMat();
            }
        }
    }
}
