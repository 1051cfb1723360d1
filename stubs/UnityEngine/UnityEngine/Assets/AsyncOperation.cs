// Stand-in for UnityEngine.AsyncOperation: work that finishes over frames; `yield return op` waits
// until isDone. Running operations are stepped at the start of each frame (EngineLoop.frameStarted).
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class AsyncOperation : YieldInstruction
    {
        static readonly List<AsyncOperation> s_Running = new List<AsyncOperation>();

        bool m_IsDone;

        static AsyncOperation()
        {
            EngineLoop.frameStarted += UpdateAll;
        }

        public bool isDone { get { return m_IsDone; } }

        public virtual float progress { get { return m_IsDone ? 1f : 0f; } }

        public bool allowSceneActivation { get; set; } = true;

        internal override bool KeepWaiting()
        {
            return !m_IsDone;
        }

        // Queues the operation; it is stepped from the next frame on.
        internal void Begin()
        {
            s_Running.Add(this);
        }

        // One step of the work, once a frame; true when it has finished.
        internal virtual bool Step()
        {
            return true;
        }

        internal void End()
        {
            s_Running.Remove(this);
            m_IsDone = true;
        }

        static void UpdateAll()
        {
            if (s_Running.Count == 0)
                return;
            foreach (var op in s_Running.ToArray())
            {
                if (!op.m_IsDone && op.Step())
                    op.End();
            }
        }
    }
}
