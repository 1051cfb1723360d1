/*
 * Parameterless methods that show or hide this component's GameObject, usable as animation event
 * targets.
 */
using UnityEngine;

namespace Common
{
    public class GameObjectAnimationEvent : MonoBehaviour
    {

        public void SetGameObjectActive()
        {
            gameObject.SetActive(true);
        }

        public void SetGameObjectInActive()
        {
            gameObject.SetActive(false);
        }
    }
}
