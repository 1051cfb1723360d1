/*
 * Wraps a BehaviorDesigner BehaviorTree on the same GameObject and reports its start, end and
 * restart events to one callback as fixed event names. Start creates the tree when none was
 * assigned. It also subscribes any handlers that SetBehaviorEvent could not attach earlier because
 * no tree existed yet. SetCurrentBehavior swaps in an external tree looked up by name. The
 * variable setters, event senders and enable or disable calls pass through to the tree and do
 * nothing, or return a failure value, while there is no tree.
 */
using UnityEngine;
using System.Collections;
using AssetBundleSystem.Loader;
using BehaviorDesigner.Runtime;
using System;

namespace ActorSystem
{
    public class ActorBehavior : MonoBehaviour
    {
        public delegate int OnBehaviorTreeEvent(string eventname);

        /// <summary>
        /// These three strings are the only event names this class passes to
        /// behaviorTreeEventCallback.
        /// </summary>
        private const string const_behaviorTreesStart = "bt_start";
        private const string const_behaviorTreesEnd = "bt_end";
        private const string const_behaviorTreesRestart = "bt_restart";
        /// <summary>
        /// Holds the last name accepted by SetCurrentBehavior, so repeating that name skips the
        /// manager lookup.
        /// </summary>
        private string currentBehaviorName;

        private OnBehaviorTreeEvent behaviorTreeEventCallback;
        /// <summary>
        /// These flags are set only when SetBehaviorEvent runs before any tree exists, and Start
        /// reads them once.
        /// </summary>
        private bool pendingHandleStart;
        private bool pendingHandleEnd;
        private bool pendingHandleRestart;

        internal BehaviorTree _currentBehaviorTree;//行为树

        public string CurrentBehaviorName
        {
            get { return currentBehaviorName; }
        }

        public BehaviorTree CurrentBehaviorTree
        {
            get { return _currentBehaviorTree; }
            set { _currentBehaviorTree = value; }
        }

        /// <summary>
        /// A tree assigned through CurrentBehaviorTree before Start is kept. Otherwise one is added
        /// with StartWhenEnabled false, so it does not run until EnableBehavior is called. If the
        /// handlers were attached directly earlier, the pending flags stayed false, so Start does
        /// not subscribe them a second time.
        /// </summary>
        void Start()
        {
            if (_currentBehaviorTree == null)
            {
                _currentBehaviorTree = gameObject.AddComponent<BehaviorTree>();

                _currentBehaviorTree.BehaviorName = "ActionRunner";
                _currentBehaviorTree.StartWhenEnabled = false;

            }

            if (pendingHandleStart)
            {
                _currentBehaviorTree.OnBehaviorStart += OnBehaviorStart;
            }
            if (pendingHandleEnd)
            {
                _currentBehaviorTree.OnBehaviorEnd += OnBehaviorEnd;
            }
            if (pendingHandleRestart)
            {
                _currentBehaviorTree.OnBehaviorRestart += OnBehaviorRestart;
            }
        }

        // Update is called once per frame
        void Update()
        {
        }

        public bool HasBehaviorTree()
        {
            return _currentBehaviorTree != null;
        }

        /// <summary>
        /// Handlers are subscribed only while no callback is stored. A later call with a callback
        /// already set just replaces the delegate, and its handle flags have no effect. For
        /// example, calling first with handleEnd true and then with handleEnd false leaves the end
        /// handler attached.
        /// </summary>
        public void SetBehaviorEvent(OnBehaviorTreeEvent eventcallback, bool handleStart, bool handleEnd, bool handleRestart)
        {
            if (behaviorTreeEventCallback == null)
            {
                // With no tree yet, the handle flags are kept and Start subscribes them.
                if (_currentBehaviorTree != null)
                {
                    if (handleStart)
                    {
                        _currentBehaviorTree.OnBehaviorStart += OnBehaviorStart;//行为树开始事件回调
                    }

                    if (handleEnd)
                    {
                        _currentBehaviorTree.OnBehaviorEnd += OnBehaviorEnd;//行为树结束事件回调
                    }

                    if (handleRestart)
                    {
                        _currentBehaviorTree.OnBehaviorRestart += OnBehaviorRestart;//行为树重新执行事件回调
                    }
                }
                else
                {
                    pendingHandleStart = handleStart;
                    pendingHandleEnd = handleEnd;
                    pendingHandleRestart = handleRestart;
                }
            }

            behaviorTreeEventCallback = eventcallback;
        }

        /// <summary>
        /// StartCoroutine cannot run on an inactive object, so end events that arrive while the
        /// object is inactive are dropped.
        /// </summary>
        public void OnBehaviorEnd(Behavior behavior)
        {
            if (gameObject.activeSelf)
            {
                StartCoroutine(OnBehaviorEndDelay());
            }
        }

        /// <summary>
        /// The first wait ends the current frame and the second ends the next one. The end
        /// notification therefore reaches the callback at the end of the following frame, not
        /// inside the tree's own end handling.
        /// </summary>
        IEnumerator OnBehaviorEndDelay()
        {
            yield return new WaitForEndOfFrame();
            yield return new WaitForEndOfFrame();

            OnBehaviorEvent(const_behaviorTreesEnd);
        }

        //actor behavior实现以下三个函数: OnBehaviorEnd   OnBehaviorStart   OnBehaviorRestart
        public void OnBehaviorStart(Behavior behavior)
        {
            OnBehaviorEvent(const_behaviorTreesStart);
        }

        public void OnBehaviorRestart(Behavior behavior)
        {
            OnBehaviorEvent(const_behaviorTreesRestart);
        }

