using UnityEngine;

public class ImpactEffect : MonoBehaviour
{
    private ParticleSystem ps;

    // Use this for initialization
    void Start()
    {
        ps = GetComponent<ParticleSystem>();
    }

    // Update is called once per frame
    void Update()
    {
        // IsAlive includes child systems. A looping system never ends, so its object is never
        // destroyed.
        if (ps.IsAlive () == false) {
            Destroy (gameObject);
        }
    }
}
