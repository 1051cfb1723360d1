/*
 * Keeps the state of one world object's model and builds the model onto a holder obtained from the
 * WorldObjectManager. Flip and freeze state are stored here as well as pushed to the live model,
 * so CreateObject can reapply them to a fresh model. ChangeLOD shows or hides the model and its
 * detached scene effects, depending on whether the camera height falls in the setting's range.
 * Played effects are recorded as vectors of effect ID, kind and instance ID so they can later be
 * stopped or hidden.
 */
using System.Collections.Generic;
using EffectSystem;
using UnityEngine;
using UnityEngine.Events;
using EntitySystem;

namespace WorldObject
{
    public class WorldModelData
    {
        public WorldModelSetting Setting { get; protected set; }
        public WorldLODModel Model { get; protected set; }
        public int AnimationID { get; protected set; }
        
        [APILevel(71, "王芳 20240601 漏加api了")]
        public bool IsFreeze { get; protected set; }
        
        public bool FlipX { get; protected set; }

        /// <summary>
        /// True only after DoSetting receives a non-null setting. CreateObject does nothing without
        /// it.
        /// </summary>
        public bool IsAvailable { get; protected set; }
        public bool HasObject { get; protected set; }

        /// <summary>
        /// Whether the model is currently shown for the camera height. It starts true and is reset
        /// to false on dispose.
        /// </summary>
        public bool CurrentLod { get; protected set; } = true;
      
        /// <summary>
        /// The progress at which StopAnimation froze the animation, or -1 when it is not frozen. A
        /// value of 0 or more makes the next SetAnimation replay even the same ID.
        /// </summary>
        public float AnimationLock { get; protected set; } = -1.0f;
        
        /// <summary>
        /// Each entry is (effect ID, kind, instance ID). Kind 0 is an effect attached to the model,
        /// -1 is a detached scene effect, and 1 is an effect on an actor point.
        /// </summary>
        public List<Vector3Int> Effects { get; protected set; } = new List<Vector3Int>();

        public void DoSetting(WorldModelSetting s)
        {
            Setting = s;
            IsAvailable = s != null;
        }

        /// <summary>
        /// Reuses the existing holder if there is one, otherwise asks the manager for a new one.
        /// SetOffset must follow SetModel, because SetModel resets the model's local position. The
        /// stored freeze and flip state are reapplied to the new model. Visibility is first set
        /// from the last CurrentLod and then corrected by ChangeLOD for the given camera height.
        /// Returns false without creating anything when no setting is present.
        /// </summary>
        public bool CreateObject(string key, Vector3 pos, float cHeight)
        {
            if (IsAvailable)
            {
                if (!HasObject)
                {
                    Model = Common.SharedSingletonBehaviour<WorldObjectManager>.Instance.CreateLOD();
                    HasObject = true;
                }

                Model.SetKey(key);
                Model.SetModel(Setting.CreateObject(), Setting is WorldEntitySetting);
                Model.SetFreeze(IsFreeze);
                Model.SetOffset(Setting.offset);
                Model.SetVisible(CurrentLod);
                Model.FlipX(FlipX);
                ChangeLOD(cHeight);
                SetPosition(pos);
                return true;
            }

            return false;
        }

        /// <summary>
        /// CurrentLod is reset to false so that, after the next CreateObject, a camera height
        /// inside the range differs from the stored state. ChangeObject then runs and shows the
        /// model and its scene effects.
        /// </summary>
        public bool DisposeObject()
        {
            if (HasObject)
            {
                Model.DisposeModel();
                Object.Destroy(Model.gameObject);
                Model = null;
                HasObject = false;
                // 2022.08.13: 床在Lod2时销毁，动作数据会丢失，现在销毁时恢复不播放动画；
                ClearData();
                CurrentLod = false;
                return true;
            }

            return false;
        }

        public void ClearData()
        {
            FlipX = false;
            AnimationID = 0;
            AnimationLock = -1;
        }

        /// <summary>
        /// Toggles the holder GameObject. This is separate from the LOD visibility that
        /// WorldLODModel.SetVisible applies to the model inside it, so the two do not overwrite
        /// each other.
        /// </summary>
        public void SetVisible(bool visible)
        {
            if (HasObject)
            {
                if (Model.gameObject.activeInHierarchy != visible)
                {
                    Model.gameObject.SetActive(visible);
                }
            }
        }

