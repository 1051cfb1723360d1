/*
 * List of RefMono that retains on Add and releases on Clear and on a successful Remove. These
 * methods hide List's with new, so calls made through a List<RefMono> reference skip the counting.
 */
using System.Collections.Generic;
using UnityEngine.UI;

namespace Common
{
    public class RefMonoList : List<RefMono>
    {
        public new void Clear()
        {
            for (var i = 0; i < this.Count; ++i)
            {
                this[i].Release();
            }

            base.Clear();
        }

        public new void Add(RefMono item)
        {
            item.Retain();
            base.Add(item);
        }

        /// <summary>
        /// Releases only when an element was actually removed, one occurrence per call.
        /// </summary>
        public new bool Remove(RefMono item)
        {
            if (base.Remove(item))
            {
                item.Release();
                return true;
            }

            return false;
        }
    }
}
