using UnityEngine;
using UnityEngine.UI;

public class VELNOZOTreeLine : MonoBehaviour
{
    private Transform parent = null;
    private Transform child = null;

    // Use this for initialization
    void Start()
    {
        // The parent and the first child are captured at start. GetChild throws if there is no
        // child.
        parent = transform.parent;

        child = transform.GetChild(0);

        SetPotition();
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void SetPotition()
    {

    }
}
