using System.Runtime.InteropServices;

#region  MG登录调用

/// <summary>
/// 登录回调
/// </summary>
/// <param name="userInfo"></param>
[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate void MGLoginCallback(string userInfo);
#endregion

#region  MG支付调用

/// <summary>
/// 支付结果回调
/// </summary>
/// <param name="code"></param>
[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate void PayResultCallBack(int code);

/// <summary>
/// Sequential layout keeps the declared field order across the native boundary, and CharSet.Unicode
/// marshals the strings as UTF-16.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
public struct MGPayInfo
{
    public string goodsName; // 商品名称
    /// <summary>
    /// Held as an int, so fractional amounts cannot be expressed.
    /// </summary>
    public int money; // 价格，单位元
    public string server; // 区服
    public string mark; // 透传信息
}
#endregion
