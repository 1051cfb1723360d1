// Stand-in for the engine's script messaging (no Unity API of its own): finds a script's message
// method (Awake, Update, OnApplicationPause, a SendMessage or Invoke target, ...) by name on the
// script's class or its bases, public or private, and calls it; an exception is logged, as Unity does.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Messages
    {
        private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        private static readonly Dictionary<(Type, string), MethodInfo[]> s_Cache = new Dictionary<(Type, string), MethodInfo[]>();

        /// <summary>The most derived methods of that name taking no argument [0] and one argument [1].</summary>
        private static MethodInfo[] Find(Type type, string name)
        {
            if (s_Cache.TryGetValue((type, name), out MethodInfo[] found))
            {
                return found;
            }
            found = new MethodInfo[2];
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(ScriptableObject) && t != typeof(Object); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(Flags))
                {
                    if (m.Name != name || m.IsGenericMethodDefinition)
                    {
                        continue;
                    }
                    int n = m.GetParameters().Length;
                    if (n < 2 && found[n] == null)
                    {
                        found[n] = m;
                    }
                }
            }
            s_Cache[(type, name)] = found;
            return found;
        }

        internal static bool Has(Type type, string name)
        {
            MethodInfo[] found = Find(type, name);
            return found[0] != null || found[1] != null;
        }

        /// <summary>Calls the message on the object; returns what it returned (null when it has none).</summary>
        internal static object Call(Object target, string name, object arg)
        {
            MethodInfo[] found = Find(target.GetType(), name);
            MethodInfo m = arg == null ? (found[0] ?? found[1]) : (found[1] ?? found[0]);
            if (m == null)
            {
                return null;
            }
            object[] args = null;
            if (m.GetParameters().Length == 1)
            {
                Type p = m.GetParameters()[0].ParameterType;
                if (arg != null && !p.IsInstanceOfType(arg))
                {
                    return null;
                }
                args = new[] { arg ?? (p.IsValueType ? Activator.CreateInstance(p) : null) };
            }
            try
            {
                return m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
                return null;
            }
        }

        /// <summary>SendMessage to every script of an active GameObject; true when one had the method.</summary>
        internal static bool Send(GameObject go, string name, object arg)
        {
            if (!go.activeInHierarchy)
            {
                return false;
            }
            bool received = false;
            foreach (Component c in go.m_Components.ToArray())
            {
                if (c is MonoBehaviour mb && !mb.m_Destroyed && Has(mb.GetType(), name))
                {
                    received = true;
                    Call(mb, name, arg);
                }
            }
            return received;
        }
    }
}
