/*
 * Holds a 2D position paired with the object stored at that point; the position can be changed
 * after creation, but the object cannot.
 */
using UnityEngine;

namespace obdeRex
{
    public class QuadTreeLeaf<T>
    {
        private Vector2 pos;
        private T refObject;

        public QuadTreeLeaf(Vector2 pos, T obj)
        {
            this.pos = pos;
            this.refObject = obj;
        }

        public T LeafObject
        {
            get { return refObject; }
        }

        public Vector2 Pos
        {
            set { pos = value; }
            get { return pos; }
        }
    }
}
