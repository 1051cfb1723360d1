/*
 * Keeps a knife-count label over a world target and shows the number it is given. Each LateUpdate
 * projects the target, raised by 0.8 units, through the camera tagged "Knife" and moves the label
 * to that screen point. Nothing moves until both the canvas and the target are set.
 */
using UnityEngine.UI;
using UnityEngine;

public class KnifeTextFeel : MonoBehaviour
{
    private Vector3 offset = new Vector3(0,.8f,0);

    public Canvas healthCanvas;
    public Text knifeText;
    public Transform target;
    
    void Awake()
    {
        healthCanvas = transform.parent.parent.parent.parent.GetComponent<Canvas>();

       
        knifeText = GetComponent<Text>();
    }

    void LateUpdate()
    {
        if (healthCanvas == null || target == null)
        {
            return;
        }
        // The camera is looked up by tag every frame.
        Vector2 screenPosition= GameObject.FindGameObjectWithTag("Knife").GetComponent<Camera>().WorldToScreenPoint(target.position + offset);
        transform.position = (Vector3)screenPosition;

    }


    // 刀数量显示
    public void TakeDamage(int amount)
    {
        UpdateKnifeText(amount);


    }

    //更新刀数量文本
    private void UpdateKnifeText(int amount)
    {
        knifeText.text = amount.ToString();
    }

   
}
