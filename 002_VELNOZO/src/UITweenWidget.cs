using UnityEngine;
using DG.Tweening;
using DG.Tweening.Plugins.Options;

/// <summary>
/// 弹出弹窗动画 用于OrthographicCamera摄像机下的弹窗
/// </summary>
[DisallowMultipleComponent]
public class UITweenWidget : MonoBehaviour
{
    public float ScaleFactor = 1.5f;    //放大比例

    public Ease EntryTweenEase = Ease.OutQuad;

    private Vector3 StartSize;

    public float duration;
    public float delay;

    private void OnEnable()
    {
        // Size is captured on every enable. OnDisable kills the tween and restores the size, so
        // a widget disabled mid-tween does not save its enlarged size.
        this.StartSize = GetComponent<RectTransform>().sizeDelta;
        OnAnimat();
    }

    private void OnDisable()
    {
        RectTransform target = GetComponent<RectTransform>();
        target.DOKill();
        target.sizeDelta = this.StartSize;
    }

    private void OnAnimat()
    {
        RectTransform target = GetComponent<RectTransform>();

        // Starts larger and shrinks back. Example: 200x100 with factor 1.5 begins at 300x150.
        Vector3 RealStartSize = this.StartSize * this.ScaleFactor;
        target.sizeDelta = RealStartSize;

        target.DOSizeDelta(
          this.StartSize,
          duration
          ).SetEase(EntryTweenEase).SetDelay(delay);
    }
}
