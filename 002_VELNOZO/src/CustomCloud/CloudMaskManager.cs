/*
 * Holds the mask generator prefabs and creates CloudMaskGenerator instances from them by list
 * index. CreateCloudMaskGenerator returns a new, unparented and uninitialised instance on every
 * call. GetMaskRenderTexture instead keeps one initialised instance per index under this object
 * and redraws its mask on each request. ReleaseRenderTexture reaches only those cached instances.
 */
using Common;
using System.Collections.Generic;
using UnityEngine;

namespace CustomCloud
{
    public class CloudMaskManager : SharedSingletonBehaviour<CloudMaskManager>, IGameStateListener
    {
        public List<GameObject> maskPrefaby = new List<GameObject>();

        protected Dictionary<int, CloudMaskGenerator> m_CloudMaskGenerators = new Dictionary<int, CloudMaskGenerator>();

        public CloudMaskGenerator CreateCloudMaskGenerator(int index)
        {
            // Out-of-range indices, negatives included, return null. The caller must call Init on
            // the result.
            if (index >= 0 && index < maskPrefaby.Count)
            {
                return Instantiate(maskPrefaby[index]).GetComponent<CloudMaskGenerator>();
            }
            return null;
        }

        public RenderTexture GetMaskRenderTexture(int index, int[] lockID)
        {
            CloudMaskGenerator cmg = null;
            // The first request for an index creates, parents and initialises the generator; later
            // requests reuse it.
            if (!m_CloudMaskGenerators.TryGetValue(index, out cmg))
            {
                if (index >= 0 && index < maskPrefaby.Count)
                {
                    GameObject go = Instantiate(maskPrefaby[index]);
                    go.transform.SetParent(transform);

                    cmg = go.GetComponent<CloudMaskGenerator>();
                    cmg.Init();
                    m_CloudMaskGenerators[index] = cmg;
                }
                else
                {
                    return null;
                }
            }
            cmg.GenMask(lockID);
            return cmg.cloudmaskRT;
        }

        public void ReleaseRenderTexture()
        {
            foreach (var item in m_CloudMaskGenerators.Values)
            {
                item.ReleaseRenderTexture();
            }
        }

        public void StartupApplication()
        {
        }

        public void EnterGameState()
        {

        }

        public void LeaveGameState()
        {
        }

        public void QuitApplication()
        {
        }
    }
}
