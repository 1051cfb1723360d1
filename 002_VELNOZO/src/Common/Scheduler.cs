/*
 * Runs callbacks after a delay in game time. AddDelayCallback stores each callback with its due
 * time in two parallel lists and enables the component. Update runs the callbacks that are due and
 * disables the component once no callbacks remain, so Update stops being called while the
 * scheduler is idle.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Common 
{
    public class Scheduler : MonoBehaviour {

        /// <summary>
        /// 添加延迟回调
        /// </summary>
        /// <param name="delay"></param>
        /// <param name="evt"></param>
        public void AddDelayCallback(float delay, Action evt)
        {
            if (!enabled)
                enabled = true;

            // The delay becomes an absolute due time: a callback added at Time.time 10 with delay
            // 2 is due at 12, and it runs on the first frame after 12, because the check is
            // strictly greater.
            delay = Time.time + delay;
            mDelayCallbacks.Add(evt);
            mDelayTime.Add(delay);
        }

        protected virtual void Update_Impl()
        {
            float timenow = Time.time;
            
            // Walking backwards keeps the indices of unvisited entries valid across RemoveAt;
            // callbacks added by a running callback go to the end of the lists and wait at least
            // until the next frame.
            for (int i = mDelayCallbacks.Count - 1; i >= 0; i--)
            {
                float delay = mDelayTime[i];
                if (timenow > delay)
                {
                    // The callback is removed before it runs; if it throws, the error is logged and the rest still run.
                    Action callback = mDelayCallbacks[i];
                    mDelayCallbacks.RemoveAt(i);
                    mDelayTime.RemoveAt(i);
                    try
                    {
                        callback();
                    }
                    catch (Exception e)
                    {
                        Debug.LogException(e);
                    }
                }
            }
        }

        protected virtual void Update()
        {
            if(mDelayCallbacks.Count > 0)
            {
                this.Update_Impl();
            }
            else
            {
                enabled = false;
            }
        }

        protected void CleanupScheduler()
        {
            mDelayCallbacks.Clear();
            mDelayTime.Clear();
        }


        //-------------------------------------------
        //1.11调度器
        //用于简单的调度,Update功能
        protected List<Action> mDelayCallbacks = new List<Action>();
        protected List<float> mDelayTime = new List<float>();
    }
}
