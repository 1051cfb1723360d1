/*
 * Draws debug text over the game with IMGUI when enableLog is set: keyed lines in the top corners
 * and the last ten messages at the bottom left. Static calls fill those collections, and
 * RegisterLog routes Unity's own log messages into the bottom list through a type filter. Update
 * refreshes effect and loader stats about ten times a second.
 */
using System.Collections.Generic;
using System.Text;
using Common;
using EffectSystem;
using UnityEngine;
using UpdateSystem;

public class VisibleLogger : SharedSingletonBehaviour<VisibleLogger>
{
	public static Dictionary<int, string> topLeftText = new Dictionary<int, string>();

	public static Dictionary<int, string> topRightText = new Dictionary<int, string>();

	public static Queue<string> bottomLeftText = new Queue<string>();

	public static bool logEffect = false;

	public static bool logEntity = false;

	public static bool logWWW = false;

	public static bool log = false;

	public static bool enableLog = false;

	public static int logFilter = 23;

	private static bool m_RegisterLog;

	private static StringBuilder sb = new StringBuilder();

	private float passTime;

	private void OnGUI()
	{
		if (!enableLog)
		{
			return;
		}
		// Flexible space splits the two corner columns apart, and a further flexible space pushes
		// the bottom-left list down.
		GUILayout.BeginArea(new Rect(0f, 0f, Screen.width, Screen.height));
		GUILayout.BeginVertical();
		GUILayout.BeginHorizontal();
		GUILayout.BeginVertical();
		foreach (KeyValuePair<int, string> item in topLeftText)
		{
			GUILayout.Box(item.Value);
		}
		GUILayout.EndVertical();
		GUILayout.FlexibleSpace();
		GUILayout.BeginVertical();
		foreach (KeyValuePair<int, string> item in topRightText)
		{
			GUILayout.Box(item.Value);
		}
		GUILayout.EndVertical();
		GUILayout.EndHorizontal();
		GUILayout.FlexibleSpace();
		GUILayout.EndVertical();
		GUILayout.FlexibleSpace();
		GUILayout.BeginVertical();
		foreach (string msg in bottomLeftText)
		{
			GUILayout.BeginHorizontal();
			GUILayout.Box(msg);
			GUILayout.FlexibleSpace();
			GUILayout.EndHorizontal();
		}
		GUILayout.EndVertical();
		GUILayout.EndArea();
	}

	public static void logTL(int key, string msg)
	{
		if (enableLog)
		{
			// An empty or null message clears the key, so the same key both sets and removes a
			// line.
			if (string.IsNullOrEmpty(msg))
			{
				topLeftText.Remove(key);
			}
			else
			{
				topLeftText[key] = msg;
			}
		}
	}

	public static void logTR(int key, string msg)
	{
		if (enableLog)
		{
			if (string.IsNullOrEmpty(msg))
			{
				topRightText.Remove(key);
			}
			else
			{
				topRightText[key] = msg;
			}
		}
	}

	public static void logBL(string msg)
	{
		if (enableLog)
		{
			bottomLeftText.Enqueue(msg);
			// Only the newest ten messages are kept; the oldest is dropped when the eleventh
			// arrives.
			if (bottomLeftText.Count > 10)
			{
				bottomLeftText.Dequeue();
			}
		}
	}

	public static void RegisterLog(bool flag)
	{
		// The flag check keeps the handler from being subscribed twice.
		if (m_RegisterLog != flag)
		{
			m_RegisterLog = flag;
			if (flag)
			{
				Application.logMessageReceived += OnLogMessageReceived;
			}
			else
			{
				Application.logMessageReceived -= OnLogMessageReceived;
			}
		}
	}

	private static void OnLogMessageReceived(string condition, string stackTrace, LogType type)
	{
		int typeIndex = (int)type;
		// logFilter is a bitmask over LogType values: 23 sets bits 0, 1, 2 and 4, which lets
		// Error, Assert, Warning and Exception through and drops Log.
		if ((logFilter & (1 << typeIndex)) != 0)
		{
			// The shared builder is reset and reused for every message.
			sb.Length = 0;
			sb.AppendLine(condition);
			sb.Append(stackTrace);
			logBL(sb.ToString());
		}
	}

	private void Update()
	{
		if (!enableLog)
		{
			return;
		}
		passTime += Time.deltaTime;
		// Stats run only when the accumulated time passes 0.1 seconds, and then the timer
		// restarts.
		if (passTime > 0.1f)
		{
			passTime = 0f;
		}
		else
		{
			return;
		}
		if (logEffect && EffectSystemLocator.effectManager != null)
		{
			logTL(0, "effect " + EffectSystemLocator.effectManager.EffectObjectCount);
		}
		if (logWWW && (bool)SharedSingletonBehaviour<WWWLoader>.Instance)
		{
			logTL(2, SharedSingletonBehaviour<WWWLoader>.Instance.GetVisibleLog());
		}
	}
}
