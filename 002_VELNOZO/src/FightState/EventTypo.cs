namespace FightState
{
    /// <summary>
    /// Which skill event a SkillSubActionNode raises; its attachPara is read according to it.
    /// </summary>
    public enum EventTypo
    {
        ActiveSkillActions,
    }
}
