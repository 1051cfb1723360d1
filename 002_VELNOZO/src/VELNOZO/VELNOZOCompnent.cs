/*
 * Base component whose Build hook does nothing unless overridden.
 */
using UnityEngine;
namespace VELNOZO
{
    public class VELNOZOCompnent : MonoBehaviour
    {
        public virtual void Build()
        { }
    }

}
