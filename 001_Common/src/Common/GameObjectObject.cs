/*
 * Holds a plain asset-location record and a helper that runs work on the .NET thread pool. DOJob
 * queues the delegate and returns its JobThreadRequest at once. The delegate receives that same
 * request, so it can store its outcome in result. The request enumerates as unfinished until Done
 * is called, which lets a Unity coroutine yield on it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using LuaInterface;
using Common;
using Cinemachine;
using GameLogic;
using DG.Tweening;

namespace Common
{
    public class AssetData
    {
        public string assetBundleName;
        public string assetName;
        public int snap;
        public int group;
    }

    public static class JobThread
    {
        public delegate void JobDelegate(JobThreadRequest request);

        public static JobThreadRequest DOJob(JobDelegate jobCallback)
        {
            var requestInner = new JobThreadRequest();
            requestInner.jobCallback = jobCallback;
            ThreadPool.QueueUserWorkItem(DOJobThread, requestInner);
            return requestInner;
        }

        static void DOJobThread(System.Object param)
        {
            JobThreadRequest query = (JobThreadRequest)param;
            // If the callback throws, the exception is recorded in error and Done is still called,
            // so a coroutine waiting on the request finishes.
            try
            {
                query.jobCallback(query);
            }
            catch (Exception e)
            {
                query.error = e.ToString();
            }
            finally
            {
                query.Done();
            }
        }

        /// <summary>
        /// MoveNext returns true while the job is running, so a coroutine that yields this request
        /// keeps waiting, rechecking each frame, until IsDone is set.
        /// </summary>
        public class JobThreadRequest : IEnumerator
        {
            public bool IsDone { get; private set; }
            public JobDelegate jobCallback;
            /// <summary>
            /// Written by the job delegate; read it only once IsDone is true.
            /// </summary>
            public object result;
            public string error;

            public object Current { get { return null; } }

            public bool MoveNext()
            {
                return !IsDone;
            }

            public void Reset() { }

            public void Done()
            {
                IsDone = true;
            }
        }
    }
}
