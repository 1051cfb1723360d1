/*
 * Plays a card-flip effect on this object's RectTransform. The X scale shrinks to 0 over duration,
 * the given object is shown or hidden at the thin point, and the scale returns to 1 over another
 * duration. Tweens still running are killed when the component is destroyed.
 */
using DG.Tweening;
using UnityEngine;

public class DrawCardEffect : MonoBehaviour
{
    RectTransform TweenerRectTans;

    void Awake()
    {
        // The cast yields null unless this object has a RectTransform, and Draw relies on it.
        TweenerRectTans = transform as RectTransform;
    }

    public void Draw(GameObject go, bool active, float duration)
    {
        TweenerRectTans.DOScaleX (0,duration).OnComplete(() =>
        {
          go.SetActive (active);
          TweenerRectTans.DOScaleX (1, duration);  
        });
    }


    void OnDestroy()
    {
        TweenerRectTans.DOKill();
    }
}
