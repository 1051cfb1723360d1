/*
 * A GridEventSystem with one extra unsigned counter field, Interation.
 */
using UnityEngine;

namespace TriggerSystem
{
    public class GridWorld : GridEventSystem
    {
        public uint Interation = 0;
    }
}
