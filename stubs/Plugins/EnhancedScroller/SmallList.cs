// Stand-in for EnhancedScroller's SmallList<T>: a plain growable list.
using System.Collections.Generic;

namespace EnhancedUI
{
    public partial class SmallList<T>
    {
        readonly List<T> items = new List<T>();

        public int Count
        {
            get { return items.Count; }
        }

        public T this[int i]
        {
            get { return items[i]; }
            set { items[i] = value; }
        }

        /// <summary>
        /// Internal here; EnhancedScroller's own SmallList has these public.
        /// </summary>
        internal void Add(T item)
        {
            items.Add(item);
        }

        internal void RemoveAt(int i)
        {
            items.RemoveAt(i);
        }

        internal void Clear()
        {
            items.Clear();
        }
    }
}
