/*
 * Hosts one model created through EntityManager as a child of this transform and forwards
 * animation, effect, color, flip and mount calls to it. CreateModel builds a 2D body that is
 * turned to face the main logic camera; CreateObject builds a 3D object. Both first dispose any
 * current model, so one instance holds at most one model. hasModel is set only when the manager
 * returns an entity, and most calls do nothing without it; calls meant for 2D bodies also skip 3D
 * actors. A VELNOZOBoxCollider is added on demand and sized with the scale last given to the
 * model.
 */
using Common;
using ConfigData;
using EntitySystem;
using UnityEngine;
using UnityEngine.Events;

namespace VELNOZO
{
    /// <summary>
    /// 场景实体
    /// </summary>
    public class VELNOZOSceneEntity : MonoBehaviour
    {
        /// <summary>
        /// ID of the current body or object. AddModelBoxCollider looks up its body config with it,
        /// and DisposeModel resets it to 0.
        /// </summary>
        protected int m_objID;
        protected GameObject model { get; set; }
        protected EntitySystem.Entity entity { get; set; }
        /// <summary>
        /// True only after a create call received a non-null entity. Methods that use entity after
        /// checking only this flag rely on that.
        /// </summary>
        protected bool hasModel;
        
        /// <summary>
        /// Created lazily by AddBoxCollider on this GameObject and destroyed together with the
        /// model.
        /// </summary>
        protected VELNOZOBoxCollider m_boxCollider = null;
        /// <summary>
        /// Scale last applied to the model: the CreateModel argument, 1 for 3D objects, or the
        /// value from SetScale. It is passed to the collider so box sizes follow the model.
        /// </summary>
        private float entityScale;
        /// <summary>
        /// 创建动态模型
        /// </summary>
        /// <param name="bodyID"></param>
        /// <param name="slots"></param>
        /// <param name="sortingLayer">排序层级</param>
        /// <param name="sortOrder">实际比较参数</param>
        /// <param name="scale"></param>
        /// <param name="onLoadFinish"></param>
        /// <param name="small"></param>
        public void CreateModel(int bodyID, int[] slots, string sortingLayer, int sortOrder = 1, float scale = 0.4f, System.Action onLoadFinish = null, bool small = false)
        {
            // Clears any earlier model and collider and resets this transform's rotation and scale
            // before requesting the new entity.
            DisposeModel();
            m_objID = bodyID;
            entity = SharedSingletonBehaviour<EntityManager>.Instance.AddEntity(bodyID, slots, sortingLayer, scale, false, onLoadFinish, small);
            if (entity != null)
            {
                entityScale = scale;
                model = entity.gameObject;
                // With worldPositionStays false the entity keeps its local values under this
                // transform; zeroing localPosition then centers it here.
                model.transform.SetParent(transform, false);
                model.transform.localPosition = Vector3.zero;
                hasModel = true;
                // Sort order and camera facing are applied only after hasModel is set, because
                // both methods check it.
                SetOrder(sortOrder);
                LookAtCamera();
            }
        }

        /// <summary>
        /// 创建动态模型(3D模型)
        /// </summary>
        /// <param name="objID"></param>
        /// <param name="onLoadFinish"></param>
        public void CreateObject(int objID, int sortOrder = 1, System.Action<int> onLoadFinish = null)
        {
            DisposeModel();
            m_objID = objID;
            entity = SharedSingletonBehaviour<EntityManager>.Instance.Add3DEntity(objID, onLoadFinish);
            if (entity != null)
            {
                model = entity.gameObject;
                model.transform.SetParent(transform, false);
                model.transform.localPosition = Vector3.zero;
                // 3D objects take no scale argument, so colliders added later use a scale of 1.
                entityScale = 1;
                hasModel = true;
                // SetOrder skips 3D actors, and no camera facing is applied to them.
                SetOrder(sortOrder);
            }
        }


