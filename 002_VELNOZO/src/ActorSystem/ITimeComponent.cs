namespace ActorSystem
{
    /// <summary>
    /// A component whose speed a TimeController scales.
    /// </summary>
    public interface ITimeComponent
    {
        void Apply(float timeScale);

        void Reset();
    }
}
