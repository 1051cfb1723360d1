/*
 * Component that holds a serialized array of materials for other code.
 */
using UnityEngine;

namespace EffectSystem
{
    public class MaterialGroup : MonoBehaviour
    {
        public Material[] MaterialArray;
    }
}
