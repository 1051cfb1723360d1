/*
 * Base for the release checkers that ReleaseManagerFace owns, updates while IsOn is true, and
 * resets together. DoReleaseAction routes to the face's throttled release and does nothing until
 * Init has supplied a face.
 */
using UnityEngine;

public abstract class ReleaseBase
{
    protected ReleaseManagerFace face;

    public bool isOn = true;

    public bool IsOn
    {
        get { return isOn; }
        set { isOn = value; }
    }

    public virtual void Init(ReleaseManagerFace face)
    {
        this.face = face;
    }
    public virtual void Update(float deltaTime) { }
    public virtual void ResetChecker(){}

    public virtual void DoReleaseAction(string msg)
    {
        if (face != null)
        {
            face.DoReleaseAction();
            ShowTip(msg);
        }
    }

    public virtual void OnDestroy(){}
    protected void ShowTip(string msg)
    {
    }
}