        /// <summary>
        /// Returns the callback's result. It returns 1 when no callback is set, or when the
        /// callback throws; the exception is logged and not rethrown.
        /// </summary>
        public int OnBehaviorEvent(string eventname)
        {
            if (behaviorTreeEventCallback != null)
            {
                try
                {
                    return behaviorTreeEventCallback(eventname);
                }
                catch (Exception ex)
                {
                    Debug.LogException(ex);
                }
            }
            return 1;
        }

        /// <summary>
        /// Returns false when there is no tree or when ExternalBehaviorTreeManager has no entry for
        /// the name. In that case currentBehaviorName keeps its old value. Calling twice with the
        /// same accepted name sets ExternalBehavior only once.
        /// </summary>
        public bool SetCurrentBehavior(string name)
        {
            if (_currentBehaviorTree == null)
                return false;
            if (currentBehaviorName == name)
                return true;

            ExternalBehaviorTreeInfo info = ExternalBehaviorTreeManager.GetExternalBehaviorTree(name);
            if (info == null)
                return false;
            currentBehaviorName = name;
            _currentBehaviorTree.ExternalBehavior = info.ebt;
            return true;
        }

        /// <summary>
        /// Reports false only when there is no tree. A true result means EnableBehavior was called,
        /// not that the tree is running.
        /// </summary>
        public bool EnableBehavior()
        {
            if (_currentBehaviorTree == null)
            {
                return false;
            }
            _currentBehaviorTree.EnableBehavior();
            return true;
        }

        /// <summary>
        /// The pause argument is passed straight to the tree's DisableBehavior.
        /// </summary>
        public bool DisableBehavior(bool pause)
        {
            if (_currentBehaviorTree == null)
            {
                return false;
            }
            _currentBehaviorTree.DisableBehavior(pause);
            return true;
        }

        /// <summary>
        /// -1 stands for no tree. Any other value is the numeric value of the tree's
        /// ExecutionStatus enum.
        /// </summary>
        public int GetBehaviorState()
        {
            if (_currentBehaviorTree == null)
            {
                return -1;
            }

            return (int)_currentBehaviorTree.ExecutionStatus;
        }


        /// <summary>
        /// This and the following typed setters return silently when there is no tree, so values
        /// set before Start creates one are not kept.
        /// </summary>
        public void SetBehaviorValueInt(string key, int value)
        {
            if (_currentBehaviorTree == null)
                return;

            _currentBehaviorTree.SetVariableValue(key, value);
        }

        public void SetBehaviorValueBool(string key, bool value)
        {
            if (_currentBehaviorTree == null)
                return;

            _currentBehaviorTree.SetVariableValue(key, value);
        }

        public void SetBehaviorValueFloat(string key, float value)
        {
            if (_currentBehaviorTree == null)
                return;

            _currentBehaviorTree.SetVariableValue(key, value);
        }

        public void SetBehaviorValueString(string key, string value)
        {
            if (_currentBehaviorTree == null)
                return;

            _currentBehaviorTree.SetVariableValue(key, value);
        }

        public void SetBehaviorValueTransform(string key, Transform value)
        {
            if (_currentBehaviorTree == null)
                return;

            _currentBehaviorTree.SetVariableValue(key, value);
        }

        public void SetBehaviorValueVector3(string key, Vector3 value)
        {
            if (_currentBehaviorTree == null)
                return;

            _currentBehaviorTree.SetVariableValue(key, value);
        }

        public void SetBehaviorValueStringArray(string key, string[] value)
        {
            if (_currentBehaviorTree == null)
                return;

            _currentBehaviorTree.SetVariableValue(key, value);
        }

        /// <summary>
        /// As with the setters, events sent while there is no tree are dropped without notice.
        /// </summary>
        public void SendBehaviorEvent(string eventname)
        {
            if (_currentBehaviorTree == null)
                return;
            _currentBehaviorTree.SendEvent(eventname);
        }

        public void SendBehaviorEventString(string eventname, string value)
        {
            if (_currentBehaviorTree == null)
                return;
            _currentBehaviorTree.SendEvent<string>(eventname, value);
        }

        public void SendBehaviorEventVector3(string eventname, Vector3 value)
        {
            if (_currentBehaviorTree == null)
                return;
            _currentBehaviorTree.SendEvent<Vector3>(eventname, value);
        }

        public void SendBehaviorEventStringString(string eventname, string value0, string value1)
        {
            if (_currentBehaviorTree == null)
                return;
            _currentBehaviorTree.SendEvent<string, string>(eventname, value0, value1);
        }

        public void SendBehaviorEventStringVector3(string eventname, string value0, Vector3 value1)
        {
            if (_currentBehaviorTree == null)
                return;
            _currentBehaviorTree.SendEvent<string, Vector3>(eventname, value0, value1);
        }

        public void SendBehaviorEventVector3Vector3(string eventname, Vector3 value0, Vector3 value1)
        {
            if (_currentBehaviorTree == null)
                return;
            _currentBehaviorTree.SendEvent<Vector3, Vector3>(eventname, value0, value1);
        }

        public void SendBehaviorEventStringArray(string eventname, string[] value)
        {
            if (_currentBehaviorTree == null)
                return;
            _currentBehaviorTree.SendEvent<string[]>(eventname, value);
        }

        /// <summary>
        /// Despite the parameter name, the string is looked up as a variable name. Without a tree
        /// the result is Vector3.zero. Otherwise the variable's value is cast directly to Vector3.
        /// </summary>
        public Vector3 GetBehaviorValueVector3(string eventname)
        {
            if (_currentBehaviorTree == null)
                return Vector3.zero;
            return (Vector3)_currentBehaviorTree.GetVariable(eventname).GetValue();
        }

        void OnDrawGizmosSelected()
        {
        }
    }
}
