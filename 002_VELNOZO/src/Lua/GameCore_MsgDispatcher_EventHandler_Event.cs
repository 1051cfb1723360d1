/*
 * Wraps a Lua function as a MsgDispatcher.EventHandler so C# message dispatch can call into Lua.
 * The static factory chooses the target. A null function gets a no-op handler, flag false binds
 * Call, and flag true binds CallWithSelf, which passes the bound table first. Each call opens a
 * protected call, pushes each array element with the Push overload matching its exact runtime
 * type, then runs and closes the call.
 */
using System;
using LuaInterface;

namespace Lua
{

    class GameCore_MsgDispatcher_EventHandler_Event : LuaDelegate
    {

        /// <summary>
        /// Cached type objects compared against each argument's exact runtime type. Any type not
        /// listed, such as a boxed double, bool or short, falls through to the object overload of
        /// Push.
        /// </summary>
        Type Int32Type = typeof(int);
        Type UInt32Type = typeof(uint);
        Type Int64Type = typeof(long);
        Type UInt64Type = typeof(ulong);
        Type FloatType = typeof(float);
        Type StringType = typeof(string);

        public GameCore_MsgDispatcher_EventHandler_Event(LuaFunction func) : base(func) { }
        public GameCore_MsgDispatcher_EventHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// Invokes the Lua function without a self table. A null array calls it with no arguments.
        /// </summary>
        public void Call(object[] param0)
        {
            func.BeginPCall();
            if (param0 != null)
            {
                for (int i = 0; i < param0.Length; ++i)
                {
                    object obj = param0[i];

                    // Matching is by exact type, so a boxed value of a derived or unlisted type is
                    // not cast and is pushed as a plain object.
                    if (obj.GetType() == StringType)
                    {
                        func.Push((string)obj);
                    }
                    else if (obj.GetType() == Int32Type)
                    {
                        func.Push((int)obj);
                    }
                    else if (obj.GetType() == UInt32Type)
                    {
                        func.Push((uint)obj);
                    }
                    else if (obj.GetType() == Int64Type)
                    {
                        func.Push((long)obj);
                    }
                    else if (obj.GetType() == UInt64Type)
                    {
                        func.Push((ulong)obj);
                    }
                    else if (obj.GetType() == FloatType)
                    {
                        func.Push((float)obj);
                    }
                    else
                    {
                        func.Push(obj);
                    }
                }
            }

            // PCall runs the function with everything pushed since BeginPCall, and EndPCall then
            // closes the call, so these three steps must stay in this order.
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(object[] param0)
        {
            func.BeginPCall();
            // The bound table is pushed before the array elements so the Lua side receives it as
            // its first, self argument.
            func.Push(self);
            if (param0 != null)
            {
                for (int i = 0; i < param0.Length; ++i)
                {
                    object obj = param0[i];

                    if (obj.GetType() == StringType)
                    {
                        func.Push((string)obj);
                    }
                    else if (obj.GetType() == Int32Type)
                    {
                        func.Push((int)obj);
                    }
                    else if (obj.GetType() == UInt32Type)
                    {
                        func.Push((uint)obj);
                    }
                    else if (obj.GetType() == Int64Type)
                    {
                        func.Push((long)obj);
                    }
                    else if (obj.GetType() == UInt64Type)
                    {
                        func.Push((ulong)obj);
                    }
                    else if (obj.GetType() == FloatType)
                    {
                        func.Push((float)obj);
                    }
                    else
                    {
                        func.Push(obj);
                    }
                }
            }

            func.PCall();
            func.EndPCall();
        }

        public static Delegate GameCore_MsgDispatcher_EventHandler(LuaFunction func, LuaTable self, bool flag)
        {
            if (func == null)
            {
                // A null function still yields a callable handler that ignores its arguments, so
                // the caller never gets null back.
                return new MessageSystem.MsgDispatcher.EventHandler((object[] p0) => { return; });
            }
            else
            {
                if (flag == false)
                {
                    GameCore_MsgDispatcher_EventHandler_Event target = new GameCore_MsgDispatcher_EventHandler_Event(func);
                    MessageSystem.MsgDispatcher.EventHandler d = target.Call;
                    // Records on the wrapper the MethodInfo of the method the delegate points at,
                    // Call here and CallWithSelf below.
                    target.method = d.Method;
                    return d;
                }
                else
                {
                    // Only this branch keeps self; with flag false the self argument is not
                    // stored.
                    GameCore_MsgDispatcher_EventHandler_Event target = new GameCore_MsgDispatcher_EventHandler_Event(func, self);
                    MessageSystem.MsgDispatcher.EventHandler d = target.CallWithSelf;
                    target.method = d.Method;
                    return d;
                }
            }
        }
    }
}