        /// <summary>
        /// Acts only when the LOD state changes. Scene effects (kind -1) are shown or hidden along
        /// with the model, and effects of other kinds are not touched here.
        /// </summary>
        private void ChangeObject(bool lod)
        {
            if (CurrentLod != lod)
            {
                for (var i = Effects.Count; i > 0; i--)
                {
                    var data = Effects[i - 1];
                    EffectObjectBase effect;
                    // 是场景特效的，改变显隐，不删除
                    if (data.y < 0 && Common.SharedSingletonBehaviour<GameEffectMgr>.Instance.FindEffect(data.z, out effect))
                    {
                        effect.gameObject.SetActive(lod);
                    }
                }

                Model.SetVisible(lod);
                CurrentLod = lod;
            }
        }

        public void ChangeLOD(float cHeight)
        {
            if (IsAvailable && HasObject)
            {
                CheckObject(cHeight);
            }
        }

        private void CheckObject(float cHeight)
        {
            var visible = CheckLOD(cHeight);
            ChangeObject(visible);
        }

        private bool CheckLOD(float height)
        {
            return Setting.CheckLOD(height);
        }

        public void SetPosition(Vector3 pos)
        {
            if (HasObject)
            {
                Model.SetPosition(pos);
            }
        }

        public void LookAtCamera()
        {
            if (HasObject)
            {
                Model.LookAtCamera();
            }
        }

        /// <summary>
        /// Skips a repeat of the current ID unless the animation was frozen. Example: after
        /// StopAnimation(3, 0.5), SetAnimation(3) still replays because the lock is 0.5, and the
        /// lock returns to -1. The ID is stored even when there is no object.
        /// </summary>
        public void SetAnimation(int animationID, float speed = 1.0f, UnityAction<int> action = null)
        {
            if (AnimationID != animationID || AnimationLock >= 0)
            {
                AnimationID = animationID;
                AnimationLock = -1;
                if (HasObject)
                {
                    Model.PlayAnimation(animationID, speed, action);
                }
            }
        }

        /// <summary>
        /// Records the frozen state even without an object, and only a live model is told to
        /// freeze.
        /// </summary>
        public void StopAnimation(int animationID, float progress)
        {
            AnimationID = animationID;
            AnimationLock = progress;
            if (HasObject)
            {
                Model.FreezeAnimation(animationID, progress);
            }
        }

        public void SetFlipX(bool flip)
        {
            if (FlipX != flip)
            {
                FlipX = flip;
                if (HasObject)
                {
                    Model.FlipX(FlipX);
                }
            }
        }

        public void SetRotation(Vector3 rotation)
        {
            if (HasObject)
            {
                Model.SetRotation(rotation);
            }
        }

        /// <summary>
        /// Detached effects (attach false) are recorded with kind -1. Their visibility is set once
        /// from the current camera height, because ChangeObject only updates them when the LOD
        /// state changes.
        /// </summary>
        public void PlayEffect(int effectID, Vector3 offset, Vector3 scale, bool attach = true)
        {
            if (HasObject)
            {
                var sysID = Model.PlayEffect(effectID, offset, scale, attach);
                var r = new Vector3Int(effectID, attach ? 0 : -1, sysID);
                Effects.Add(r);
                // 摄像机不动，这里不用再刷新
                if (!attach)
                {
                    EffectObjectBase effect;
                    if (Common.SharedSingletonBehaviour<GameEffectMgr>.Instance.FindEffect(sysID, out effect))
                    {
                        var camPos = Common.SharedSingletonBehaviour<WorldObjectManager>.Instance.GetCameraPosition();
                        var visible = CheckLOD(camPos.y);
                        effect.gameObject.SetActive(visible);
                    }
                }
            }
        }

        public void PlayEffectOnEntity(int effectID, string handPoint, Vector3 offset, Vector3 scale)
        {
            if (HasObject)
            {
                var id = Model.PlayEffectOnActor(effectID, handPoint, offset, scale);
                var r = new Vector3Int(effectID, 1, id);
                Effects.Add(r);
            }
        }

