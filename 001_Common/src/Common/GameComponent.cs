/*
 * MonoBehaviour base with empty virtual awake, enable and disable hooks for subclasses to
 * override.
 */
using UnityEngine;

namespace Common
{
    public class GameComponent : MonoBehaviour
    {
        public virtual void AwakeGameComponent()
        {
            
        }

        public virtual void EnableGameComponent()
        {
        }

        public virtual void DisableGameComponent()
        {
        }
    }
}
