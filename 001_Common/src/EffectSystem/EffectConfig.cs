namespace EffectSystem
{
    /// <summary>
    /// Pool and object names shared by the effect system. The effect pool and the effect object
    /// share the same name.
    /// </summary>
    public static class EffectConfig
    {
        /// <summary>
        /// name of effect pool and alarm pool
        /// </summary>
        public static string poolName = "GE";
        public static string poolAlarmName = "AR";

        /// <summary>
        /// name of effect game object
        /// </summary>
        public static string gameObjName = "GE";
    }
}
