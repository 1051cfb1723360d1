/*
 * Pins UI elements to a point in the 3D world and scales them by the height of the main logic
 * camera. InitObj follows a Transform and InitPos a fixed point; both go through InitCommon, which
 * copies the per-element offsets, reads the scale settings and applies scale and position once.
 * Each LateUpdate then rescales when the camera height has moved by more than updateHeightValue
 * and, while needFollow is set, recomputes each position by projecting the world point to the
 * screen with the logic camera and the screen point into the parent's local space with the UI
 * camera. Stop turns both updates off.
 */
using System.Collections.Generic;
using UnityEngine;

namespace VELNOZO
{
    public class VELNOZOFollowWorldTransform : MonoBehaviour
    {
        //要跟踪的目标
        public Transform           followTarget;

        public bool                isFollowPos;
        public Vector3             folloePos = Vector3.zero;

        /// <summary>
        /// Element i is placed with tagOffset[i] and uiOffset[i], so both offset lists need at
        /// least as many entries as this one.
        /// </summary>
        [SerializeField]  public List<RectTransform> posRectTransforms;     //添加属性拖动子节点
        public List<Vector2>       uiOffset    = new List<Vector2>();   //对每个条目做偏移
        public List<Vector3>       tagOffset   = new List<Vector3>();
        
        [SerializeField]  public List<RectTransform> scaleRectTransforms;   //添加属性拖动子节点
        /// <summary>
        /// -1 switches scaling off; 0, 1 and 2 pick the formulas in RefreshScale.
        /// </summary>
        public int                 scaleType   = -1;
        public float               baseScale   = 1f;
        public Vector2             scaleRange  = new Vector2(0.5f, 1f);

        public bool       needFollow;
        public float      defaultCameraHeight;
        public float      scaleRate;
        public float      updateHeightValue = 0.001f;
        
        
        /// <summary>
        /// Camera height at the last LateUpdate rescale; it starts at 0, so the first LateUpdate
        /// with scaling on rescales unless the camera sits within updateHeightValue of height 0.
        /// </summary>
        private float     m_cameraHeight;



        public void InitObj(Transform followTarget_, Vector3[] tagOffset_, Vector2[] uiOffset_, bool needFollow_ = false, float[] scaleCfg = null)
        {
            followTarget = followTarget_;
            isFollowPos = false;
            folloePos = Vector3.zero;

            InitCommon(tagOffset_, uiOffset_, needFollow_, scaleCfg);
        }
        
        public void InitPos(Vector3 followPos_, Vector3[] tagOffset_, Vector2[] uiOffset_, bool needFollow_ = false, float[] scaleCfg = null)
        {
            followTarget = null;
            isFollowPos = true;
            folloePos = followPos_;

            InitCommon(tagOffset_, uiOffset_, needFollow_, scaleCfg);
        }

        public void InitCommon(Vector3[] tagOffset_, Vector2[] uiOffset_, bool needFollow_ = false, float[] scaleCfg = null)
        {
            tagOffset.Clear();
            tagOffset.AddRange(tagOffset_);
            uiOffset.Clear();
            uiOffset.AddRange(uiOffset_);
            needFollow = needFollow_;

            
            // scaleCfg must hold at least six values, read by index below.
            if (scaleCfg != null)
            {
                scaleType = (int)scaleCfg[0];                           //0=近大远小， 1=远大近小， 2=视野平行缩放
                defaultCameraHeight = scaleCfg[1];                      //参考度量用的摄像机高度
                scaleRate = scaleCfg[2];                                //缩放系数
                baseScale = scaleCfg[3];                                //基准缩放系数
                scaleRange = new Vector2(scaleCfg[4], scaleCfg[5]);     //缩放范围
            }
            else
            {
                scaleType = -1;
            }
            
            // With no elements to scale or move, scaling and following are switched off so
            // LateUpdate does no work for them.
            if (scaleRectTransforms != null && scaleRectTransforms.Count > 0)
            {
                Camera camera = GameFrame.MainLogicCamera;
                if (camera != null)
                {
                    float cameraHeight = camera.transform.position.y;
                    RefreshScale(cameraHeight);
                }
                
            }
            else
                scaleType = -1;

            if (posRectTransforms != null && posRectTransforms.Count > 0)
            {
                RefreshPos();
            }
            else
                needFollow = false;
        }

