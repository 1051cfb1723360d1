/*
 * Wraps a List<T> and exposes an indexer, Add, Clear and an internal count; invalid indices throw
 * just as List<T> does.
 */
using System.Collections.Generic;

using EntitySystem;

namespace Protocols
{
    public class ProtocolList<T>
    {
        public T this[int index]
        {
            set
            {
                _list[index] = value;
            }
            get
            {
                return _list[index];
            }
        }

        public void Add(T item)
        {
            _list.Add(item);
        }

        public void Clear()
        {
            _list.Clear();
        }

        internal int GetCount()
        {
            return _list.Count;
        }

        List<T> _list = new List<T>();
    }
}
