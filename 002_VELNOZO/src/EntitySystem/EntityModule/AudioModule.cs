/*
 * Equips an entity with a SoundAudioSource, reusing the one already on its GameObject or adding a
 * new one, and plays sounds through the AudioMixerManager singleton. Recycling or destroying the
 * module stops the source.
 */
using Common;
using GameCore;
using ConfigData;

namespace EntitySystem.EntityModule
{
    public class AudioModule : IEntityModule, IUpdateEvent, IOnDestroyEvent
    {
        private SoundAudioSource audio;
        protected IEntity m_IEntity;
        public SoundAudioSource MainAudioSource => audio;
        public AudioModule(IEntity owner)
        {
            m_IEntity = owner;
            audio = m_IEntity.GetGameObject().GetComponent<SoundAudioSource>();
            if (audio == null) {
                audio = m_IEntity.GetGameObject().AddComponent<SoundAudioSource>();
            }
            audio.Init(true);
        }
        #region PlainOldCSharpObject
        public int executionOrder => 600;
        public void OnUpdate()
        {

        }
        public EntityModuleType typeID => EntityModuleType.AudioModule;
        private void OnRecycle_Impl()
        {
            // Uses Unity's null check, so a destroyed source is skipped too.
            if (audio == null)
                return;
            audio.Stop();
        }
        public void OnRecycle()
        {
            OnRecycle_Impl();
        }
        public void OnDestroy()
        {
            OnRecycle_Impl();
        }
        public void OnReset()
        {

        }
        #endregion

        public void PlaySound(int id, float vol, float minDistance, float maxDistance) {
            if (audio != null)
            {
                // Only the id, volume and distance range come from the caller; the remaining
                // arguments are the same on every call.
                SharedSingletonBehaviour<AudioMixerManager>.Instance.PlaySource(audio, id, vol, false, 0, 0, minDistance, maxDistance, 1);
            }
        }
    }
}
