/*
 * Receives EasyTouch callbacks at the start, during, and end of a swipe gesture.
 */
using HedgehogTeam.EasyTouch;

namespace obdeRex
{
    public interface EasyTouchSwipeInterface
    {
        void On_SwipeStart(Gesture gesture);
        void On_Swipe(Gesture gesture);
        void On_SwipeEnd(Gesture gesture);
    }
}
