/*
 * Wraps one spawned world model under a holder GameObject and forwards display requests to the
 * model's Entity component when it has one. SetModel parents the model at the holder's origin and
 * caches the Entity. Most other calls do nothing until then, and DisposeModel undoes it. Facing
 * the camera, sorting order, flipping and mounting apply only to non-3D actors, while SetRotation
 * applies only to 3D actors. SetPosition re-aims the model at the camera after moving the holder,
 * so position and facing change together.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

namespace WorldObject
{
    public class WorldLODModel : MonoBehaviour
    {
        /// <summary>
        /// SetModel and DisposeModel keep this in step with Model, and the forwarding methods check
        /// it before touching Model.
        /// </summary>
        public bool HasModel;

        public string Key { get; protected set; }

        public GameObject Model { get; protected set; }
        public EntitySystem.Entity Entity { get; protected set; }

        protected Vector3 temp;
        public Dictionary<int, int> Effects { get; protected set; } = new();

        /// <summary>
        /// Also renames the holder GameObject to the key.
        /// </summary>
        public void SetKey(string key)
        {
            Key = key;
            name = key;
        }

        /// <summary>
        /// Places the model at the holder's local origin, so any offset has to be applied
        /// afterwards with SetOffset. When isEntity is set, the model is turned to face the camera
        /// straight away.
        /// </summary>
        public void SetModel(GameObject m, bool isEntity)
        {
            Model = m;
            m.transform.SetParent(transform, false);
            m.transform.localPosition = Vector3.zero;
            SetOrder(1);
            Entity = Model.GetComponent<EntitySystem.Entity>();
            HasModel = Model != null;
            if (isEntity)
            {
                LookAtCamera();
            }
        }

        public void SetVisible(bool visible)
        {
            // Only acts when the active state differs, so repeated calls with the same value are
            // cheap.
            if (HasModel && Model.activeInHierarchy != visible)
            {
                Model.SetActive(visible);
            }
        }

        /// <summary>
        /// An Entity-backed model goes back to the EntityManager by GUID instead of being destroyed
        /// directly, while a plain model is destroyed. The holder itself stays alive.
        /// </summary>
        public void DisposeModel()
        {
            if (HasModel)
            {
                if (Entity != null)
                {
                    Common.SharedSingletonBehaviour<EntitySystem.EntityManager>.Instance.RemoveEntity(Entity.GUID, 0);
                    Entity = null;
                }
                else
                {
                    Destroy(Model);
                }

                Model = null;
                HasModel = false;
            }
        }

        /// <summary>
        /// Turns the entity's animation on or off by testing sample points near the model against
        /// the given planes. The model's screen position is shifted horizontally by -40, 0 and +40
        /// pixels, and each sample is turned back into a world point at the same depth. A sample
        /// passes only if it is on the positive side of every plane, and the first passing sample
        /// ends the search. Example: at screen x 500 the samples sit at x 460, 500 and 540.
        /// </summary>
        public void SetAnimationCulling(Plane[] planes, Camera camera)
        {
            if (HasModel)
            {
                var onScreen = false;
                var screenPosB = camera.WorldToScreenPoint(Model.transform.position);
                for (var i = 0; i < 3; i++)
                {
                    var yes = true;
                    temp.x = screenPosB.x + 40 * (i - 1);
                    for (var j = 0; j < 3; j++)
                    {
                        temp.y = screenPosB.y + 40 * (j - 1);
                    }

                    temp.z = screenPosB.z;
                    temp = camera.ScreenToWorldPoint(temp);
                    // 采样点在一个面上，循环检查参与考虑面
                    for (var j = 0; j < planes.Length; j++)
                    {
                        if (!planes[j].GetSide(temp))
                        {
                            // 只要有一个面不同意证明不可见，立即结束
                            yes = false;
                            break;
                        }
                    }

                    onScreen = yes;
                    if (onScreen)
                    {
                        break;
                    }
                }

                if (Entity != null)
                {
                    Entity.SetAnimation(onScreen);
                }
            }
        }

        /// <summary>
        /// Only for non-3D actors. The target is the camera position with x replaced by the
        /// holder's own x, so the look direction has no x component. World forward is used as the
        /// up hint.
        /// </summary>
        public void LookAtCamera()
        {
            if (HasModel && Entity != null && !Entity.Is3DActor)
            {
                var camPos = Common.SharedSingletonBehaviour<WorldObjectManager>.Instance.GetCameraPosition();
                camPos.x = transform.position.x;
                Model.transform.LookAt(camPos, Vector3.forward);
            }
        }

        public void SetOrder(int order)
        {
            if (HasModel && Entity && !Entity.Is3DActor)
            {
                Entity.SetSortingOrder(order);
            }
        }

        /// <summary>
        /// A non-negative state ID starts that animator state with the given speed and callback.
        /// Any negative ID stops the animator instead, and the callback is not used.
        /// </summary>
        public void PlayAnimation(int nStateID, float speed = 1.0f, UnityAction<int> callback = null)
        {
            if (HasModel)
            {
                if (nStateID >= 0)
                {
                    if (Entity != null)
                    {
                        Entity.RunAnimator(nStateID, speed, callback);
                    }
                }
                else if (Entity != null)
                {
                    Entity.StopAnimator(-1, 0f);
                }
            }
        }

        public void FreezeAnimation(int nStateID = -1, float progress = 0.0f)
        {
            if (HasModel && Entity != null)
            {
                Entity.StopAnimator(nStateID, progress);
            }
        }

        public void FlipX(bool isFlip)
        {
            if (HasModel && Entity != null && !Entity.Is3DActor)
            {
                Entity.SetFlipX(isFlip);
            }
        }

        public void SetRotation(Vector3 rotation)
        {
            if (HasModel && Entity != null && Entity.Is3DActor)
            {
                Model.transform.localRotation =  Quaternion.Euler(rotation);
            }
        }

        /// <summary>
        /// Returns the effect instance ID from the entity, or -1 when there is no Entity.
        /// </summary>
        public int PlayEffect(int effectID, Vector3 offset, Vector3 scale, bool attach = true)
        {
            if (Entity)
            {
                return Entity.PlayEffect(effectID, offset, scale, attach, true);
            }

            return -1;
        }

        public int PlayEffectOnActor(int effectID, string hangPoint, Vector3 offset, Vector3 scale)
        {
            if (Entity)
            {
                return Entity.PlayEffectOnActor(effectID, hangPoint, offset, scale);
            }

            return -1;
        }
        
        public void StopEffectOnActor(int id)
        {
            if (Entity)
            {
                Entity.RemoveEffectOnActor(id);
            }
        }

        /// <summary>
        /// A duration of zero or less applies the color at once and runs the callback immediately,
        /// while a positive duration starts a fade that receives the callback. A model without an
        /// Entity cannot be tinted, so the callback runs at once. With no model at all, the
        /// callback is not run.
        /// </summary>
        public void ChangeColor(Color color, float duration, Action callback = null)
        {
            if (HasModel)
            {
                if (Entity != null)
                {
                    if (duration <= 0.0f)
                    {
                        Entity.SetColor(color);
                        callback?.Invoke();
                    }
                    else
                    {
                        Entity.FadeToColor(color, duration, callback, 0f);
                    }
                }
                else
                {
                    callback?.Invoke();
                }
            }
        }

        public void Mount(int id, int[] slots, string hp, float scale, Vector3 offset, Action callback = null)
        {
            if (HasModel && Entity != null && !Entity.Is3DActor)
            {
                Entity.Mount(id, slots, hp, scale, offset, callback);
            }
        }

        public void UnMount()
        {
            if (HasModel && Entity != null && !Entity.Is3DActor)
            {
                Entity.UnMount();
            }
        }

        public void SetPosition(Vector3 position)
        {
            transform.position = position;
            LookAtCamera();
        }

        /// <summary>
        /// Turns depth into a sorting order, where a smaller z gives a higher order. z is rounded
        /// half away from zero and multiplied by -100. Example: z 2.5 rounds to 3, giving order
        /// -300, and z -1.2 rounds to -1, giving order 100.
        /// </summary>
        public void SetOrderByPosition(float z)
        {
            var pos = (int)Math.Round(z, MidpointRounding.AwayFromZero) * -100;
            SetOrder(pos);
        }

        /// <summary>
        /// Converts a model-local offset to world space, so the result follows the model's
        /// rotation, scale and local offset. Without a model, the offset is simply added to the
        /// holder position.
        /// </summary>
        public Vector3 TransformPosition(Vector3 offset)
        {
            if (HasModel)
            {
                return Model.transform.TransformPoint(offset);
            }
            return transform.position + offset;
        }

        /// <summary>
        /// The offset is local to the holder, so it shifts the model without changing the holder
        /// position that SetPosition controls.
        /// </summary>
        public void SetOffset(Vector3 offset)
        {
            if (HasModel)
            {
                Model.transform.localPosition = offset;
            }
        }

        public void ShowShadow(bool show)
        {
            if (HasModel && Entity != null)
            {
                Entity.ShowShadow(show);
            }
        }

        public Transform GetSlotTransform(string slot)
        {
            if (HasModel && Entity != null)
            {
                return Entity.GetSlotTransform(slot);
            }

            return null;
        }

        public void SetSlotIcon(string slotName, string iconName)
        {
            if (HasModel && Entity != null)
            {
                Entity.ChangeSlotImage(slotName, iconName);
            }
        }

        public void SetScale(float scale)
        {
            if (HasModel && Entity != null)
            {
                Entity.SetScale(scale);
            }
        }   
        
        /// <summary>
        /// 设置Model动画冻结，Entity同样有效
        /// </summary>
        [APILevel(71, "2024.5.31-李明-添加模型冻结接口")]
        public void SetFreeze(bool freeze)
        {
            if (HasModel && Entity != null)
            {
                Entity.SetFreezeAnimation(freeze);
            }
        }
    }
}
