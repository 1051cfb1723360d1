/*
 * Holds a priority and an id for ordering: Compare puts the lower priority value first, then the
 * lower id, and CheckPriorityChange only ever lowers the stored value.
 */
namespace UpdateSystem
{
    public class PriorityData
    {
        public sbyte priority;
        public int id;

        public bool CheckPriorityChange(sbyte input_priority)
        {
            if (input_priority < priority)
            {
                priority = input_priority;
                return true;
            }

            return false;
        }

        internal static int Compare(PriorityData n1, PriorityData n2)
        {
            var diff = n1.priority - n2.priority;
            if (diff == 0)
                return n1.id - n2.id;
            else
                return diff;
        }
    }
}
