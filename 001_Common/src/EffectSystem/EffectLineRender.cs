/*
 * Draws a LineRenderer between two transforms and redraws it every LateUpdate. The first point
 * goes at the source, the last at the destination, and the points in between are either left
 * alone, jittered randomly, or pushed off a straight line by a moving sine wave. When the two ends
 * are closer than m_minDistance, the renderer is disabled and its points are not updated. It is
 * enabled again once the ends move apart. Run does nothing, so drawing depends only on LateUpdate
 * and on both transforms being assigned.
 */
using UnityEngine;
using EM_Motion;

namespace EffectSystem
{
    public class EffectLineRender : EffectMoveBase
    {
        /// <summary>
        /// None leaves the interior points at whatever positions the renderer already holds.
        /// </summary>
        public enum WaveType
        {
            None,
            Random,
            Sin
        }

        /// <summary>
        /// Scales how fast the sine phase advances in Sin mode.
        /// </summary>
        public float m_TimeSpeed = 1;
        [SerializeField]
        public LineRenderer m_LineRenderer;
        public Transform m_srcTransform;
        public Transform m_dstTransform;
        public WaveType m_WaveType;
        /// <summary>
        /// Per axis: x pushes along the line's right, y along its up, and z (Random mode only)
        /// along its forward. The scale sets how many half-periods fit along the line.
        /// </summary>
        public Vector3 m_WaveScale = Vector3.one;
        public Vector3 m_WaveAmplitude = Vector3.one;

        public float m_minDistance = 1.0f;
        private float m_timePassed = 0.0f;
        private Vector3[] m_positionList = new Vector3[64];
        private Vector3 m_srcPosition;

        private Vector3 m_dstPosition;


        private Vector3 m_dir;

        /// <summary>
        /// Remembers the renderer's enabled state, so enabled is written only when visibility
        /// actually changes.
        /// </summary>
        private bool m_isVisible = true;

        protected override void Awake()
        {
            base.Awake();
            Run();
        }

        /// <summary>
        /// Runs in LateUpdate so it uses transform positions after this frame's Update movement.
        /// </summary>
        void LateUpdate()
        {
            SetupPositions();
        }



        public override void Run()
        {

        }

        public void OnAssetLoadFinishAction(GameObject go)
        {
            enabled = true;
        }

        public override void DisableGameComponent()
        {
            base.DisableGameComponent();
        }

        /// <summary>
        /// Writes indices 1 to positionCount-1, where positionCount is the index of the last point.
        /// With 5 points the argument is 4, so i runs 1..3 and j is 0.25, 0.5 and 0.75. The phase
        /// is m_timePassed + j·π·scale, so a scale of 2 puts one full wave along the line, and that
        /// wave drifts as time passes.
        /// </summary>
        private void WaveSin(LineRenderer lineRenderer, int positionCount)
        {
            m_timePassed += Time.deltaTime * m_TimeSpeed;

            // The wave axes lie across the line; the caller only reaches here when m_dir is at
            // least m_minDistance long.
            Quaternion dirQuaternion = Quaternion.LookRotation(m_dir.normalized);
            Vector3 dirQuaternion_Up = dirQuaternion * Vector3.up;
            Vector3 dirQuaternion_Right = dirQuaternion * Vector3.right;

            for (int i = 1; i < positionCount; ++i)
            {
                float j = (float)i / (float)(positionCount);
                Vector3 position = Vector3.Lerp(m_srcPosition, m_dstPosition, j);

                // An amplitude of zero or less skips that axis completely.
                if (m_WaveAmplitude.x > 0.0f)
                {
                    position += dirQuaternion_Right
                                * Mathf.Sin(m_timePassed + j * Mathf.PI * m_WaveScale.x)
                                * m_WaveAmplitude.x;
                }
                if (m_WaveAmplitude.y > 0.0f)
                {
                    position += dirQuaternion_Up
                                * (Mathf.Sin(m_timePassed + j * Mathf.PI * m_WaveScale.y) * m_WaveAmplitude.y);
                }

                lineRenderer.SetPosition(i, position);
            }
        }
        /// <summary>
        /// Draws fresh random offsets within ±amplitude on every frame, with no time state, so the
        /// line flickers rather than flowing.
        /// </summary>
        private void WaveRandom(LineRenderer lineRenderer, int positionCount)
        {
            Quaternion dirQuaternion = Quaternion.LookRotation(m_dir.normalized);
            Vector3 dirQuaternion_Up = dirQuaternion * Vector3.up;
            Vector3 dirQuaternion_Right = dirQuaternion * Vector3.right;
            Vector3 dirQuaternion_Forward = dirQuaternion * Vector3.forward;
            for (int i = 1; i < positionCount; ++i)
            {
                float j = (float)i / (float)(positionCount);
                Vector3 position = Vector3.Lerp(m_srcPosition, m_dstPosition, j);

                position += dirQuaternion_Right * Random.Range(-m_WaveAmplitude.x, m_WaveAmplitude.x);
                position += dirQuaternion_Up * Random.Range(-m_WaveAmplitude.y, m_WaveAmplitude.y);
                position += dirQuaternion_Forward * Random.Range(-m_WaveAmplitude.z, m_WaveAmplitude.z);

                lineRenderer.SetPosition(i, position);
            }
        }

        /// <summary>
        /// Example: 10 points give positionCount 9. Point 0 gets the source, point 9 gets the
        /// destination, and the wave functions fill points 1..8.
        /// </summary>
        private void SetupPositions(LineRenderer lineRenderer)
        {
            int positionCount = lineRenderer.positionCount - 1;
            lineRenderer.SetPosition(0, m_srcPosition);
            switch (m_WaveType)
            {
                case WaveType.Random:
                    WaveRandom(lineRenderer, positionCount);
                    break;
                case WaveType.Sin:
                    WaveSin(lineRenderer, positionCount);
                    break;
                default:
                    break;
            }
            lineRenderer.SetPosition(positionCount, m_dstPosition);
        }

        /// <summary>
        /// Both m_srcTransform and m_dstTransform must be assigned before this runs.
        /// </summary>
        public void SetupPositions()
        {
            m_srcPosition = m_srcTransform.position;
            m_dstPosition = m_dstTransform.position;

            m_dir = m_dstPosition - m_srcPosition;

            // Returning early leaves the renderer's points stale, but the renderer is hidden at
            // that point.
            if (m_dir.magnitude < m_minDistance)
            {
                if (m_isVisible)
                {
                    m_isVisible = false;
                    m_LineRenderer.enabled = false;
                }

                return;
            }
            else
            {
                if (!m_isVisible)
                {
                    m_isVisible = true;
                    m_LineRenderer.enabled = true;
                }
            }
            SetupPositions(m_LineRenderer);
        }
    }
}
