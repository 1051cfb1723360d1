/*
 * Combinatorics and point-list helpers for 3D curves: BezierCurvePoint_3D evaluates a Bezier curve
 * of any degree using Combination, which builds on Permutations and Factorial.
 */
using UnityEngine;

namespace Common
{
    public class MathUtil
    {
        public static Vector3 BezierCurvePoint_3D(Vector3[] args, float t)
        {
            Vector3 v3d = Vector3.zero;
            int max_times = (args.Length - 1);
            float mt = 1 - t;
            for (int i = 0; i < args.Length; i++)
            {
                // Bernstein weight C(n,i)(1-t)^(n-i)t^i; for three points and t 0.5 the weights
                // are 0.25, 0.5 and 0.25. An empty array returns Vector3.zero.
                v3d += args[i] * Mathf.Pow(mt, (max_times - i)) * Mathf.Pow(t, i) * Combination(max_times, i);
            }
            return v3d;
        }

        //阶乘
        public static int Factorial(int n)
        {
            // int holds factorials only up to 12!; larger n wraps.
            int total = 1;
            for (int i = 1; i <= n; i++)
            {
                total *= i;
            }
            return total;
        }

        //组合数
        public static int Combination(int n, int m)
        {
            return Permutations(n, m) / Factorial(m);
        }

        //排列数
        public static int Permutations(int n, int m)
        {
            return Factorial(n) / Factorial(n - m);
        }

        /// <summary>
        /// 通过点列表计算总共的长度
        /// </summary>
        public static float GetPathLength_3D(Vector3[] points)
        {
            // Fewer than two points give 0.
            float distance = 0;
            for (int i = 0; i < points.Length - 1; i++)
            {
                distance += Vector3.Distance(points[i], points[i + 1]);
            }
            return distance;
        }
    }
}
