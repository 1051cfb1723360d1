namespace FightUnit
{
    /// <summary>
    /// Kinds used by the fight backdrop.
    /// </summary>
    public static class FightType
    {
        /// <summary>
        /// Animator state of the fight backdrop (FightStageObj's "nState"); AttactEnd is the
        /// resting state it starts in.
        /// </summary>
        public enum FightState
        {
            AttactEnd,
        }
    }
}
