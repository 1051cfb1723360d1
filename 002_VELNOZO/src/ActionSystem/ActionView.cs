namespace ActionSystem
{
    /// <summary>
    /// One line of a flattened action tree for debugging: the action and its depth.
    /// </summary>
    public class ActionView
    {
        public Action action;
        public int indentLevel;
    }
}
