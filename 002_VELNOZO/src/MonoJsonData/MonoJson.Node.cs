/*
 * Operator codes as an enum with no access modifier, so only this assembly sees it.
 */
using System;
using Object = UnityEngine.Object;
namespace MonoJsonData
{
    /// <summary>
    /// 运算符
    /// </summary>
    enum OpCode
    {
        any,
        band,
        nband,
        lshift,
        rshift,
        eq,
        neq,
        gt,
        ls
    }
}
