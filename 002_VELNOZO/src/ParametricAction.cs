/// <summary>
/// Pairs a callback that takes an object with the argument to pass it later.
/// </summary>
public struct ParametricAction
{
    public System.Action<object> TheAction;
    public object Parameter;
    public ParametricAction(System.Action<object> action, object parameter)
    {
        TheAction = action;
        Parameter = parameter;
    }
}
