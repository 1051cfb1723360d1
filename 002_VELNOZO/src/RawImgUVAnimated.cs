/*
 * Scrolls a RawImage's UV rect every frame at the given speeds, in UV units per second. An axis
 * snaps back to its starting offset once that offset reaches 100 times the rect's pixel size on
 * that axis.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class RawImgUVAnimated : MonoBehaviour
{
  public float _offsetXSpeed;
  public float _offsetYSpeed;

  private RawImage _rawImg;
  private Rect _initUVRect = Rect.zero;

  /// <summary>
  /// Speeds at or below PRECISION in magnitude count as zero and leave the UV rect untouched.
  /// </summary>
  const float PRECISION = 0.000001f;
  const float MAX_VALUE = 100f;

  private void Awake()
  {
    _rawImg = gameObject.GetComponent<RawImage>();
    if (null != _rawImg)
    {
      _initUVRect = _rawImg.uvRect;
    }
  }

  private void Update()
  {
    if (null == _rawImg) return;

    if ( PRECISION < Math.Abs(_offsetXSpeed) || PRECISION < Math.Abs(_offsetYSpeed))
    {
      float nMoveAmountX = _rawImg.uvRect.x + _offsetXSpeed * Time.deltaTime;
      float nMoveAmountY = _rawImg.uvRect.y + _offsetYSpeed * Time.deltaTime;

      _rawImg.uvRect = new Rect(nMoveAmountX, nMoveAmountY, _rawImg.uvRect.width, _rawImg.uvRect.height);

      CheckResetUVRect();
    }
  }

  private void CheckResetUVRect()
  {
    if (null == _rawImg) return;

    Vector2 v2Delta = _rawImg.rectTransform.sizeDelta;

    if (PRECISION < Math.Abs(_offsetXSpeed))
    {
      // Example: with a width of 200 px, x resets when its magnitude reaches 20000; at 0.5 per
      // second that takes 40000 seconds. A zero size on the axis divides any nonzero offset to
      // infinity, so the axis then snaps back every frame.
      if (MAX_VALUE <= Math.Abs(_rawImg.uvRect.x / v2Delta.x))
      {
        _rawImg.uvRect = new Rect(_initUVRect.x, _rawImg.uvRect.y, _rawImg.uvRect.width, _rawImg.uvRect.height);
      }
    }

    if (PRECISION < Math.Abs(_offsetYSpeed))
    {
      if (MAX_VALUE <= Math.Abs(_rawImg.uvRect.y / v2Delta.y))
      {
        _rawImg.uvRect = new Rect(_rawImg.uvRect.x, _initUVRect.y, _rawImg.uvRect.width, _rawImg.uvRect.height);
      }
    }
  }
}
