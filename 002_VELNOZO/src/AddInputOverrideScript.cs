/*
 * Removes this component as soon as it awakes, leaving its GameObject untouched.
 */
using UnityEngine;

public class AddInputOverrideScript : MonoBehaviour
{
    void Awake()
    {
        Destroy(this);
    }
}
