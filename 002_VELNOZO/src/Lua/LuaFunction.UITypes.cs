// Stand-in for ToLua's LuaFunction as the game's script function (Common.IScriptFunction: the
// calls that push a script table or an engine object), and its calls with eight and nine arguments.
using Common;

namespace LuaInterface
{
    public partial class LuaFunction : IScriptFunction
    {
        /// <summary>Begins a call; answers the stack top that EndPCall goes back to.</summary>
        int IScriptFunction.BeginPCall()
        {
            BeginPCall();
            return oldTops.Peek();
        }

        void IScriptFunction.Push(UnityEngine.Object o)
        {
            Push((object)o);
        }

        void IScriptFunction.Push(IScriptIntKeyObject table)
        {
            table.PushSelf();
            PushOne();
        }

        void IScriptFunction.Push(IScriptStringKeyObject table)
        {
            table.PushSelf();
            PushOne();
        }

        public void Call<T1, T2, T3, T4, T5, T6, T7, T8>(T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5, T6 arg6, T7 arg7, T8 arg8)
        {
            BeginPCall();
            PushGeneric(arg1); PushGeneric(arg2); PushGeneric(arg3); PushGeneric(arg4); PushGeneric(arg5); PushGeneric(arg6); PushGeneric(arg7); PushGeneric(arg8);
            PCall();
            EndPCall();
        }

        public void Call<T1, T2, T3, T4, T5, T6, T7, T8, T9>(T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5, T6 arg6, T7 arg7, T8 arg8, T9 arg9)
        {
            BeginPCall();
            PushGeneric(arg1); PushGeneric(arg2); PushGeneric(arg3); PushGeneric(arg4); PushGeneric(arg5); PushGeneric(arg6); PushGeneric(arg7); PushGeneric(arg8); PushGeneric(arg9);
            PCall();
            EndPCall();
        }
    }
}
