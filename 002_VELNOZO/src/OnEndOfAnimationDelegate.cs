/// <summary>
/// Callback signature that takes one int id and returns nothing.
/// </summary>
public delegate void OnEndOfAnimationDelegate(int id);
