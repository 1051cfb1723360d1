/*
 * Registry of named, versioned functions from T to any result type. They are stored untyped in one
 * dictionary and cast back by the requested result type.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Common
{
    public class EvalFunctionGeneric<T>
    {
        public class EvalFunctionObject<TRET>
        {
            public int version;

            public Func<T, TRET> callback;
        }

        private Dictionary<string, object> m_EvalFunctions = new Dictionary<string, object>();

        /// <summary>
        /// Redefining an existing name replaces its callback only when ver is at least the stored
        /// version. A lower ver leaves the entry alone and returns the stored version. For example,
        /// after defining f at version 3, defining f at 2 returns 3 and keeps the old callback,
        /// while version 3 or 4 replaces it.
        /// </summary>
        public int DefineFunction<TResult>(string name, int ver, Func<T, TResult> condition)
        {
            object rawret;

            if (m_EvalFunctions.TryGetValue(name, out rawret))
            {
                var obj = rawret as EvalFunctionObject<TResult>;
                if (obj.version > ver)
                {
                    return obj.version;
                }
                obj.version = ver;
                obj.callback = condition;
            }
            else
            {
                m_EvalFunctions.Add(name, new EvalFunctionObject<TResult> {version = ver,callback = condition});
            }
            return ver;
        }

        public bool GetEvalFunctionObject<TResult>(string name, out EvalFunctionObject<TResult> ret)
        {
            object rawret;

            if (m_EvalFunctions.TryGetValue(name, out rawret))
            {
                ret = rawret as EvalFunctionObject<TResult>;
                return true;
            }

            ret = null;
            Debug.LogErrorFormat("unable to find GetEvalFunctionObject {0} {1}", typeof(TResult), name);
            return false;
        }

        /// <summary>
        /// Falls back to a function returning default(TResult), so callers always get something
        /// invocable after GetEvalFunctionObject has logged the miss.
        /// </summary>
        public Func<T, TResult> GetEvalFunction<TResult>(string name)
        {
            EvalFunctionObject<TResult> obj;
            if (GetEvalFunctionObject(name, out obj))
            {
                return obj.callback;
            }
            return c => default(TResult);
        }
    }
}
