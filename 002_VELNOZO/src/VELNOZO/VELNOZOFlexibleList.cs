/*
 * Component that only stores the Transform used as a list item prefab.
 */
using UnityEngine;

namespace VELNOZO
{
    public class VELNOZOFlexibleList : MonoBehaviour
    {
        [SerializeField] public Transform ItemPrefab;
    }
}