        public void AddModelBoxCollider(int[] boxParams_, int layer = 0)
        {
            // A model is required because the box is sized from its body config.
            if (!hasModel)
                return;

            dbbodyconfig config = Singleton<DragonBonesConfig>.Instance().GetDBBodyConfig(m_objID);
            if (config != null)
            {
                Vector2 size;
                if (config.size != null)
                {
                    // config.size holds width, then height; without it the box is 1 by 1. Example:
                    // a size of {2, 3} gives an offset of (0, 1.5), lifting the box so its bottom
                    // edge sits at the model origin.
                    size = new Vector2(config.size[0], config.size[1]);
                }
                else
                {
                    size = Vector2.one;
                }
                
                Vector2 offset = new Vector2(0, size.y / 2f);
                AddBoxCollider(size, offset, boxParams_, layer);
            }
            else
            {
                Debug.LogError(string.Format("spine身体配置：【{0}】不存在", m_objID));
            }
        }
        /// <summary>
        /// 添加碰撞盒子
        /// </summary>
        public void AddBoxCollider(Vector2 size, Vector2 offset, int[] boxParams, int layer = 0)
        {
            if (!hasModel)
                return;
            // The component is added once; later calls go to the same instance.
            if (m_boxCollider == null)
            {
                m_boxCollider = gameObject.AddComponent<VELNOZOBoxCollider>();
            }
            m_boxCollider.AddBoxCollider(size, offset, entityScale, boxParams, layer);
        }

        protected void ResetBoxColliderScale(float scale)
        {
            // Keeps entityScale in step with the model, so a collider added afterwards also starts
            // at the new scale.
            entityScale = scale;
            if (m_boxCollider != null)
            {
                m_boxCollider.ResetScale(entityScale);
            }
        }
        /// <summary>
        /// 移除动态模型
        /// </summary>
        public void RemoveModel()
        {
            DisposeModel();
        }

        /// <summary>
        /// 设置动态模型可见性
        /// </summary>
        /// <param name="visible"></param>
        public void SetVisible(bool visible)
        {
            // Only forwards when the model's active state differs from the request.
            if (hasModel && model.activeInHierarchy != visible)
            {
                entity.SetVisible(visible);
            }
        }

        /// <summary>
        /// 释放模型
        /// </summary>
        protected void DisposeModel()
        {
            // The collider is released first, whether or not a model exists.
            if (m_boxCollider != null)
            {
                m_boxCollider.Dispose();
                Destroy(m_boxCollider);
                m_boxCollider = null;
            }

            if (hasModel)
            {
                // An entity is returned to EntityManager by its GUID; only a model without an
                // entity is destroyed here directly.
                if (entity != null)
                {
                    SharedSingletonBehaviour<EntityManager>.Instance.RemoveEntity(entity.GUID);
                    entity = null;
                }
                else if (model)
                {
                    Destroy(model);
                }
                model = null;
                hasModel = false;
                //由于entity 在战斗实体管理的entity的挂节点上 transform.localPosition的值会变化 会导致模型坐标错误 移除时将rotation 和localScale 全部重置
                Transform trans = transform;
                trans.rotation = Quaternion.Euler(Vector3.zero);
                trans.localScale = Vector3.one;
            }
            m_objID = 0;
        }

        protected void LookAtCamera()
        {
            // Only 2D bodies are turned, and only when the main logic camera exists. LookRotation
            // takes the camera's forward as forward and world Z as up.
            if (hasModel && entity != null && !entity.Is3DActor && GameFrame.MainLogicCamera)
            {
                Quaternion qua = Quaternion.LookRotation(GameFrame.MainLogicCamera.transform.forward, Vector3.forward);
                transform.rotation = qua;
            }
        }

        private void OnDestroy()
        {
            DisposeModel();
        }

        public void SetOrder(int order)
        {
            if (hasModel && entity && !entity.Is3DActor)
            {
                entity.SetSortingOrder(order);
            }
        }

        public void SetShaderRenderQueue(int renderQueue, int zTest)
        {
            if (hasModel && entity && !entity.Is3DActor)
            {
                entity.SetShaderRenderQueue(renderQueue, zTest);
            }
        }

