namespace FightState
{
    /// <summary>
    /// Facial expression set by SetEntityFaceNode; the graphs store its number.
    /// </summary>
    public enum FaceEnum
    {
    }
}
