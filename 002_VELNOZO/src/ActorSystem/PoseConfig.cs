using System;

namespace ActorSystem
{
    /// <summary>
    /// One model pose: its ID, the priority it is pushed with, and the height it raises the model
    /// by. A value type: ModelPoseManager writes an edited copy back into its list.
    /// </summary>
    [Serializable]
    public struct PoseConfig
    {
        public int poseID;
        public int priority;
        public float heightOffset;
    }
}
