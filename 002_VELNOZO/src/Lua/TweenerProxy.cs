using LuaInterface;
using DG.Tweening;

namespace Lua
{
    /// <summary>
    /// Object that wraps a Tween associated with DOTween Tweener.
    /// </summary>
    public class TweenerProxy : TweenProxy
    {
        private Tweener m_Tweener;
        internal Tweener tweener { get {return m_Tweener;} }

        public TweenerProxy(Tweener input) : base(input)
        {
            m_Tweener = input;
        }

        /// <summary>
        /// Sets the amount of loops the tweener will play
        /// and how the loops will behave </summary>
        /// <param name="type"> Loop type. Determines how the loops are played:
        /// {@link DG.Tweening.LoopType.Restart}: each cycle starts from the beginning;
        /// {@link DG.Tweening.LoopType.Yoyo}: each cycle plays backwards from where it ended (A to B then B to A);
        /// {@link DG.Tweening.LoopType.Incremental}: each cycle adds the final value to the starting value, therefore tweening infinitely in the same direction.</param>
        public void SetLoops(int loops, LoopType type)
        {
            // Loops set on a tween already nested in a sequence have no effect per DOTween's
            // rules.
            m_Tweener.SetLoops(loops, type);
        }
    }
}
