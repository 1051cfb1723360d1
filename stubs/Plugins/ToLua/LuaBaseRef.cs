// Stand-in for ToLua's LuaBaseRef: a C# handle on a Lua value held in the registry.
using System;

namespace LuaInterface
{
    public abstract partial class LuaBaseRef : IDisposable
    {
        public string name = null;
        protected int reference = -1;
        protected LuaState luaState;
        protected int count = 1;

        protected LuaBaseRef(int reference, LuaState state)
        {
            this.reference = reference;
            luaState = state;
        }

        ~LuaBaseRef()
        {
            if (luaState != null && reference > 0) luaState.EnqueueFinalized(reference);
        }

        public bool IsAlive { get { return reference > 0 && luaState != null && luaState.L != IntPtr.Zero; } }

        public int GetReference() { return reference; }

        public LuaState GetLuaState() { return luaState; }

        public void AddRef() { ++count; }

        public virtual void Dispose()
        {
            if (--count > 0 || reference <= 0) return;
            OnRelease();
            if (luaState != null) luaState.Unref(reference);
            reference = -1;
            GC.SuppressFinalize(this);
        }

        protected virtual void OnRelease() { }

        public void Push()
        {
            ToLua.Push(luaState.L, this);
        }

        public override bool Equals(object o)
        {
            LuaBaseRef r = o as LuaBaseRef;
            return r != null && r.luaState == luaState && r.reference == reference;
        }

        public override int GetHashCode() { return reference; }

        public static bool operator ==(LuaBaseRef a, LuaBaseRef b)
        {
            if (ReferenceEquals(a, b)) return true;
            if (ReferenceEquals(a, null) || ReferenceEquals(b, null)) return false;
            return a.Equals(b);
        }

        public static bool operator !=(LuaBaseRef a, LuaBaseRef b) { return !(a == b); }
    }
}
