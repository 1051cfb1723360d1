using DG.Tweening;
using LuaInterface;
using UnityEngine;

namespace Lua
{
    /// <summary>
    /// Object that wraps a Tween associated with DOTween Sequence.
    /// You can avoid using this by simply working on Sequence independently.
    /// But this class makes it more convenient to handle sequenced tweens to interact with outside world.
    /// E.g., you can use SequenceProxy.Append(tweenProxy) or SequenceProxy.Insert(time, tweenProxy)
    /// to achieve what you can do with Sequence.Append() or Sequence.Insert(), etc.
    /// </summary>
    public class SequenceProxy : TweenProxy
    {
        protected Sequence m_Sequence;

        public SequenceProxy() : base()
        {
            // A new Sequence is created empty; DOTween starts playing it on its own unless it is
            // paused or its auto-play setting is changed.
            m_Sequence = DOTween.Sequence();
            // Stored in both fields so the base class methods work without knowing the proxy is a
            // sequence.
            m_Tween = m_Sequence;
        }
        
        internal SequenceProxy(Sequence input) : base(input)
        {
            m_Sequence = input;
        }
        
        /// <summary>
        /// Appends to play specified Tween at the end of the Sequence
        /// </summary>
        /// <param name="s"></param>
        public void Append(TweenProxy s)
        {
            // DOTween takes ownership of the nested tween; once it sits in a sequence, controlling
            // s directly should not be expected to affect its playback.
            m_Sequence.Append(s.tween);
        }

        /// <summary>
        /// Inserts to play specified Tween at the given time in the Sequence
        /// </summary>
        /// <param name="atPosition"></param>
        /// <param name="s"></param>
        public void Insert(float atPosition, TweenProxy s)
        {
            // atPosition is in seconds from the sequence start; e.g. Insert(0.5, t) starts t half
            // a second in, overlapping whatever plays then.
            m_Sequence.Insert(atPosition, s.tween);
        }

        /// <summary>
        /// Inserts to play specified Tween at the same time as its predecessor in the Sequence
        /// </summary>
        /// <param name="s"></param>
        public void Join(TweenProxy s)
        {
            m_Sequence.Join(s.tween);
        }
    
        /// <summary>
        /// Inserts to play specified Tween at the beginning of the Sequence
        /// (all other Tweens in the Sequence will play delayed by the duration of this one).
        /// </summary>
        /// <param name="s"></param>
        public void Prepend(TweenProxy s)
        {
            m_Sequence.Prepend(s.tween);
        }
    
        /// <summary>
        /// Appends an interval to the Sequence
        /// </summary>
        /// <param name="time"></param>
        public void AppendInterval(float time)
        {
            m_Sequence.AppendInterval(time);
        }

        /// <summary>
        /// Appends a callback to the Sequence
        /// </summary>
        /// <param name="callback"></param>
        public void AppendCallback(TweenCallback callback)
        {
            m_Sequence.AppendCallback(callback);
        }
        
        /// <summary>
        /// Sets the amount of loops the tween will play
        /// and how the loops will behave </summary>
        /// <param name="type"> Loop type. Determines how the loops are played:
        /// {@link DG.Tweening.LoopType.Restart}: each cycle starts from the beginning;
        /// {@link DG.Tweening.LoopType.Yoyo}: each cycle plays backwards from where it ended (A to B then B to A);
        /// {@link DG.Tweening.LoopType.Incremental}: each cycle adds the final value to the starting value, therefore tweening infinitely in the same direction.</param>
        public void SetLoops(int loops, LoopType type)
        {
            // Passing -1 as loops repeats forever; Incremental applies to the whole sequence, not
            // each nested tween.
            m_Sequence.SetLoops(loops, type);
        }
    }
}
