/*
 * The Image ignores raycasts on pixels with alpha below AlphaThreshold, applied once in Awake.
 */
using UnityEngine;
using UnityEngine.UI;

// 根据alpha取消不规则按钮的raycast
[RequireComponent(typeof(Image))]
public class UnregularImageHit : MonoBehaviour 
{
    [Range(0f, 0.5f)] public float AlphaThreshold;
    void Awake()
    {
        GetComponent<Image>().alphaHitTestMinimumThreshold = AlphaThreshold;
    }
}
