/// <summary>
/// Lists four callback commands stored as bytes, valued zero through three.
/// </summary>
public enum InterOpCommand : byte
{
    InitCallBack,
    LoginCallBack,
    PayCallBack,
    PlayADCallBack
}