        public void Stop()
        {
            needFollow = false;
            scaleType = -1;
            followTarget = null;
            isFollowPos = false;
            folloePos = Vector3.zero;
        }

        private void LateUpdate()
        {
            //先更新缩放
            if (scaleType >= 0)
            {
                Camera camera = GameFrame.MainLogicCamera;
                if (camera != null)
                {
                    float cameraHeight = camera.transform.position.y;
                    // The threshold keeps tiny camera movements from rescaling every frame.
                    if (Mathf.Abs(cameraHeight - m_cameraHeight) > updateHeightValue)
                    {
                        m_cameraHeight = cameraHeight;
                        RefreshScale(m_cameraHeight);
                    }
                    
                }
            }
            
            //然后更新位置
            if (needFollow)
            {
                RefreshPos();
            }
        }
        
        // 刷新位置
        private void RefreshPos()
        {
            // Does nothing while the logic camera is missing; the element positions then stay
            // where they were last placed.
            Camera camera = GameFrame.MainLogicCamera;
            if (camera != null)
            {
                for (int i = 0; i < posRectTransforms.Count; i++)
                {
                    //先获取基于世界坐标系的浮动坐标
                    Vector3 worldPosition;
                    // For a Transform target the offset is in the target's local space, so
                    // TransformPoint applies its position, rotation and scale; for a fixed point
                    // the offset is added in world space.
                    if (isFollowPos)
                        worldPosition = folloePos + tagOffset[i];
                    else
                        worldPosition = followTarget.TransformPoint(tagOffset[i]);
                    
                    //从世界转屏幕
                    var screenPosition = RectTransformUtility.WorldToScreenPoint(camera, worldPosition);
                    
                    //从屏幕转本地
                    Vector2 uiPos;
                    // The result is local to the element's parent, so it can be written straight
                    // into localPosition before the UI offset is added.
                    RectTransformUtility.ScreenPointToLocalPointInRectangle(posRectTransforms[i].parent as RectTransform, screenPosition, VELNOZOManager.Instance.UICamera, out uiPos);
                    posRectTransforms[i].localPosition = uiPos + uiOffset[i];
                }
            }
        }

        //更新缩放
        private void RefreshScale(float cameraHeight)
        {
            // With baseScale 1, defaultCameraHeight 20, scaleRate 0.01 and range (0.5, 1), a
            // camera at height 30 gives 1 − 10 × 0.01 = 0.9 for type 0, 1.1 clamped to 1 for type
            // 1, and 0.9 for type 2; any other type ignores the height and uses baseScale
            // unclamped. Every element gets the same uniform scale.
            Vector3 newScale;
            float scale = 1f;
            switch (scaleType)
            {
                case 0: //近大远小：摄像机越低，物体越大
                    scale = baseScale - (cameraHeight - defaultCameraHeight) * scaleRate;
                    scale = Mathf.Clamp(scale, scaleRange.x, scaleRange.y);
                    newScale = Vector3.one * scale;
                    break;
                case 1: //近小远大：摄像季越高，物体越大
                    scale = baseScale + (cameraHeight - defaultCameraHeight) * scaleRate;
                    scale = Mathf.Clamp(scale, scaleRange.x, scaleRange.y);
                    newScale = Vector3.one * scale;
                    break;
                case 2: //摄像机越偏离基准高度，物体越小
                    scale = baseScale - Mathf.Abs(cameraHeight - defaultCameraHeight) * scaleRate;
                    scale = Mathf.Clamp(scale, scaleRange.x, scaleRange.y);
                    newScale = Vector3.one * scale;
                    break;
                default: //固定比例
                    newScale = Vector3.one * baseScale;
                    break;
            }
            
            for (int i = 0; i < scaleRectTransforms.Count; i++)
            {
                var rt = scaleRectTransforms[i];
                rt.localScale = newScale;
            }
        }
    }
}
