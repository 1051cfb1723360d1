using UnityEngine;

namespace PoolSystem
{
    /// <summary>
    /// Special form of TransformPool that uses an int as the key type.
    /// </summary>
    public class TransformIntKeyPool : TransformPool<int> 
    {
    }
}
