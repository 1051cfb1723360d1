/*
 * Keeps a text label 0.8 units above a target and shows the count passed to TakeDamage. It expects
 * a Canvas three levels up and does nothing while the canvas or the target is missing.
 */
using UnityEngine;
using UnityEngine.UI;

public class KnifeText : MonoBehaviour
{
    public Canvas healthCanvas;
    public Text knifeText;
    public Transform target;
    Vector3 offset = new Vector3(0, 0.8f, 0);

    void Awake()
    {
        healthCanvas = transform.parent.parent.parent.GetComponent<Canvas>();
        knifeText = GetComponent<Text>();
    }

    void LateUpdate()
    {
        if (healthCanvas == null || target == null)
        {
            return;
        }

        Vector2 pos = target.position + offset;
        transform.position = pos;
    }

    public void TakeDamage(int amount)
    {
        UpdateKnifeText(amount);
    }

    void UpdateKnifeText(int amount)
    {
        knifeText.text = amount.ToString();
    }
}
