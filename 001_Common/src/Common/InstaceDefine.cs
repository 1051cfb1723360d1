using PoolSystem;

namespace Common
{
    /// <summary>
    /// Holds one shared sound interface for global access.
    /// </summary>
    public class InstaceDefine : Singleton<InstaceDefine>
    {
        public SoundInterface SoundInstance;

        public void SetSoundInstance(SoundInterface sound)
        {
            SoundInstance = sound;
        }
    }
}
