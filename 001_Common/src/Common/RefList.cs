/*
 * List of RefObjects that retains each object it stores and releases it when its slot is
 * overwritten, removed or cleared.
 */
using System.Collections.Generic;

namespace Common
{
    public class RefList<T> where T : RefObject
    {
        readonly List<T> data = new List<T>();

        public int Count
        {
            get { return data.Count; }
        }

        public T this[int index]
        {
            // Retains the new value before releasing the old one. Assigning an object to its own
            // slot therefore moves its count from 1 to 2 and back to 1, instead of hitting zero
            // and deleting it.
            set
            {
                if (value != null)
                    value.Retain();
                T query = data[index];
                if (query != null)
                    query.Release();
                data[index] = value;
            }
            get { return data[index]; }
        }

        /// <summary>
        /// Skips objects already present, so objects added this way are held once each.
        /// </summary>
        public void TryAdd(T o)
        {
            if (!data.Contains(o))
            {
                Add(o);
            }
        }

        /// <summary>
        /// o must be non-null, since Retain is called on it; Insert has the same rule.
        /// </summary>
        public void Add(T o)
        {
            o.Retain();
            data.Add(o);
        }

        public void Insert(int index, T o)
        {
            o.Retain();
            data.Insert(index, o);
        }

        /// <summary>
        /// Null slots, which the indexer and CopyFrom can create, are skipped.
        /// </summary>
        public void Clear()
        {
            for (int i = 0; i < data.Count; ++i)
                data[i]?.Release();
            data.Clear();
        }

        public void RemoveAt(int index)
        {
            T query = data[index];
            if (query != null)
                query.Release();
            data.RemoveAt(index);
        }

        /// <summary>
        /// Scans from the end so that RemoveAt does not skip elements, removing and releasing every
        /// occurrence of input.
        /// </summary>
        public void Remove(T input)
        {
            for (int i = data.Count - 1; i >= 0; --i)
            {
                if (data[i] == input)
                {
                    data[i].Release();
                    data.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// CopyFrom(List) adds without Retain, unlike Add; CopyFrom(RefList) retains each copied slot.
        /// </summary>
        public void CopyFrom(List<T> input)
        {
            for (int i = 0; i < input.Count; ++i)
            {
                data.Add(input[i]);
            }
        }

        public void CopyFrom(RefList<T> input)
        {
            for (int i = 0; i < input.Count; ++i)
            {
                if (input[i] != null)
                    input[i].Retain();
                data.Add(input[i]);
            }
        }
    }
}
