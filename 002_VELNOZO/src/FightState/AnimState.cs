namespace FightState
{
    /// <summary>
    /// Animator state played by RunAnimatorNode and FightPlaySceneEffectObjAnimNode; the graphs
    /// store its number.
    /// </summary>
    public enum AnimState
    {
    }
}
