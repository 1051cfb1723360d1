/*
 * Moves an object around an axis each frame and, in the combined mode, also spins it about its own
 * Y axis. The orbit angle advances at speedAround degrees per second. The target point is
 * radiusVect rotated by that angle around axisVector, placed around either the starting world
 * position or the parent's origin, and the object moves toward the target by at most speedAround
 * units per second. The lateUpdate flag chooses whether this runs in Update or LateUpdate, so it
 * runs once per frame either way.
 */
using UnityEngine;

public class PositionRotateAboutAxis : MonoBehaviour
{
    public enum RotateMode
    {
        eRotateAround,
        eRotateSelfAndAround,
        /// <summary>
        /// BothAxis is an alias with the same value as eRotateSelfAndAround.
        /// </summary>
        BothAxis = eRotateSelfAndAround,
    }
    public RotateMode mode;
    public Vector3 axisVector = Vector3.forward;
    public float speedAround = 50f;

    //rotate around axis
    public Vector3 radiusVect = new Vector3(0, 1, 1);

    //rotate selfself
    public float speedSelf = 50f;
    Vector3 offset = new Vector3(0, 0, 0);
    public float startAngle;

    public bool useWorldPosition;

    bool m_isStartAngleSet = true;
    float angle = 0;
    Vector3 m_center;
    void RotateAround()
    {
        angle += Time.deltaTime*speedAround;
        // The first call overrides the accumulated angle with startAngle and captures the current
        // world position as the orbit centre, which is never updated afterwards.
        if (m_isStartAngleSet)
        {
            angle = startAngle;
            m_isStartAngleSet = false;
            m_center = transform.position;
        }
        // Example: speedAround 50 at a 0.02 s frame advances the angle by 1 degree and allows the
        // object to move at most 1 unit toward the new target.
        offset = Quaternion.AngleAxis(angle, axisVector) * radiusVect;
        if (useWorldPosition)
        {
            // The target is the starting position plus offset, so the object orbits a fixed
            // centre.
            transform.position = Vector3.MoveTowards(transform.position,
                                                     m_center + offset, Time.deltaTime * speedAround);
        }
        else
        {
            // In local mode the orbit is around the parent's origin, not the starting position, so
            // an object that starts elsewhere first travels toward the circle.
            transform.localPosition = Vector3.MoveTowards(transform.localPosition,
                                                     offset, Time.deltaTime*speedAround );
        }
    }

    public bool lateUpdate;
    private void Update_Impl()
    {
        switch (mode)
        {
            case RotateMode.eRotateAround:
                RotateAround();
                break;
            case RotateMode.eRotateSelfAndAround:
                RotateAround();
                // The self spin happens after the orbit step and uses speedSelf degrees per second
                // around the local Y axis.
                transform.Rotate(0,speedSelf*Time.deltaTime,0,Space.Self);
                break;
        }
    }

    void Update()
    {
        if (!lateUpdate)
        {
            Update_Impl();
        }
    }

    void LateUpdate()
    {
        if (lateUpdate)
        {
            Update_Impl();
        }
    }
}
