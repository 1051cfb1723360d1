// Stand-in for the Spine runtime's ExposedList<T>: a list whose backing array (Items) is open.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Spine
{
    public partial class ExposedList<T> : IEnumerable<T>
    {
        public T[] Items = new T[4];
        public int Count;

        public void Add(T item)
        {
            if (Count == Items.Length)
            {
                Array.Resize(ref Items, Items.Length * 2);
            }
            Items[Count++] = item;
        }

        public bool Contains(T item)
        {
            return Array.IndexOf(Items, item, 0, Count) >= 0;
        }

        public void Clear()
        {
            Array.Clear(Items, 0, Count);
            Count = 0;
        }

        /// <summary>
        /// No version check here, unlike the runtime's list: changing it mid-loop doesn't throw.
        /// </summary>
        public IEnumerator<T> GetEnumerator()
        {
            for (int i = 0; i < Count; ++i)
            {
                yield return Items[i];
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
