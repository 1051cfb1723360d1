/*
 * Lets non-MonoBehaviour code start and stop Unity coroutines by routing every call to the
 * CoroutineRunnerBehaviour singleton. All such coroutines therefore share that one object's
 * lifetime, and StopAllCoroutines ends every coroutine started through it.
 */
using UnityEngine;
using System.Collections;
using Common;

/// <summary>
/// The empty body is enough, since the singleton only needs to be a live MonoBehaviour to host the
/// coroutines.
/// </summary>
public class CoroutineRunnerBehaviour : SingletonBehaviour<CoroutineRunnerBehaviour>
{
}

public static class CoroutineRunner
{
    public static Coroutine StartCoroutine(IEnumerator routine)
    {
        return CoroutineRunnerBehaviour.Instance.StartCoroutine(routine);
    }

    public static void StopCoroutine(Coroutine routine)
    {
        CoroutineRunnerBehaviour.Instance.StopCoroutine(routine);
    }

    public static void StopAllCoroutines()
    {
        CoroutineRunnerBehaviour.Instance.StopAllCoroutines();
    }
}
