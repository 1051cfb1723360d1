/*
 * When an instantiated object is destroyed, removes its InstantiateManager entry, which also
 * releases its asset reference.
 */
using UnityEngine;

public class InstanceControl : MonoBehaviour
{
    public int guid;

    private void OnDestroy()
    {
        InstantiateManager.RemoveInstance(guid);
    }
}
