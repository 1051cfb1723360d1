/*
 * Forces a list of shaders onto one renderer's shared material, a few per frame, then runs a
 * completion callback and destroys its own GameObject. Preload copies the dictionary's shaders and
 * starts DoPreload, which assigns countForFrame shaders per frame until all have been used.
 * FroceToLoadFinish assigns every shader at once and finishes immediately. The object is kept
 * across scene loads until that finish, and Instance points at the last one awoken.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ShaderPreloadManager : MonoBehaviour
{
    public static ShaderPreloadManager Instance;
    public Renderer mRenderer;
    public int countForFrame = 1;

    List<Shader> shaders;

    Action finishAction;

    WaitForEndOfFrame waitForEndOfFrame;

    int currentCount;
    void Awake()
    {
        Instance = this;
        waitForEndOfFrame = new WaitForEndOfFrame();

        DontDestroyOnLoad(gameObject);
    }

    /// <summary>
    /// 开始要预热的公共材质球
    /// </summary>
    public void Preload(Dictionary<string, Shader> shaderDic, Action finishCallBack)
    {
        // A fresh list is built on each call, so later changes to the dictionary do not affect
        // this run.
        shaders = new List<Shader>();

        var valuesShader = shaderDic.Values.GetEnumerator();
        while (valuesShader.MoveNext())
        {
            shaders.Add(valuesShader.Current);
        }

        currentCount = 0;
        finishAction = finishCallBack;

        StartCoroutine(DoPreload());
    }

    /// <summary>
    /// 强制结束预热
    /// </summary>
    public void FroceToLoadFinish()
    {
        StopCoroutine(DoPreload());

        for (int i = 0; i < shaders.Count; i++)
        {
            mRenderer.sharedMaterial.shader = shaders[i];
        }

        DoFinishAction();
    }

    //这里执行具体的的预热流程
    IEnumerator DoPreload()
    {
        // Example: 5 shaders with countForFrame 2 are assigned over three steps as 2, 2 and 1. An
        // empty list finishes on the first step, while a countForFrame of 0 or less assigns
        // nothing.
        int count = currentCount + countForFrame;
        if (shaders.Count < count)
            count = shaders.Count;

        while (currentCount < count)
        {
            mRenderer.sharedMaterial.shader = shaders[currentCount];
            currentCount++;
        }

        if (currentCount >= shaders.Count)
        {
            DoFinishAction();
        }

        yield return waitForEndOfFrame;

        StartCoroutine(DoPreload());
    }

    /// <summary>
    /// The callback is cleared after it runs, so it fires at most once per Preload. Destroying the
    /// GameObject ends this manager, so it is not reused for another run.
    /// </summary>
    void DoFinishAction()
    {
        StopCoroutine(DoPreload());

        shaders.Clear();

        if (finishAction != null)
        {
            finishAction();
            finishAction = null;
        }

        Destroy(gameObject);
    }
}
