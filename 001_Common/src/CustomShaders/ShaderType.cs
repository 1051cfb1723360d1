namespace CustomShaders
{
    /// <summary>
    /// Depth test of an actor's shader, set from scripts as a number: LessEqual (0, the default
    /// an entity resets to) hides the actor behind the scene, Always draws it on top.
    /// </summary>
    public enum ShaderType
    {
        LessEqual,
        Always,
    }
}
