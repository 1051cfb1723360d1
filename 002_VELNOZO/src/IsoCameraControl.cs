/*
 * Camera for the iso tilemap scene. It can follow a target on x and y while keeping its own z,
 * runs MapManager's object culling check every frame when enableEnityCullingCheck is on, and
 * clamps positions given to either setter through MapManager.GetCameraClampPos.
 */
using UnityEngine;
using IsoTilemapGame;

public class IsoCameraControl : SceneCamera
{
    private Transform followTarget;
    private bool bFollow;

    public bool enableEnityCullingCheck = true;

    private void Update()
    {
        if(bFollow)
        {
            //镜头跟随主角
            Vector3 pos = followTarget.position;
            // The follow path writes the transform directly, so it does not pass through
            // GetCameraClampPos.
            transform.position = new Vector3(pos.x, pos.y, transform.position.z);
        }
        if(enableEnityCullingCheck)
            MapManager.CheckObjCulling();
    }

    public void SetFollowTarget(Transform target)
    {
        followTarget = target;
        //是否关闭自动跟随
        bFollow = target != null;
    }

    public override void SetPosition(Vector3 pos)
    {
        pos = MapManager.GetCameraClampPos(pos);
        base.SetPosition(pos);
    }

    public void SetCameraPosition(Vector3 pos)
    {
        pos = MapManager.GetCameraClampPos(pos);
        transform.position = pos;
    }
}
