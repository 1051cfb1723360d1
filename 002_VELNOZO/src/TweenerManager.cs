/*
 * Tracks DOTween tweens per GameObject under increasing integer ids and kills them when the object
 * is disabled or destroyed. ClearChildTween clears the managers found down a hierarchy.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class TweenerManager : MonoBehaviour
{
	private readonly Dictionary<int, Tween> m_ProxyDictionary = new Dictionary<int, Tween>();

	private int m_ID;

	private int GetID()
	{
		// Ids start at 1, so the -1 from AddTween never matches a real id.
		return ++m_ID;
	}

	public int AddTween(Tween tween)
	{
		if (base.gameObject.activeSelf)
		{
			int id = GetID();
			m_ProxyDictionary.Add(id, tween);
			return id;
		}
		// On an inactive object the tween is killed at once instead of being tracked.
		tween.Kill();
		Debug.LogError("禁止在未激活对象调用dotween，已关闭，若未出现显示问题可无视。路径：" + GetObjectPath());
		return -1;
	}

	private string GetObjectPath()
	{
		List<string> list = new List<string>();
		for (Transform current = base.transform; current != null; current = current.parent)
		{
			list.Add(current.name);
		}
		list.Reverse();
		string path = "";
		foreach (string item in list)
		{
			path = path + "/" + item;
		}
		return path;
	}

	public void Remove(int guid)
	{
		// This only forgets the id; the tween itself keeps running.
		m_ProxyDictionary.Remove(guid);
	}

	public void ClearTween()
	{
		foreach (Tween value in m_ProxyDictionary.Values)
		{
			value.Kill();
		}
		m_ProxyDictionary.Clear();
	}

	private void OnDisable()
	{
		ClearTween();
	}

	private void OnDestroy()
	{
		ClearTween();
	}

	public static void ClearChildTween(Transform tran)
	{
		int childCount = tran.childCount;
		// A leaf returns here; otherwise each child is handled again by recursion after the search
		// below.
		if (childCount <= 0)
		{
			return;
		}
		TweenerManager[] componentsInChildren = tran.GetComponentsInChildren<TweenerManager>();
		foreach (TweenerManager componentInChildren in componentsInChildren)
		{
			componentInChildren.ClearTween();
		}
		for (int i = 0; i < childCount; i++)
		{
			ClearChildTween(tran.GetChild(i));
		}
	}
}
