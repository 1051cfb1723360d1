/*
 * Names get integer IDs by list index, and profiler samples are later begun by ID.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Profiling;

public static class LuaProfiler
{
	public static List<string> list = new List<string>();

	public static void Clear()
	{
		list.Clear();
	}

	public static int GetID(string name)
	{
		// The ID is the new name's index, so the third call after Clear returns 2, even for a
		// repeated name.
		int result = list.Count;

		list.Add(name);

		return result;
	}

	public static void BeginSample(int id)
	{
		Profiler.BeginSample(list[id]);
	}

	public static void EndSample()
	{
		Profiler.EndSample();
	}
}
