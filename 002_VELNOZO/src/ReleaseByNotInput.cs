/*
 * Requests an asset release after resetIntervalTime seconds with no key or mouse button pressed,
 * then restarts every checker's timer.
 */
using UnityEngine;

public class ReleaseByNotInput : ReleaseBase
{
    public float resetIntervalTime = 60.0f; public float mTime;
    public ReleaseByNotInput(bool isOn,float releaseTiem)
    {
        resetIntervalTime = releaseTiem;
        this.isOn = isOn;
    }
    
    public override void Update(float deltaTime)
    {
        // A press resets the count in that same frame, so with a 60 s limit, a press at 59 s
        // restarts the wait from zero.
        if (UpdateCheckInput())
        {
            mTime += deltaTime;
            if (mTime > resetIntervalTime)
            {
                DoReleaseAction(CSTRING.GET_CN(13));
                ResetChecker();
                face.ResetAllChecker();
            }
        }
        
    }

    public override void ResetChecker()
    {
        mTime = 0f;
    }

    private bool UpdateCheckInput()
    {
        if (Input.anyKeyDown)
        {
            ResetChecker();
            ShowTip(CSTRING.GET_CN(14));
            return false;
        }
        return true;
    }
}
