/*
 * Thin wrapper over a LineRenderer on the same GameObject for setting, appending and removing
 * points given as Vector2. Each Vector2 becomes a point with z equal to 0.
 */
using UnityEngine;

namespace VELNOZO
{
    [RequireComponent(typeof(LineRenderer))]
    public class VELNOZOLineRenderer : MonoBehaviour
    {
        public LineRenderer m_LineRenderer;

        private void Awake()
        {
            // Overrides whatever the field held with the sibling component; RequireComponent
            // ensures one is present.
            m_LineRenderer = GetComponent<LineRenderer>();
        }

        private void Start()
        {
        }

        public void SetLinePos(int index, Vector2 uiPos)
        {
            // Writes past the last point are ignored rather than growing the line; use AddLinePos
            // to grow it.
            if (index >= m_LineRenderer.positionCount)
                return;

            m_LineRenderer.SetPosition(index, uiPos);
        }

        public void AddLinePos(Vector2 uiPos)
        {
            // The count is raised first so that the new last index is valid for SetPosition.
            m_LineRenderer.positionCount++;
            m_LineRenderer.SetPosition(m_LineRenderer.positionCount - 1, uiPos);
        }

        public void RemoveLinePos() { m_LineRenderer.positionCount--; }

        public int GetLineRendererPositionCount(){
            return m_LineRenderer.positionCount;
        }

        public void SetLineRendererPositionCount(int num){
            m_LineRenderer.positionCount = num;
        }
    }

}
