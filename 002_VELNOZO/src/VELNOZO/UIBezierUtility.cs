/*
 * Builds a cubic Bezier curve from a UI transform's current local position to a world-space
 * target, samples it into a dense array of points, and passes that array to a local-path tween.
 * The SetChildDoMovePath methods call GetPaths, which has CreateBezier put both ends in the
 * parent's local space and then has GetLocalPath sample the curve at steps of rate over duration.
 * The nested Bezier class places its two control points from the start-to-end distance and the
 * slider ratios. It flips their push direction by the sign of the horizontal and vertical
 * movement.
 */
using UnityEngine;
using DG.Tweening;
using Lua;

namespace VELNOZO{
    public static class UIBezierUtility{
        /// <summary>
        /// Default slider ratios for both control points: with 0.5 each control point is pushed a
        /// quarter of the start-to-end distance along x and along y.
        /// </summary>
        private static Vector2 defSlider = new Vector2( 0.5f, 0.5f );
        /// <summary>
        /// Default sampling step in curve time; together with defDuration it gives roughly a
        /// thousand path points.
        /// </summary>
        private const float defRate = 0.001f;
        private const float defDuration = 1.0f;

        /// <summary>
        /// 执行贝塞尔曲线动画
        /// </summary>
        /// <param name="o"></param>
        /// <param name="byValue"></param>
        /// <param name="orginSlider"></param>
        /// <param name="endSlider"></param>
        /// <param name="duration"></param>
        /// <param name="rate"></param>
        /// <param name="onComplete"></param>
        public static TweenerProxy SetChildDoMovePathWithSlider( Transform o, Vector3 byValue, Vector2 orginSlider, Vector2 endSlider, float duration, float rate, TweenCallback onComplete = null )
        {
            // A missing transform yields null instead of a tween, so callers must check the result
            // before chaining on it.
            if( o == null || o.gameObject == null )
                return null;
            // The sampled points are local to o's parent, which matches the local-path tween
            // below.
            Vector3[] aPaths = GetPaths( o, byValue, orginSlider, endSlider, duration, rate );

            // PathType.Linear only joins the dense samples; the curved shape comes from the
            // sampling, not from path interpolation.
            var ret = DOTweenProxyExtensions.DoLocalPath( o, aPaths, duration, PathType.Linear, PathMode.Full3D, 10 );
            ret.OnComplete( onComplete );
            return ret;
        }

        public static TweenerProxy SetChildDoMovePath( Transform o, Vector3 byValue, TweenCallback onComplete = null ){
            if( o == null || o.gameObject == null )
                return null;
            // Uses defSlider for both control points and defDuration with defRate for sampling;
            // the tween below uses the same defDuration.
            Vector3[] aPaths = GetPaths( o, byValue );

            var ret = DOTweenProxyExtensions.DoLocalPath( o, aPaths, defDuration, PathType.Linear, PathMode.Full3D, 10 );
            ret.OnComplete( onComplete );
            return ret;
        }

        /// <summary>
        /// 返回一个路径
        /// </summary>
        /// <param name="o"></param>
        /// <param name="endPos"></param>
        /// <param name="orginSlider"></param>
        /// <param name="endSlider"></param>
        /// <param name="duration"></param>
        /// <param name="rate"></param>
        /// <returns></returns>
        public static Vector3[] GetPaths(Transform o, Vector3 endPos, Vector2 orginSlider, Vector2 endSlider, float duration = defDuration, float rate = defRate){
            // The Vector2 sliders widen to the constructor's Vector3 parameters with z = 0; only
            // their x and y are read.
            Bezier MyBezier = CreateBezier( o, endPos, orginSlider, endSlider);
            return GetLocalPath(o, MyBezier, duration, rate);
        }

       /// <summary>
        /// 返回一个路径
        /// </summary>
        /// <param name="o"></param>
        /// <param name="endPos"></param>
        public static Vector3[] GetPaths(Transform o, Vector3 endPos){
            Bezier MyBezier = CreateBezier( o, endPos, defSlider, defSlider );
            return GetLocalPath( o, MyBezier, defDuration, defRate );
        }

        /// <summary>
        /// 创建贝塞尔曲线
        /// </summary>
        /// <param name="o"></param>
        /// <param name="endPos"></param>
        /// <param name="orginSlider"></param>
        /// <param name="endSlider"></param>
        /// <returns></returns>
        static Bezier CreateBezier( Transform o, Vector3 endPos, Vector2 orginSlider, Vector2 endSlider)
        {
            Vector3 localPosition = o.localPosition;
            // endPos is a world position; converting it through the parent puts both ends in the
            // same local space, so o must have a parent.
            Vector3 localEndPosition = o.parent.InverseTransformPoint(endPos);
            return new Bezier(localPosition, localEndPosition, orginSlider, endSlider);
        }

