/*
 * Builds DOTween tweens on a Transform from serialized config records. Apply goes through
 * Apply_Impl, which asks Apply_Tween for a tween by tweenType and then adds the delay and the From
 * or relative settings. A Sequence-type record instead walks its tweenSequence children. It runs
 * each child through the same Apply_Impl path and places the results into one DOTween Sequence, so
 * sequences can nest. What each tweenFloats slot means depends on tweenType.
 */
using UnityEngine;
using DG.Tweening;

namespace ConfigData
{ 
  [System.Serializable]
  public class DOTweenConfig : UnityJsonDictionaryItem<string>
  {
    /// <summary>
    /// These values are stored as ints in tweenType and cast back in Apply_Tween. Color, Fade and
    /// AnchorPos have no case there, so they produce no tween.
    /// </summary>
    public enum enumTweenType
    {
      Sequence = 0,
      Scale = 1,
      ShakeScale = 2,
      PunchScale = 3,
      LocalMove = 4,
      Move = 5,
      PunchPosition = 6,
      ShakePosition = 7,
      LocalRotation = 8,
      Rotation = 9,
      PunchRotation = 10,
      ShakeRotation = 11,
      Color = 12,
      Fade = 13,
      AnchorPos = 14,
    }

    public string tweenID;
    public int tweenType;
    public int tweenEase;
    public float[] tweenFloats;
    public float tweenDelay;
    public bool tweenFrom;
    public bool tweenIsRelative;
    public DOTweenConfig[] tweenSequence;

    public string id => tweenID;
    /// <summary>
    /// This is read only when the record is a child in tweenSequence. At -100 or below (the
    /// default), the tween is appended. From above -100 up to below 0, it joins the previous step.
    /// At 0 or above, it is inserted at that time in seconds.
    /// </summary>
    public float tweenPosition = -100;

    public void Apply( Component t )
    {
      // The returned tween is dropped here. Callers that need to chain or nest it use Apply_Impl
      // or ApplySequenceArray.
      Apply_Impl( t );
    }

    protected Tween Apply_Impl( Component t )
    {
      Tween ret = Apply_Tween( t );
      if( ret == null ) {
        return null;
      }
      if( tweenDelay > 0 ) {
        ret.SetDelay( tweenDelay );
      }
      // From makes the configured value the start and the current value the end, with
      // tweenIsRelative passed as its relative flag. Otherwise the flag goes to SetRelative.
      if( tweenFrom ) {
        ( (DG.Tweening.Tweener)ret ).From( tweenIsRelative );
      } else {
        ret.SetRelative( tweenIsRelative );
      }
      return ret;
    }

    protected Tween Apply_Tween( Component t )
    {
      if( tweenType == (int)enumTweenType.Sequence ) {
        return ApplySequenceArray( t );
      } else {
        // Every other type goes to the Transform overload. A Component that is not a Transform
        // arrives there as null.
        return Apply_Tween( t as Transform );
      }
    }

    protected Tween Apply_Tween( Transform t )
    {
      switch( (enumTweenType)tweenType ) {
        case enumTweenType.Scale:  // 缩放
          return t.DOScale( new Vector3( tweenFloats[0], tweenFloats[1], tweenFloats[2] ), tweenFloats[3] ).SetEase( (Ease)tweenEase );
        // Shake layout is duration, strength, vibrato, randomness, then a flag where 0 turns on
        // fade-out. The shake and punch cases set no ease, so tweenEase is ignored for them.
        case enumTweenType.ShakeScale:  // 震动缩放
          return t.DOShakeScale( tweenFloats[0], tweenFloats[1], (int)tweenFloats[2], tweenFloats[3], (int)tweenFloats[4] == 0 );
        case enumTweenType.PunchScale:
          // Punch layout: x, y, z, duration, vibrato, elasticity; elasticity is kept as a float,
          // so 0.5 stays 0.5.
          return t.DOPunchScale( new Vector3( tweenFloats[0], tweenFloats[1], tweenFloats[2] ), tweenFloats[3], (int)tweenFloats[4], tweenFloats[5] );
        case enumTweenType.LocalMove: // 移动
          return t.DOLocalMove( new Vector3( tweenFloats[0], tweenFloats[1], tweenFloats[2] ), tweenFloats[3] ).SetEase( (Ease)tweenEase );
        case enumTweenType.Move:// 移动
          return t.DOMove( new Vector3( tweenFloats[0], tweenFloats[1], tweenFloats[2] ), tweenFloats[3] ).SetEase( (Ease)tweenEase );
        case enumTweenType.PunchPosition:
          return t.DOPunchPosition( new Vector3( tweenFloats[0], tweenFloats[1], tweenFloats[2] ), tweenFloats[3], (int)tweenFloats[4], tweenFloats[5] );
        case enumTweenType.ShakePosition:
          return t.DOShakePosition( tweenFloats[0], tweenFloats[1], (int)tweenFloats[2], tweenFloats[3], (int)tweenFloats[4] == 0 );
        // Slot 4 is floored to pick the RotateMode, so 1.7 becomes 1.
        case enumTweenType.LocalRotation: // 旋转
          return t.DOLocalRotate( new Vector3( tweenFloats[0], tweenFloats[1], tweenFloats[2] ), tweenFloats[3], (RotateMode)Mathf.FloorToInt( tweenFloats[4] ) ).SetEase( (Ease)tweenEase );
        case enumTweenType.Rotation:
          return t.DORotate( new Vector3( tweenFloats[0], tweenFloats[1], tweenFloats[2] ), tweenFloats[3], (RotateMode)Mathf.FloorToInt( tweenFloats[4] ) ).SetEase( (Ease)tweenEase );
        case enumTweenType.PunchRotation:
          return t.DOPunchRotation( new Vector3( tweenFloats[0], tweenFloats[1], tweenFloats[2] ), tweenFloats[3], (int)tweenFloats[4], tweenFloats[5] );
        case enumTweenType.ShakeRotation:
          return t.DOShakeRotation( tweenFloats[0], tweenFloats[1], (int)tweenFloats[2], tweenFloats[3], (int)tweenFloats[4] == 0 );
      }
      return null;
    }

    //序列队列
    public Tween ApplySequenceArray( Component t )
    {
      if( tweenSequence != null ) {
        Sequence seq = DOTween.Sequence();
        int seqLength = tweenSequence.Length;
        for( int n = 0; n < seqLength; n++ ) {
          DOTweenConfig child = tweenSequence[n];
          Tween tween = child.Apply_Impl( t );
          if( tween != null ) {
            // For example, children at -100, -1 and 0.5 work like this: the first is appended, the
            // second runs alongside it, and the third starts at 0.5 s whatever the others do.
            if( child.tweenPosition <= -100f ) {
              seq.Append( tween );
            } else if( child.tweenPosition < 0 ) {
              seq.Join( tween );
            } else {
              seq.Insert( child.tweenPosition, tween );
            }
          }
        }
        return seq;
      } else {
        return null;
      }
    }
  }
}
