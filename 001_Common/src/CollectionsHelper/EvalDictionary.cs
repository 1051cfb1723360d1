/*
 * Memoizing dictionary. Eval returns the stored value for a key, or computes one through
 * m_EvalCallback and stores it, so while a callback is set each key is computed only on its first
 * miss.
 */
using System.Collections.Generic;

namespace CollectionsHelper
{
    /// <summary>
    /// 表达式字典，和ScriptableObject配合使用，优化内存使用
    /// </summary>
    public class EvalDictionary<T0,T1> : Dictionary<T0,T1>
    {
        public EvalDelegate m_EvalCallback;

        public static EvalDictionary<T0, T1> Create(EvalDelegate callback)
        {
           return new EvalDictionary<T0, T1>{m_EvalCallback = callback};
        }

        public delegate T1 EvalDelegate(T0 key);

        /// <summary>
        /// Works only on dictionaries that map a type to itself. A null dictionary acts as the
        /// identity, so Eval(null, 7) returns 7.
        /// </summary>
        public static T0 Eval(EvalDictionary<T0,T0> EvalDict,T0 key)
        {
            if (EvalDict == null)
                return key;
            else
                return EvalDict.Eval(key);
        }

        public T1 Eval(T0 key)
        {
            T1 value;
            
            if (TryGetValue(key, out value))
            {
                return value;
            }
            else if (m_EvalCallback != null)
            {
                // Whatever the callback returns, default(T1) included, is stored, so later calls
                // for this key skip the callback.
                value = m_EvalCallback(key);
                Add(key, value);
                return value;
            }
            else
            {
                // Without a callback a miss stores nothing and yields default(T1).
                return default(T1);
            }
        }
    }
}
