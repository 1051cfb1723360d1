/*
 * Wraps a Dictionary of RefObject values and keeps their reference counts in step with membership.
 * Values are retained when they enter and released when they are removed, replaced or cleared.
 * Lookups and enumeration pass straight through without touching counts.
 */
using System.Collections.Generic;

namespace Common
{
    public class RefDictionary<TKey, TValue> where TValue : RefObject
    {
        private readonly Dictionary<TKey, TValue> data = new Dictionary<TKey, TValue>();

        public int Count => data.Count;

        /// <summary>
        /// Needs a non-null value, since Retain is called on it; the indexer setter accepts null.
        /// </summary>
        public void Add(TKey key, TValue value)
        {
            value.Retain();
            data.Add(key, value);
        }

        public void Clear()
        {
            foreach (var pair in data)
            {
                pair.Value?.Release();
            }
            data.Clear();
        }

        public bool ContainsKey(TKey key)
        {
            return data.ContainsKey(key);
        }

        public bool ContainsValue(TValue value)
        {
            return data.ContainsValue(value);
        }

        public Dictionary<TKey, TValue>.Enumerator GetEnumerator()
        {
            return data.GetEnumerator();
        }

        public bool Remove(TKey key)
        {
            if (data.TryGetValue(key, out var refObject))
            {
                refObject?.Release();
                return data.Remove(key);
            }
            return false;
        }

        public TValue this[TKey key]
        {
            get => data[key];
            // Retains the new value before releasing the old one, so assigning an object to the
            // key that already holds it never lowers its count in between.
            set
            {
                value?.Retain();
                if (data.TryGetValue(key, out var valueRef))
                {
                    valueRef?.Release();
                }
                data[key] = value;
            }
        }

        public bool TryGetValue(TKey key, out TValue value)
        {
            return data.TryGetValue(key, out value);
        }
    }
}