        #region 公共接口
        /// <summary>
        /// 播放动画
        /// </summary>
        /// <param name="nStateID"></param>
        /// <param name="speed">速度</param>
        /// <param name="callback">结束回调</param>
        public void PlayAnimation(int nStateID, float speed = 1, UnityAction<int> callback = null)
        {
            if (hasModel)
            {
                // A negative state ID stops the animator instead of playing a state.
                if (nStateID >= 0)
                {
                    if (entity != null)
                    {
                        entity.RunAnimator(nStateID, speed, callback);
                    }
                }
                else
                {
                    if (entity != null)
                    {
                        entity.StopAnimator();
                    }
                }
            }
        }
        /// <summary>
        /// 冻结动作
        /// </summary>
        /// <param name="nStateID">停止哪个动作播放，为空则停止所有动作</param>
        /// <param name="progress">冻结到动作帧的哪个进度</param>
        public void FreezeAnimation(int nStateID = -1, float progress = 0f)
        {
            if (hasModel && entity != null)
            {
                entity.StopAnimator(nStateID, progress);
            }
        }
        /// <summary>
        /// 水平方向翻转
        /// </summary>
        /// <param name="isFlip"></param>
        public void FlipX(bool isFlip)
        {
            if (hasModel && entity != null && !entity.Is3DActor)
            {
                entity.SetFlipX(isFlip);
            }
        }

        /// <summary>
        /// 垂直方向翻转
        /// </summary>
        /// <param name="isFlip"></param>
        public void FlipY(bool isFlip)
        {
            if (hasModel && entity != null && !entity.Is3DActor)
            {
                entity.SetFlipY(isFlip);
            }
        }

        /// <summary>
        /// 垂直方向和水平方向翻转
        /// </summary>
        /// <param name="isFlipX"></param>
        /// <param name="isFlipY"></param>
        public void FlipXY(bool isFlipX, bool isFlipY)
        {
            if (hasModel && entity != null && !entity.Is3DActor)
            {
                entity.SetFlipX(isFlipX);
                entity.SetFlipY(isFlipY);
            }
        }

        /// <summary>
        /// 设置3D模型的旋转值
        /// </summary>
        /// <param name="rotation"></param>
        /// 
        public void SetRotation(Vector3 rotation)
        {
            if (hasModel && entity != null && entity.Is3DActor)
            {
                // The rotation goes on the model child, not on this transform, so LookAtCamera and
                // DisposeModel's reset do not affect it.
                model.transform.localRotation = Quaternion.Euler(rotation);
            }
        }

        /// <summary>
        /// 设置模型特效旋转值
        /// </summary>
        /// <param name="handle"></param>
        /// <param name="rotation"></param>
        public void RotationEffect(int handle, Vector3 rotation)
        {
            // Effect methods check only entity, not hasModel.
            if (entity)
            {
                entity.RotationEffect(handle, rotation);
            }
        }
        /// <summary>
        /// 播放特效
        /// </summary>
        /// <param name="effectID"></param>
        /// <param name="offset"></param>
        /// <param name="scale"></param>
        /// <returns>特效句柄，播放失败返回-1</returns>
        public int PlayEffect(int effectID, Vector3 offset, Vector3 scale, bool attach = true)
        {
            if (entity)
            {
                return entity.PlayEffect(effectID, offset, scale, attach, true);
            }
            return -1;
        }

        /// <summary>
        /// 在挂接节点上播放特效
        /// </summary>
        /// <param name="effectID"></param>
        /// <param name="offset"></param>
        /// <param name="scale"></param>
        /// <returns>特效句柄，播放失败返回-1</returns>
        public int PlayEffectOnActor(int effectID, string hangPoint, Vector3 offset, Vector3 scale)
        {
            if (entity)
            {
                return entity.PlayEffectOnActor(effectID, hangPoint, offset, scale);
            }
            return -1;
        }

        public void StopEffectOnActor(int id)
        {
            if (entity)
            {
                entity.RemoveEffectOnActor(id);
            }
        }

