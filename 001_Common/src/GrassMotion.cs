/*
 * Trigger-driven tilt for a grass object: entering a contact enables the component, touching tilts
 * it by up to MaxAngle, and leaving disables it and restores its local rotation.
 */
using UnityEngine;
using TriggerSystem;

public class GrassMotion : LocalTrigger
{
    public float MaxAngle = 60;
    public override void OnEnter(ITriggerContact contact)
    {
        base.OnEnter(contact);
        enabled = true;
    }
    public override void OnLeave(ITriggerContact contact)
    {
        base.OnLeave(contact);
        enabled = false;
        transform.localRotation = Quaternion.identity;
    }
    public override void OnExit(ITriggerContact contact)
    {
        base.OnExit(contact);
    }
    public override void OnTouchingSelf(ITriggerContact contact)
    {
        Vector3 dir = contact.ContactTransform.position - transform.position;
        float magnitude = dir.magnitude;

        // Closeness runs from 1 at the centre to 0 at TriggerRadius; for example, radius 2 and
        // distance 0.5 give 0.75, so a MaxAngle of 60 tilts 45 degrees.
        float dist = Mathf.Clamp(1.0f - magnitude / TriggerRadius, 0, 1);
        if (dist <= 1)
        {
            dir = Vector3.Cross(dir.normalized, Vector3.up);
            float angle = MaxAngle * dist;
            transform.rotation = Quaternion.AngleAxis(angle, dir);
        }
    }

    void OnCompleteRestore()
    {
    }
}
