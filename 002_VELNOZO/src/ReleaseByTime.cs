/*
 * Requests an asset release every releaseIntervalTime seconds of accumulated frame time.
 * ResetAllChecker calls from other checkers restart this count as well.
 */
using UnityEngine;

public class ReleaseByTime : ReleaseBase
{
    public float releaseIntervalTime = 300.0f; private float mTime;

    public ReleaseByTime(bool isOn, float releaseTime)
    {
        this.isOn = isOn;
        releaseIntervalTime = releaseTime;
    }


    public override void Init(ReleaseManagerFace face)
    {
        base.Init(face);
    }

    public override void Update(float deltaTime)
    {
        mTime += deltaTime;
        // Strictly greater: with 300, the release comes on the first frame past 300 s.
        if (mTime > releaseIntervalTime)
        {
            DoReleaseAction(CSTRING.GET_CN(15));
            ResetChecker();
        }
    }
    public override void ResetChecker()
    {
        mTime = 0f;
    }
}
