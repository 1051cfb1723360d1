/*
 * Attaches a trigger BoxCollider to this object, with size and centre computed as unscaled values
 * times a scale, and moves the object to a given layer. The unscaled size and offset are kept so
 * ResetScale can resize the collider later. Dispose, also reached through RemoveBoxCollider,
 * removes the collider and sets the layer back to 0.
 */
using UnityEngine;

namespace VELNOZO
{
    public class VELNOZOBoxCollider : MonoBehaviour
    {
        protected BoxCollider m_boxCollider;

        private Vector2 boxSize;
        private Vector2 boxOffset;
        private float boxScale;

        private int m_layer = 0;

        private int[] boxParams;

        public int[] BoxParams
        {
            get { return boxParams; }
            set { boxParams = value; }
        }

        public void AddBoxCollider(Vector2 size, Vector2 offset, float scale, int[] boxParams_, int layer = 0)
        {
            boxSize = size;
            boxOffset = offset;
            boxScale = scale;


            // Repeated calls reuse the same collider and only update its shape.
            if (m_boxCollider == null)
            {
                m_boxCollider = gameObject.AddComponent<BoxCollider>();
            }

            // Example: size (2, 1) at scale 1.5 gives a collider of (3, 1.5).
            m_boxCollider.size = size * boxScale;
            m_boxCollider.center = offset * boxScale;
            m_boxCollider.isTrigger = true;

            boxParams = boxParams_;

            m_layer = layer;

            gameObject.layer = layer;
        }


        public void RemoveBoxCollider()
        {
            Dispose();
        }

        /// <summary>
        /// Does nothing until AddBoxCollider has created the collider, and in that case the scale
        /// is not stored.
        /// </summary>
        public void ResetScale(float scale)
        {
            if (m_boxCollider != null)
            {
                boxScale = scale;
                m_boxCollider.size = boxSize * boxScale;
                m_boxCollider.center = boxOffset * boxScale;

            }
        }

        public void Dispose()
        {
            // The layer is set to 0 only when AddBoxCollider set a positive layer.
            if (m_layer > 0)
            {
                m_layer = 0;
                gameObject.layer = m_layer;
            }
            if (m_boxCollider != null)
            {
                // Unity removes the component at the end of the frame; the field is cleared now so
                // the next AddBoxCollider adds a new one.
                Destroy(m_boxCollider);
                m_boxCollider = null;
            }
        }

    }
}
