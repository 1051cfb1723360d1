/*
 * Casts a ray along a target's forward direction at a fixed interval. It tells each newly hit
 * VisionBlocker to Block and each one no longer hit to UnBlock. It counts existing blockers in
 * Start and keeps the count current through VisionBlocker's static events, and it skips all work
 * while the count is zero. m_hitted holds the blockers blocked between scans, and m_update_hitted
 * collects the ones hit in the current scan.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Common
{
    public class VisionBlockerDetector:MonoBehaviour
    {
        public float m_interval = 0.5f;
        [System.NonSerialized]
        public float m_Timepassed;

        public Transform m_target;
        
        public string[] m_raycastLayerName = new string[]{
            "VISION_BLOCK"
        };

        [System.NonSerialized]
        protected int m_raycastLayer;
        [System.NonSerialized]
        protected Ray m_ray;

        [System.NonSerialized]
        protected Transform m_thisTransform;

        [System.NonSerialized]
        protected List<IVisionBlocker> m_hitted = new List<IVisionBlocker> ();
        [System.NonSerialized]
        protected List<IVisionBlocker> m_update_hitted = new List<IVisionBlocker> ();

        protected int m_ActiveVisionBlocker=0;

        void Awake()
        {
            m_thisTransform          = transform;

            m_raycastLayer = 0;
            for (int i = 0; i < m_raycastLayerName.Length; i++)
            {
                // Each named layer adds its own bit, so the default single name yields a mask with
                // one layer set.
                m_raycastLayer |= 1 << LayerMask.NameToLayer(m_raycastLayerName[i]);
            }
            
            VisionBlocker.sOnAwakeVisionBlocker += OnAwakeVisionBlocker;
            VisionBlocker.sOnDestroyVisionBlocker += OnDestoryVisionBlocker;
        }

        void Start()
        {
            // Counts blockers that awakened before this detector subscribed.
            m_ActiveVisionBlocker = FindObjectsOfType<VisionBlocker>().Length;
        }

        private RaycastHit[] m_RaycastHitArray = new RaycastHit[8];
        void Update()
        {
            if (m_ActiveVisionBlocker==0)
                return;
            m_Timepassed += Time.deltaTime;
            if (m_Timepassed > m_interval)
            {
                m_update_hitted.Clear();
                m_Timepassed = 0;

                // m_target must be assigned before the first scan, because its position and
                // forward direction build the ray.
                m_ray.origin    = m_target.position;
                m_ray.direction = m_target.forward;

                // Returns at most 8 hits, the array's length, within 200 units; any further hits
                // are not seen in this scan.
                int hitnum = Physics.RaycastNonAlloc(m_ray, m_RaycastHitArray, 200, m_raycastLayer);
                int hitLayers = 0;
                for (int i = 0; i < hitnum; i++)
                {
                    RaycastHit hit = m_RaycastHitArray[i];

                    GameObject hittedObj = hit.collider.gameObject;

                    // The blocker is looked up on the hit object or its parents, so several
                    // colliders under one blocker lead to a single Block call.
                    IVisionBlocker visionBlocker = hittedObj.GetComponentInParent<IVisionBlocker>();
                    if (visionBlocker != null)
                    {
                        m_update_hitted.Add(visionBlocker);
                        // Only blockers not already in m_hitted get Block, so a blocker that stays
                        // hit does not restart its fade on every scan.
                        if (!m_hitted.Contains(visionBlocker))
                        {
                            hitLayers |= hittedObj.layer;
                            m_hitted.Add(visionBlocker);
                            visionBlocker.Block(hitLayers);
                        }
                    }
                }

                // Reverse order keeps RemoveAt from skipping entries; any blocker missing from
                // this scan is unblocked and forgotten.
                for (int i = m_hitted.Count -1; i >= 0; i--)
                {
                    if (!m_update_hitted.Contains(m_hitted[i]))
                    {
                        m_hitted[i].UnBlock();
                        m_hitted.RemoveAt(i);
                    }
                }
            }
        }



        /// <summary>
        /// Counts blockers awakened after this detector subscribed; Start counts those already present.
        /// </summary>
        void OnAwakeVisionBlocker(IVisionBlocker what)
        {
            m_ActiveVisionBlocker++;
        }

        void OnDestoryVisionBlocker(IVisionBlocker what)
        {
            m_ActiveVisionBlocker--;
            // The destroyed blocker is dropped from m_hitted, so a later scan does not call
            // UnBlock on it.
            for (int i = m_hitted.Count -1; i >= 0; i--)
            {
                if (m_hitted[i] == what)
                {
                    m_hitted.RemoveAt(i);
                }
            }
        }

        void OnDestroy()
        {
            // The events are static, so without this they would keep calling into the destroyed
            // detector.
            VisionBlocker.sOnDestroyVisionBlocker -= OnDestoryVisionBlocker;
            VisionBlocker.sOnAwakeVisionBlocker -= OnAwakeVisionBlocker;
        }
    }
}
