/*
 * List of IDObjects used like a dictionary keyed by the string id. Every lookup scans the list in
 * order and takes the first element whose id is equal.
 */
using System.Collections.Generic;

namespace ListDictionary
{
    public class IDObjectDictionary<T> : List<T> where T : Common.IDObject
    {
        public bool TryGetItem(string key, out T value)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].id == key)
                {
                    value = this[i];
                    return true;
                }
            }
            value = default(T);
            return false;
        }

        public T GetItem(string key)
        {
			int i ;
			T item;
			for (i = 0; i < this.Count; i++)
			{
				item = this[i];
				if (item.id == key)
				{
					return this[i];
				}
			}

			item = default(T);
			return item;
		}


        /// <summary>
        /// Removes and returns only the first match; returns default(T) when nothing matches.
        /// </summary>
        public T RemoveKey(string key)
        {
			int i ;
			T item;
			for (i = 0; i < this.Count; i++)
			{
				item = this[i];
				if (item.id == key)
				{
					var t = this[i];
                    this.RemoveAt(i);
					return t;
				}
			}

			item = default(T);
			return item;
        }


        public bool ContainsKey(string key)
        {
			for (int i = 0; i < this.Count; i++)
            {
                if (this[i].id == key)
                {
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// Returns false and adds nothing if the id is already present. List.Add bypasses this
        /// check, so duplicates can still be added that way.
        /// </summary>
        public bool AddItem(T o)
        {
            if (ContainsKey(o.id))
            {
                return false;
            }
            this.Add(o);
            return true;
        }
    }
}
