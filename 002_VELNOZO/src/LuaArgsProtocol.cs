/*
 * A serializable pair of a byte type tag and its string value.
 */
using System;

[Serializable]
public struct LuaArgsProtocol
{
    //数据类型
    public byte type;

    //数据
    public string value;
}
