/*
 * Writes timeScale to Unity's global Time.timeScale every LateUpdate, replacing whatever other
 * code set during the frame.
 */
using UnityEngine;

public class TimeScaleProperty : MonoBehaviour
{
    public float timeScale = 1;

    void LateUpdate()
    {
        Time.timeScale = timeScale;
    }
}
