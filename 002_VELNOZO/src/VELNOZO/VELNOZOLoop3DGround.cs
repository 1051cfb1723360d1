/*
 * Base component for a looping 3D ground view. It wires the Unity lifecycle and EasyTouch events
 * to virtual hooks that subclasses fill in. Start calls Init, every Update calls UpdateTouch, and
 * OnDestroy detaches touch handling and then removes all entities. EnableTouch subscribes or
 * unsubscribes the four EasyTouch events, and the private handlers pass each gesture's screen
 * position to the matching hook. Entity, orbit, movement and rotation calls are empty or return -1
 * here.
 */
using System;
using HedgehogTeam.EasyTouch;
using UnityEngine;

namespace VELNOZO
{
/// <summary>
/// 无限循环的3D地图
/// </summary>
[ExecuteAlways]
[APILevel(200, "VELNOZOLoop3DGround by zs 20241015", null)]
public class VELNOZOLoop3DGround : MonoBehaviour
{
    public Camera Camera;
    public Transform TargetRoot;
    
    /// <summary>
    /// Tracks whether the EasyTouch handlers are attached, so OnDestroy knows whether to detach
    /// them.
    /// </summary>
    protected bool m_EnableTouch;

    void Start()
    {
        Init();
    }

    void Update()
    {
        UpdateTouch();
    }

    /// <summary>
    /// With ExecuteAlways this also runs in edit mode, so cleanup must not rely on play-mode-only
    /// state.
    /// </summary>
    void OnDestroy()
    {
        if (m_EnableTouch)
        {
            EnableTouch(false);
        }

        RemoveAllEntity();
    }

    protected virtual void Init()
    {
    }

    protected virtual void UpdateTouch()
    {
        
    }

    protected virtual void FlushPosition()
    {
        
    }

    protected virtual void OnTouchStart(Vector2 screenPos)
    {
        
    }

    protected virtual void OnTouchDown(Vector2 screenPos)
    {
        
    }

    protected virtual void OnTouchUp(Vector2 screenPos)
    {
        
    }

    protected virtual void ResetTouch()
    {
        
    }

    public virtual void EnableTouch(bool enable)
    {
        // Repeated calls with the same value do nothing, which keeps handlers from being added
        // twice.
        if (m_EnableTouch != enable)
        {
            // Touch state is cleared before the flag changes, in both directions.
            ResetTouch();

            m_EnableTouch = enable;

            // Without an EasyTouch instance the flag still changes but no handlers are attached or
            // removed.
            if (EasyTouch.instance != null)
            {
                if (m_EnableTouch)
                {
                    EasyTouch.On_TouchStart += On_TouchStart;
                    EasyTouch.On_TouchDown += On_TouchDown;
                    EasyTouch.On_TouchUp += On_TouchUp;
                    EasyTouch.On_Cancel += On_Cancel;
                }
                else
                {
                    EasyTouch.On_TouchStart -= On_TouchStart;
                    EasyTouch.On_TouchDown -= On_TouchDown;
                    EasyTouch.On_TouchUp -= On_TouchUp;
                    EasyTouch.On_Cancel -= On_Cancel;
                }
            }
        }
    }

    private void On_TouchStart(Gesture gesture)
    {
        OnTouchStart(gesture.position);
    }

    private void On_TouchDown(Gesture gesture)
    {
        OnTouchDown(gesture.position);
    }

    private void On_TouchUp(Gesture gesture)
    {
        OnTouchUp(gesture.position);
    }

    /// <summary>
    /// A cancelled touch goes through the same hook as a release, so subclasses handle both in one
    /// place.
    /// </summary>
    private void On_Cancel(Gesture gesture)
    {
        OnTouchUp(gesture.position);
    }

    public virtual void MoveToPosition(Vector3 dstPosition, float smoothTime, float maxSpeed, Action<int> onFinish, float stopThresHoldDist = 0.5f)
    {
    }

    /// <summary>
    /// The base version creates nothing and returns -1 as the entity ID.
    /// </summary>
    public virtual int AddEntity(int bodyID, int[] slots, string sortingLayer, Vector2 size, Vector3 pos, float scale, Action onLoadFinish)
    {
        return -1;
    }
    
    public virtual int AddEntity3D(int modelID, Vector2 size, Vector3 pos, Vector3 scale, Vector3 rot, Action<int> onLoadFinish)
    {
        return -1;
    }

    public virtual int AddOrbit(int index, int modelID, float radiu, float rotSpeed, float startAngle, float seflRotSpeed, Action<int> onLoadFinish)
    {
        return -1;
    }

    public virtual void SetSatelliteVisible(int index, bool visible)
    {
    }

    public virtual void RemoveEntity(int guid)
    {
    }
    
    public virtual void RemoveAllEntity()
    {
    }
    
    [APILevel(291, "2024-11-29 李四 自动旋转", null)]
    public virtual void SetAutoRotate(Vector3 autoSpeed)
    {
    }
}
}
