/*
 * Hides its GameObject on Start and shows it again after delayTime seconds.
 */
using UnityEngine;

public class EffectDelayThisTimed : MonoBehaviour
{

    public float delayTime = .5f;

    void Start()
    {
        this.gameObject.SetActive(false);
        Invoke("DelayFunc", delayTime);
    }
    void DelayFunc()
    {
        this.gameObject.SetActive(true);
    }
}
