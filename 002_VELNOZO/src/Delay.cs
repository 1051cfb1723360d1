using UnityEngine;

public class Delay : MonoBehaviour
{

    public float delayTime = 1F;


    // Start is called before the first frame update
    void Start()
    {
        // Start runs once, so reactivating in DelayFunc never hides the object again.
        this.gameObject.SetActive(false);
        Invoke("DelayFunc", delayTime);
    }
    void DelayFunc()
    {
        this.gameObject.SetActive(true);
    }

}