        /// <summary>
        /// 初始化路径,记录指定时间 指定运行速率的节点
        /// </summary>
        /// <param name="o"></param>
        /// <param name="MyBezier"></param>
        /// <param name="duration"></param>
        /// <param name="rate"></param>
        /// <returns></returns>
        static Vector3[] GetLocalPath(Transform o, Bezier MyBezier, float duration, float rate)
        {
            var rect = o.GetComponent<RectTransform>();

            // One sample per rate step: duration 0.5 with rate 0.01 gives about 50 points. If
            // duration is smaller than rate, the count is 0 and the path is empty.
            int len = Mathf.FloorToInt(duration / rate);
            Vector3[] path = new Vector3[len];
            // Sample i maps to curve time i*rate/duration clamped to [0,1]. The last sample is
            // forced to t = 1, so the path ends exactly on the target even when duration is not a
            // multiple of rate.
            for (int i = 0; i < len; i++)
            {
                //根据时间点得到此刻坐标  
                Vector3 point = MyBezier.GetPointAtTime(i == len - 1 ? 1f : Mathf.Clamp((i * rate) / duration, 0, 1));

                path[i] = point;
            }
            return path;
        }

        /// <summary>
        /// 贝塞尔曲线对象
        /// </summary>
        public class Bezier
        {
            /// <summary>
            /// P0 and P3 are the end points; P1 and P2 are the control points set by the
            /// constructor.
            /// </summary>
            public Vector3 P0;
            public Vector3 P1;
            public Vector3 P2;
            public Vector3 P3;
            /// <summary>  
            /// 构造函数  
            /// </summary>  
            /// <param name="orginPos">初始坐标</param>  
            /// <param name="endPosition">结束坐标</param>  
            /// <param name="orginSliderPos">第一个控制点相对于X轴的比例</param>  
            /// <param name="endSliderPos">最后一个控制点相对于X轴的比例</param>  
            public Bezier(Vector3 orginPos, Vector3 endPosition, Vector3 orginSliderPos, Vector3 endSliderPos)
            {
                //表示X方向的符号  
                float absX = 1.0f;
                //为什么要多终点做X坐标判断:向左移动和向右移动对控制点会有影响  
                if ((endPosition.x - orginPos.x) < 0)
                {
                    // Moving left makes absX negative, so both control points are pushed toward
                    // negative x instead of positive x.
                    absX = -1;
                }

                //表示Y方向的符号  
                float absY = 1.0f;
                //为什么要多终点做Y坐标判断:向下移动和向上移动对控制点会有影响  
                if ((endPosition.y - orginPos.y) > 0)
                {
                    // absY is negative when the end is above the start, so the control points are
                    // pushed downward; for a level or downward move they are pushed upward.
                    absY = -1;
                }

                // Half the straight-line distance scales the slider ratios. Example: start (0,0)
                // and end (100,0) give distance 50 with absX = 1 and absY = 1, so sliders
                // (0.5,0.5) place P1 at (25,25) and P2 at (125,25).
                float distance = Vector3.Distance(endPosition, orginPos) * 0.5f;

                //开始方向的控制点  
                Vector2 startVector2 =new Vector2(orginPos.x + (absX * distance * orginSliderPos.x),orginPos.y + (absY *orginSliderPos.y * distance));
                //结束方向的控制点  
                Vector2 endVector2 = new Vector2(endPosition.x + (absX * distance * endSliderPos.x), endPosition.y + (absY * endSliderPos.y * distance));

                //初始坐标  
                P0 = orginPos;
                //第一个控制点  
                P1 = startVector2;
                //第二个控制点  
                P2 = endVector2;
                //结束电位  
                P3 = endPosition;
            }

            /// <summary>  
            /// 根据时间得到坐标  
            /// </summary>  
            /// <param name="t">时间(0,1)</param>  
            /// <returns>返回该点的坐标</returns>  
            public Vector3 GetPointAtTime(float t)
            {
                float tReverse = 1 - t;
                // Cubic Bernstein form (1-t)^3 P0 + 3t(1-t)^2 P1 + 3t^2(1-t) P2 + t^3 P3,
                // evaluated separately for x and y; t = 0 returns P0 and t = 1 returns P3.
                float x = P0.x * Mathf.Pow(t, 0) * Mathf.Pow(tReverse, 3)
                                + 3 * P1.x * Mathf.Pow(t, 1) * Mathf.Pow(tReverse, 2)
                                + 3 * P2.x * Mathf.Pow(t, 2) * Mathf.Pow(tReverse, 1)
                                + P3.x * Mathf.Pow(t, 3) * Mathf.Pow(tReverse, 0);
                float y = P0.y * Mathf.Pow(t, 0) * Mathf.Pow(tReverse, 3)
                                + 3 * P1.y * Mathf.Pow(t, 1) * Mathf.Pow(tReverse, 2)
                                + 3 * P2.y * Mathf.Pow(t, 2) * Mathf.Pow(tReverse, 1)
                                + P3.y * Mathf.Pow(t, 3) * Mathf.Pow(tReverse, 0);
                // Depth is not interpolated: every point keeps the start's z, including the point
                // at t = 1.
                float z = P0.z;
                return new Vector3(x, y, z);
            }
        }
    }
}
