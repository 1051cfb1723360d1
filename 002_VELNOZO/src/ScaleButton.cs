/*
 * Button that eases its own localScale toward a scale chosen for each selection state, using the
 * state Selectable tracks.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ScaleButton : Button
{
  public Vector3 normalScale = Vector3.one;
  public Vector3 highlightedScale = Vector3.one;
  public Vector3 pressedScale = Vector3.one;
  public Vector3 selectedScale = Vector3.one;
  public Vector3 disableScale = Vector3.one;
  public float switchSpeed = 1f;

  /// <summary>
  /// A state with no case here falls back to Vector3.one.
  /// </summary>
  protected Vector3 targetScale
  {
    get
    {
      Vector3 scale = Vector3.one;
      switch (currentSelectionState)
      {
        case SelectionState.Normal:
          scale = normalScale;
          break;
        case SelectionState.Highlighted:
          scale = highlightedScale;
          break;
        case SelectionState.Pressed:
          scale = pressedScale;
          break;
        case SelectionState.Selected:
          scale = selectedScale;
          break;
        case SelectionState.Disabled:
          scale = disableScale;
          break;
        default:
          break;
      }

      return scale;
    }
  }

  public void Update()
  {
    Vector3 targetScale = this.targetScale;
    // Vector3 inequality uses Unity's approximate comparison, so easing stops once the scale is
    // close enough.
    if (targetScale != transform.localScale)
    {
      // t is deltaTime * switchSpeed, so each frame closes that fraction of the remaining gap.
      // Example: at 60 fps with switchSpeed 6, each frame closes 10%. Lerp clamps t at 1, so a
      // very high switchSpeed snaps straight to the target.
      transform.localScale = Vector3.Lerp(transform.localScale, targetScale, Time.deltaTime * switchSpeed);
    }
  }
}
