/*
 * Gives the enter and exit ports a value type with no data, so links only express order.
 */
using UnityEngine;
using XNode;

namespace FightState
{
    [System.Serializable]
    public class Empty 
    {
        
    }
}
