/*
 * Destroys its own GameObject whenever DestroyThisGameObject is called.
 */
using UnityEngine;

public class DestroySelf : MonoBehaviour
{
    public void DestroyThisGameObject()
    {
        Destroy(gameObject);
    }
}
