/*
 * Switches every Renderer and ParticleSystem object under this GameObject to one layer and back
 * again. Init runs from Awake, or earlier if a caller invokes it, and caches those components,
 * inactive ones included. It also records each component's layer at that moment. Apply then
 * overwrites all of their layers, and Revert writes back the recorded ones.
 */
using UnityEngine;

namespace Common
{
    public class GameObjectLayerSetting : MonoBehaviour
    {
        protected Renderer[] m_renderers;
        protected int[] m_rendererLayer;
            
        protected ParticleSystem[] m_particleSystems;
        protected int[] m_particleSystemsLayer;

        protected bool m_hasInit = false;

        protected void Awake()
        {
            Init();
        }

        public void Init()
        {
            // The guard builds the cache and the recorded layers only once; a second recording
            // after Apply would store the applied layer as the original.
            if (m_hasInit)
                return;
            m_hasInit = true;
            m_renderers      = GetComponentsInChildren<Renderer>(true);
            // With no renderers the layer array stays null, which causes no problem because Apply
            // and Revert loop over m_renderers.Length, which is then zero.
            if (m_renderers.Length != 0)
            {
                m_rendererLayer = new int[m_renderers.Length];
                for (int i = 0; i < m_renderers.Length; ++i)
                {
                    Renderer renderer = m_renderers[i];
                    m_rendererLayer[i]    = renderer.gameObject.layer;
                }
            }


            m_particleSystems = GetComponentsInChildren<ParticleSystem>(true);
            if (m_particleSystems.Length != 0)
            {
                m_particleSystemsLayer = new int[m_particleSystems.Length];
                for (int i = 0; i < m_particleSystems.Length; ++i)
                {
                    ParticleSystem particleSystem = m_particleSystems[i];
                    m_particleSystemsLayer[i]     = particleSystem.gameObject.layer;
                }
            }


        }

        /// <summary>
        /// Needs Init to have run, because m_renderers and m_particleSystems are null before it;
        /// components added to the hierarchy after Init are not touched.
        /// </summary>
        public void Apply(int layer)
        {
            // Renderer
            int rendererCount = m_renderers.Length;
            for (int i = 0; i < rendererCount; ++i)
            {
                m_renderers[i].gameObject.layer = layer;
            }

            // Particle
            int particleSystemCount = m_particleSystems.Length;
            for (int i = 0; i < particleSystemCount; ++i)
            {
                m_particleSystems[i].gameObject.layer = layer;
            }
        }

        /// <summary>
        /// Restores the layers recorded in Init rather than those in place before the last Apply,
        /// so a layer that other code set after Init is overwritten.
        /// </summary>
        public void Revert()
        {
            // Renderer
            int rendererCount = m_renderers.Length;
            for (int i = 0; i < rendererCount; ++i)
            {
                m_renderers[i].gameObject.layer = m_rendererLayer[i];
            }

            // Particle
            int particleSystemCount = m_particleSystems.Length;
            for (int i = 0; i < particleSystemCount; ++i)
            {
                m_particleSystems[i].gameObject.layer = m_particleSystemsLayer[i];
            }
        }

    }
}
