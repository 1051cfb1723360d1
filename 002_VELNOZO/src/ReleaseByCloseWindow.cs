/*
 * Requests an asset release each time a UI window is destroyed, then restarts every checker's
 * timer. Subscribing and unsubscribing both depend on the value of isOn at the time of each call.
 */
using MessageSystem;

public class ReleaseByCloseWindow : ReleaseBase
{
    public ReleaseByCloseWindow(bool isOn)
    {
        this.isOn = isOn;
    }

    public override void Init(ReleaseManagerFace face)
    {
        base.Init(face);
        if (isOn)
        {
            MsgDispatcher.AddEventListener(GlobalEventType.UI_WINDOWDESTROY,OnUIWindowDestroy);
        }
    }

    public override void OnDestroy()
    {
        if (isOn)
        {
            MsgDispatcher.RemoveEventListener(GlobalEventType.UI_WINDOWDESTROY, OnUIWindowDestroy);
        }
    }

    private void OnUIWindowDestroy(params object[] parms)
    {
        DoReleaseAction(CSTRING.GET_CN(12));
        face.ResetAllChecker();
    }
}
