/*
 * A MonoBehaviour component declared with no fields or methods.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIMapPathDrawCurve : MonoBehaviour
{
    
}
