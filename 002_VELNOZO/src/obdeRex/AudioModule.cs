/*
 * Attaches a SoundAudioSource to an owner GameObject and plays or stops sounds through the
 * AudioMixerManager singleton. The constructor reuses an existing source or adds one, then
 * initialises it. OnRecycle stops playback, and the play and stop calls do nothing when there is
 * no source.
 */
using UnityEngine;
using Common;
using GameCore;
namespace obdeRex
{
    public class AudioModule : IModule
    {
        public GameObject m_Entity
        {
            get;
            private set;
        }
        public SoundAudioSource m_AudioSource {
            get;
            private set;
        }
        public AudioModule(GameObject owner)
        {
            m_Entity = owner;
            // Reuses a SoundAudioSource already on the owner and adds one only when none is
            // present.
            m_AudioSource = m_Entity.GetComponent<SoundAudioSource>();
            if(m_AudioSource == null)
            {
                m_AudioSource = m_Entity.AddComponent<SoundAudioSource>();
            }
            m_AudioSource.Init(true);
        }

        public void OnRecycle()
        {
            if(m_AudioSource == null)
            {
                return;
            }
            m_AudioSource.Stop();
        }

        public void PlaySound(int id, float vol, float minDistance, float maxDistance)
        {
            if(m_AudioSource != null)
            {
                SharedSingletonBehaviour<AudioMixerManager>.Instance.PlaySource(m_AudioSource, id, vol, false, 0, 0, minDistance, maxDistance, 1);
            }
        }
        /// <summary>
        /// The id goes to the mixer's StopByUGUID rather than to this module's source.
        /// </summary>
        public void StopSound(int id)
        {
            if(m_AudioSource != null)
            {
                SharedSingletonBehaviour<AudioMixerManager>.Instance.StopByUGUID(id);
            }
        }
    }
}
