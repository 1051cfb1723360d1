// Stand-in for ToLua's ObjectTranslator: the handle table behind object userdata (a userdata holds an int handle).
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace LuaInterface
{
    public partial class ObjectTranslator
    {
        sealed class RefComparer : IEqualityComparer<object>
        {
            public new bool Equals(object a, object b) { return ReferenceEquals(a, b); }
            public int GetHashCode(object o) { return RuntimeHelpers.GetHashCode(o); }
        }

        readonly List<object> objects = new List<object> { null };
        readonly Stack<int> freeList = new Stack<int>();
        readonly Dictionary<object, int> objectMap = new Dictionary<object, int>(new RefComparer());

        public int Add(object obj)
        {
            int h;
            if (freeList.Count > 0) { h = freeList.Pop(); objects[h] = obj; }
            else { h = objects.Count; objects.Add(obj); }
            if (!obj.GetType().IsValueType) objectMap[obj] = h;
            return h;
        }

        public bool TryGetHandle(object obj, out int h)
        {
            return objectMap.TryGetValue(obj, out h);
        }

        public object Get(int h)
        {
            return h > 0 && h < objects.Count ? objects[h] : null;
        }

        /// <summary>Handle h holds o from now on (a struct's changed copy; a struct is in no objectMap).</summary>
        public void SetBack(int h, object o)
        {
            if (h > 0 && h < objects.Count) objects[h] = o;
        }

        /// <summary>The userdata of handle h was collected by Lua.</summary>
        public void Remove(int h)
        {
            if (h <= 0 || h >= objects.Count) return;
            object obj = objects[h];
            if (obj == null) return;
            int cur;
            if (objectMap.TryGetValue(obj, out cur) && cur == h) objectMap.Remove(obj);
            objects[h] = null;
            freeList.Push(h);
        }
    }
}
