/*
 * Holds a global touch-mode switch that InitTouchMode sets to false.
 */
using UnityEngine;

public static class TouchHelper
{
	public static bool useRealTouch;
	public static void InitTouchMode()
	{
		useRealTouch = false;
	}
}