        /// <summary>
        /// 改变颜色
        /// </summary>
        /// <param name="color"></param>
        /// <param name="duration"></param>
        /// <param name="callback"></param>
        public void ChangeColor(Color color, float duration, System.Action callback = null)
        {
            // Without a model the callback is never called. With a model but no entity, it is
            // called at once so the caller still gets completion.
            if (!hasModel)
                return;

            if (entity != null)
            {
                // A zero or negative duration sets the color immediately and runs the callback
                // synchronously; otherwise the entity fades and receives the callback.
                if (duration <= 0)
                {
                    entity.SetColor(color);
                    if (callback != null)
                    {
                        callback();
                    }
                }
                else
                {
                    entity.FadeToColor(color, duration, callback);
                }
            }
            else
            {
                if (callback != null)
                {
                    callback();
                }
            }
        }

        /// <summary>
        /// 挂接
        /// </summary>
        /// <param name="id"></param>
        /// <param name="slots"></param>
        /// <param name="hp"></param>
        /// <param name="scale"></param>
        /// <param name="offset"></param>
        /// <param name="callback"></param>
        public void Mount(int id, int[] slots, string hp, float scale, Vector3 offset, System.Action callback = null)
        {
            if (hasModel && entity != null && !entity.Is3DActor)
            {
                entity.Mount(id, slots, hp, scale, offset, callback);
            }
        }

        /// <summary>
        /// 重置挂接
        /// </summary>
        public void UnMount()
        {
            if (hasModel && entity != null && !entity.Is3DActor)
            {
                entity.UnMount();
            }
        }

        /// <summary>
        /// 设置屏幕坐标
        /// </summary>
        /// <param name="position"></param>
        public void SetPosition(Vector3 position)
        {
            transform.position = position;
            // Each move re-applies camera facing for 2D bodies.
            LookAtCamera();
        }

        /// <summary>
        /// 通过偏移量获取模型身体在世界坐标中的坐标位置
        /// </summary>
        /// <param name="offset"></param>
        /// <returns></returns>
        public Vector3 TransformPosition(Vector3 offset)
        {
            if (hasModel)
            {
                // With a model, the offset is read in the model's local space, so its scale and
                // rotation apply. For an unrotated model with transform scale 0.4, (0, 1, 0) lands
                // 0.4 units above it. Without a model, the offset is simply added.
                return model.transform.TransformPoint(offset);
            }
            else
            {
                return transform.position + offset;
            }
        }

        /// <summary>
        /// 设置偏移
        /// </summary>
        /// <param name="offset"></param>
        public void SetOffset(Vector3 offset)
        {
            if (hasModel)
            {
                // Moves the entity within this transform; the create calls place it at local zero.
                entity.transform.localPosition = offset;
            }
        }

        /// <summary>
        /// 显示阴影
        /// </summary>
        /// <param name="show"></param>
        public void ShowShadow(bool show)
        {
            if (hasModel)
            {
                entity.ShowShadow(show);
            }
        }

        /// <summary>
        /// 获取挂节点的Transform
        /// </summary>
        /// <param name="slot"></param>
        /// <returns></returns>
        public Transform GetSlotTransform(string slot)
        {
            if (hasModel)
            {
                return entity.GetSlotTransform(slot);
            }
            return null;
        }


        /// <summary>
        /// 设置实体模型的SlotName下面的的子部件显示
        /// </summary>
        /// <param name="slotName"></param>
        /// <param name="iconName"></param>
        public void SetSlotIcon(string slotName, string iconName)
        {
            if (hasModel)
            {
                entity.ChangeSlotImage(slotName, iconName);
            }
        }

        /// <summary>
        /// 设置缩放值
        /// </summary>
        /// <param name="scale"></param>
        public void SetScale(float scale)
        {
            if (hasModel)
            {
                entity.SetScale(scale);
                // The collider scale is updated as well, so its boxes stay matched to the model.
                ResetBoxColliderScale(scale);
            }
        }

        /// <summary>
        /// 设置是否冻结保持当前动画(自动复位Animation动画)
        /// </summary>
        /// <param name="freeze"></param>
        public void SetFreeze(bool freeze)
        {
            if (hasModel)
            {
                entity.SetFreezeAnimation(freeze);
            }
        }
        #endregion
    }
}
