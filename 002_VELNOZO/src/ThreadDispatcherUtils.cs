/*
 * Runs queued work on Unity's main thread. Any thread can enqueue an action under a lock into a
 * static queue, and Update drains that queue each frame. Awake keeps only the first instance,
 * across scene loads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ThreadDispatcherUtils : MonoBehaviour
{
	private static readonly Queue<Action> _executionQueue = new Queue<Action>();

	public void Update()
	{
		lock (_executionQueue)
		{
			while (_executionQueue.Count > 0)
			{
				// Actions run while the lock is held. An action that enqueues more work on this
				// same thread re-enters the lock and gets drained in the same loop.
				_executionQueue.Dequeue().Invoke();
			}
		}
	}

	public void Enqueue(IEnumerator action)
	{
		lock (_executionQueue)
		{
			_executionQueue.Enqueue(() =>
			{
				// The coroutine starts on this instance, so destroying its GameObject stops any
				// coroutine still running.
				StartCoroutine(action);
			});
		}
	}

	public void Enqueue(Action action)
	{
		// The action runs synchronously inside StartCoroutine when the queue is drained, because
		// the wrapper calls it before its first yield.
		Enqueue(ActionWrapper(action));
	}

	IEnumerator ActionWrapper(Action action)
	{
		action();
		yield return null;
	}


	private static ThreadDispatcherUtils _instance = null;

	public static bool Exists()
	{
		return _instance != null;
	}

	public static ThreadDispatcherUtils Instance()
	{
		if (!Exists())
		{
			throw new Exception("UnityMainThreadDispatcher could not find the UnityMainThreadDispatcher object. Please ensure you have added the MainThreadExecutor Prefab to your scene.");
		}
		return _instance;
	}

	void Awake()
	{
		if (_instance == null)
		{
			_instance = this;
			DontDestroyOnLoad(this.gameObject);
		}
		else
		{
			// Any later duplicate destroys its whole GameObject, not just this component.
			Destroy(this.gameObject);
		}
	}
}
