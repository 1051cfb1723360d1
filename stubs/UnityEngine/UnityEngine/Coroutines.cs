// Stand-in for Unity's coroutine types: Coroutine (a running routine with its stack of nested
// enumerators), YieldInstruction (with the KeepWaiting hook that subclasses such as AsyncOperation
// override), CustomYieldInstruction, WaitForSeconds, WaitForEndOfFrame, WaitForFixedUpdate
// and WaitUntil.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class YieldInstruction
    {
        /// <summary>True while a coroutine that yielded this must not go on; checked once a frame.</summary>
        internal virtual bool KeepWaiting()
        {
            return false;
        }
    }

    public sealed partial class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour m_Owner;
        internal readonly IEnumerator m_Root;
        internal readonly string m_MethodName;
        internal readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        internal bool m_Done;
        /// <summary>What the routine waits for: null (next frame), a YieldInstruction or a Coroutine.</summary>
        internal object m_Wait;
        internal int m_WaitFrame;
        internal int m_WaitSerial;
        internal float m_WaitUntil;

        internal Coroutine(MonoBehaviour owner, IEnumerator root, string methodName)
        {
            m_Owner = owner;
            m_Root = root;
            m_MethodName = methodName;
            m_Stack.Push(root);
        }

        internal override bool KeepWaiting()
        {
            return !m_Done;
        }
    }

    public abstract partial class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }

        public object Current
        {
            get { return null; }
        }

        public bool MoveNext()
        {
            return keepWaiting;
        }

        public virtual void Reset()
        {
        }
    }

    /// <summary>The frame loop keeps the end time in the waiting coroutine, so that one instance can be
    /// yielded by several routines (the game caches them).</summary>
    public sealed partial class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;

        public WaitForSeconds(float seconds)
        {
            m_Seconds = seconds;
        }
    }

    public sealed partial class WaitForEndOfFrame : YieldInstruction
    {
    }

    public sealed partial class WaitForFixedUpdate : YieldInstruction
    {
    }

    public sealed partial class WaitUntil : CustomYieldInstruction
    {
        private readonly Func<bool> m_Predicate;

        public WaitUntil(Func<bool> predicate)
        {
            m_Predicate = predicate;
        }

        public override bool keepWaiting
        {
            get { return !m_Predicate(); }
        }
    }
}
