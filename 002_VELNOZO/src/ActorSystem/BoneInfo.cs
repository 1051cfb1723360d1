using System;

namespace ActorSystem
{
    /// <summary>
    /// The bone names a skinned attachment binds to on its owner's skeleton.
    /// </summary>
    [Serializable]
    public class BoneInfo
    {
        public string rootBone;
        public string[] bones;
    }
}
