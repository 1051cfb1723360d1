/*
 * Holds one grid cell's triggers plus a count of contacts that entered the cell.
 */
using System.Collections.Generic;

namespace TriggerSystem
{
    public class ILocalTriggerList : List<ILocalTrigger>
    {
        public int EnterCount;

        /// <summary>
        /// Only counts the entry. The triggers themselves are entered later through OnTouching and
        /// their distance test.
        /// </summary>
        public void OnEnter(IGridContact contact) => ++this.EnterCount;

        public void OnTouching(IGridContact contact)
        {
            for (int index = 0; index < this.Count; ++index)
                this[index].OnTouching(contact);
        }

        public void OnLeave(IGridContact contact)
        {
            --this.EnterCount;
            for (int index = 0; index < this.Count; ++index)
            {
                // Only triggers the contact is recorded as being inside get OnLeave.
                if (this[index].WasEntered(contact))
                    this[index].OnLeave(contact);
            }
        }

        public void OnExit(IGridContact contact)
        {
            --this.EnterCount;
            for (int index = 0; index < this.Count; ++index)
                this[index].OnExit(contact);
        }
    }
}