        /// <summary>
        /// Acts on every recorded effect of every kind. The default hides them and passing true
        /// shows them, and the entries stay in the list.
        /// </summary>
        public void HideAllEffect(bool show = false)
        {
            for (int i = 0; i < Effects.Count; i++)
            {
                var _Data = Effects[i];
                var sysID = _Data.z;
                EffectObjectBase _Effect;
                if (Common.SharedSingletonBehaviour<GameEffectMgr>.Instance.FindEffect(sysID, out _Effect))
                {
                    _Effect.gameObject.SetActive(show);
                }
            }
        }

        /// <summary>
        /// Walks backwards so RemoveAt does not shift entries not yet visited. Kinds 0 and -1 are
        /// stopped through GameEffectMgr and kind 1 through the model's actor. Every entry with a
        /// matching ID is removed from the list.
        /// </summary>
        public void StopEffect(int effectID)
        {
            for (var i = Effects.Count; i > 0; i--)
            {
                var index = i - 1;
                var data = Effects[index];
                if (data.x == effectID)
                {
                    if (data.y <= 0)
                    {
                        Common.SharedSingletonBehaviour<GameEffectMgr>.Instance.StopEffect(data.z);
                    }
                    else if (HasObject)
                    {
                        Model.StopEffectOnActor(data.z);
                    }

                    Effects.RemoveAt(index);
                }
            }
        }

        /// <summary>
        /// Uses the same routing as StopEffect for every entry, then empties the list.
        /// </summary>
        public void StopAllEffect()
        {
            for (var i = Effects.Count; i > 0; i--)
            {
                var data = Effects[i - 1];
                if (data.y <= 0)
                {
                    Common.SharedSingletonBehaviour<GameEffectMgr>.Instance.StopEffect(data.z);
                }
                else if (HasObject)
                {
                    Model.StopEffectOnActor(data.z);
                }
            }

            Effects.Clear();
        }

        public void ChangeColor(Color color, float duration, System.Action callback = null)
        {
            if (HasObject)
            {
                Model.ChangeColor(color, duration, callback);
            }
        }

        /// <summary>
        /// Returns a point at height times offset above the model's origin, in the model's own
        /// space, or the fallback when no visible model exists. Example: height 2 and offset 1.5
        /// give local (0, 3, 0), transformed to world space.
        /// </summary>
        public Vector3 GetModelTop(float offset, Vector3 none)
        {
            if (IsAvailable && HasObject && CurrentLod)
            {
                var h = Setting.height;
                return Model.TransformPosition(Vector3.up * h * offset);
            }

            return none;
        }

        public void SetMount(int id, int[] slots, string hp, float scale, Vector3 offset, System.Action callback = null)
        {
            if (HasObject)
            {
                Model.Mount(id, slots, hp, scale, offset, callback);
            }
        }

        public void UnMount()
        {
            if (HasObject)
            {
                Model.UnMount();
            }
        }

        public Entity GetModelEntity()
        {
            if (HasObject)
            {
                return Model.Entity;
            }

            return null;
        }

        public void ShowShadow(bool show)
        {
            if (HasObject)
            {
                Model.ShowShadow(show);
            }
        }

        public Transform GetModelSlot(string slot)
        {
            if (HasObject)
            {
                return Model.GetSlotTransform(slot);
            }

            return null;
        }

        public void SetSlotIcon(string slotName, string iconName)
        {
            if (HasObject)
            {
                Model.SetSlotIcon(slotName, iconName);
            }
        }

        public void SetModelScale(float scale)
        {
            if (HasObject)
            {
                Model.SetScale(scale);
            }
        }
        
        /// <summary>
        /// 设置Model动画冻结，Entity同样有效
        /// </summary>
        [APILevel(71, "2024.5.31-李明-添加Entity冻结动作接口")]
        public void SetFreeze(bool freeze)
        {
            IsFreeze = freeze;
            if (HasObject)
            {
                Model.SetFreeze(freeze);
            }
        }
        
        /// <summary>
        /// 单位状态存储在WorldModelData里，用于这里获取Entity。Entity控制状态存储在Entity内
        /// </summary>
        [APILevel(71, "2024.5.31-李明-添加获取Entity接口")]
        public Entity GetEntity()
        {
            // Unlike GetModelEntity, this also requires the holder to still have a model.
            if (HasObject && Model.HasModel)
            {
                return Model.Entity;
            }
            
            return null;
        }
    }
}
