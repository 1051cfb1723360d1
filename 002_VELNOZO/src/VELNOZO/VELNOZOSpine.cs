/*
 * Drives a Spine SkeletonGraphic in the UI and can swap in a skeleton loaded through a
 * GameObjectSpawner. OnSpineLoad destroys the old skeleton, parents the new one and reapplies the
 * stored skin, state and pending finish callback. Animation states are looked up by ID, can loop,
 * can chain to a LeaveTo state on completion, and report a one-shot finish callback. A LerpDataEx
 * color is advanced every Update for fades. Effects attach to slots through cached
 * BoneFollowerGraphic children.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using Common;
using Spine.Unity;
using AssetBundleSystem;
using System;

namespace VELNOZO
{
    [BehaviorDesigner.Runtime.Tasks.RequiredComponent(typeof(SkeletonGraphic))]
    public class VELNOZOSpine : AssetRefHolderMono
    {
        private const string s_poolname = "#GameEffect";
        /// <summary>
        /// -1 means no state; otherwise OnEnable replays this state.
        /// </summary>
        public int m_StateID = -1;
        public SkeletonGraphic m_SkeletonGraphic;
        public string SkinName;
        protected GameObjectSpawner m_SpineLoader = null;
        protected Transform m_spineTransform = null;
        protected float m_AnimationSpeed = 1;
        /// <summary>
        /// Holds follower objects per slot name and is cleared whenever the skeleton is replaced,
        /// since they follow the old bones.
        /// </summary>
        protected Dictionary<string, Transform> m_FollowerTransform = new Dictionary<string, Transform>();
        /// <summary>
        /// One-shot callback that receives a state ID. It fires either on completion or when
        /// SetAnimation replaces it.
        /// </summary>
        protected Action<int> m_OnAnimationFinish = null;
        protected Action<int> m_OnLoadFinish = null;
        protected LerpDataEx<Color> m_UnityColor = new LerpDataEx<Color>(Color.white, Color.white, Color.Lerp);
        private ConfigData.dbanimationstate m_CurState;

        void Awake()
        {
            if (m_SkeletonGraphic == null)
            {
                m_SkeletonGraphic = GetComponent<SkeletonGraphic>();
            }
            if (m_SkeletonGraphic == null)
            {
                Debug.LogError("[" + gameObject.name + "]VELNOZOSpine没有添加SkeletonGraphic组件");
                // Without a SkeletonGraphic the object turns itself off instead of running Update
                // against a missing graphic.
                this.gameObject.SetActive(false);
                return;
            }
        }

        void Update()
        {
            UpdateColor();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            if (m_SpineLoader != null)
            {
                m_SpineLoader.Destroy();
                m_SpineLoader = null;
            }
            m_UnityColor.Reset(Color.white);
        }

        void OnEnable()
        {
            // Replays the stored state with a null callback. Any pending finish callback is fired
            // first by SetAnimation with the current state ID.
            if (m_StateID != -1)
            {
                //开启界面动效
                SetAnimation(m_StateID, m_AnimationSpeed, null);
            }
        }

        public void SetSpine(string assetBundleName, string skinName, int stateID, float speed, Action<int> onLoadFinish, Action<int> onAnimationFinish)
        {
            SkinName = skinName;
            // An empty bundle name reports -1 at once and keeps the old state and callbacks,
            // although the skin name is already stored.
            if (string.IsNullOrEmpty(assetBundleName))
            {
                if (onLoadFinish != null)
                {
                    onLoadFinish(-1);
                }
                return;
            }

            m_StateID = stateID;
            m_AnimationSpeed = speed;
            m_OnAnimationFinish = onAnimationFinish;
            m_OnLoadFinish = onLoadFinish;

            // The spawner is built once and reused, and each load lands in OnSpineLoad.
            if (m_SpineLoader == null)
            {
                m_SpineLoader = new GameObjectSpawner("[Pool]Attachments");
                m_SpineLoader.SetCallback(OnSpineLoad);
            }

            m_SpineLoader.SpawnGameObject(assetBundleName, null, null);
        }

        void TrackEntryDelegate(Spine.TrackEntry trackEntry)
        {
            // 动画结束后的回调
            if (m_OnAnimationFinish != null)
            {
                // Clearing the field before the call means a callback that itself calls
                // SetAnimation is not fired a second time as an interrupted one.
                Action<int> hcallback = m_OnAnimationFinish;
                m_OnAnimationFinish = null;
                hcallback(m_CurState.id);
            }

            // Leave动画
            if (m_CurState.LeaveTo != -1)
            {
                // The chained state always runs at speed 1 with no callback.
                SetAnimation(m_CurState.LeaveTo, 1.0f, null);
            }
        }

        public void SetAnimation(int stateID, float speed, Action<int> onFinish)
        {
            if (m_SkeletonGraphic != null)
            {
                // An interrupted animation still reports: the pending callback is fired with the
                // old state ID before being replaced.
                if (m_OnAnimationFinish != null)
                {
                    m_OnAnimationFinish(m_StateID);
                }
                m_StateID = stateID;
                m_AnimationSpeed = speed;
                m_OnAnimationFinish = onFinish;
                // If the ID is unknown, the ID, speed and callback are still updated but the
                // running animation is left as is.
                ConfigData.dbanimationstate curState = ActorAnimator.AnimationNameKey.Get(m_StateID);
                if (curState != null)
                {
                    m_CurState = curState;
                    m_SkeletonGraphic.AnimationState.ClearTrack(0);
                    // TimeScale applies to the whole AnimationState, not just track 0.
                    m_SkeletonGraphic.AnimationState.TimeScale = speed;
                    // RepeatCount -1 selects a looping track; any other value plays once.
                    Spine.TrackEntry _track = m_SkeletonGraphic.AnimationState.SetAnimation(0, curState.Name, curState.RepeatCount == -1, true);
                    if (_track != null)
                    {
                        // Subscribing only when needed avoids completion work for plain states.
                        if (curState.LeaveTo != -1 || m_OnAnimationFinish != null)
                        {
                            _track.Complete += TrackEntryDelegate;
                        }
                    }
                    else
                    {
                        Debug.LogError("【" + gameObject.name + "】 [" + m_SkeletonGraphic.skeletonDataAsset.name + "] not found Animation: " + curState.Name);
                    }
                }
            }
        }

        private void DoChangeSkin()
        {
            if (!string.IsNullOrEmpty(SkinName))
            {
                var skin = m_SkeletonGraphic.SkeletonData.FindSkin(SkinName);
                // An unknown skin name is ignored and the current skin stays.
                if (skin != null)
                {
                    m_SkeletonGraphic.Skeleton.SetSkin(skin);
                }
            }
        }

        public void SetSkin(string skinName)
        {
            // The name is stored even without a graphic, so OnSpineLoad can apply it after
            // loading.
            SkinName = skinName;
            if (m_SkeletonGraphic != null)
            {
                DoChangeSkin();
            }
        }

        protected void UpdateColor()
        {
            // The color is written only when the lerp's Update returns true.
            if (m_UnityColor.Update(Time.deltaTime))
            {
                m_SkeletonGraphic.color = m_UnityColor.Value;
            }
        }

        public void FadeToColor(Color col, float duration, float delayTime = 0, Action onComplete = null)
        {
            m_UnityColor.Stop(false);
            // The fade starts from the current value, so a fade interrupted midway continues
            // smoothly toward the new target.
            m_UnityColor.SetData(duration, m_UnityColor.Value, col, Ease.Linear, delayTime, onComplete);
            if (m_SkeletonGraphic != null)
            {
                UpdateColor();
            }
        }

        public void SetSlotAttach(string slotName, string attachName)
        {
            if (m_SkeletonGraphic != null)
            {
                m_SkeletonGraphic.Skeleton.SetAttachment(slotName, attachName);
            }
        }

        private Transform GetBoneFollowerTransform(string slotName)
        {
            Transform result = null;
            // Followers are created on first use per slot. A missing slot falls back to this
            // transform and is not cached, so it is looked up again next time.
            if (!m_FollowerTransform.TryGetValue(slotName, out result))
            {
                var slot = m_SkeletonGraphic.Skeleton.FindSlot(slotName);
                if (slot != null)
                {
                    GameObject go = new GameObject(slotName);
                    BoneFollowerGraphic follower = go.AddComponent<BoneFollowerGraphic>();
                    follower.skeletonGraphic = m_SkeletonGraphic;
                    follower.boneName = slot.Bone.Data.Name;
                    follower.bone = slot.Bone;

                    var trans = go.transform;
                    trans.SetParent(this.transform);

                    m_FollowerTransform.Add(slotName, trans);
                    return trans;
                }
            }
            else
            {
                return result;
            }
            return this.transform;
        }

        public int PlayEffect(int effectID, string slotName, Vector3 offset, Vector3 scale, int orderoffset)
        {
            if (m_SkeletonGraphic != null)
            {
                Canvas uiCanvas = m_SkeletonGraphic.canvas;
                // The effect sorts on the canvas's layer at the canvas order plus orderoffset,
                // e.g. 10 + 2 = 12, so it draws above the skeleton when the offset is positive.
                EffectSystem.EffectObject effect = EffectSystem.EffectSystemLocator.effectManager.PlayUIEffectEx(effectID, null, uiCanvas.sortingLayerName, uiCanvas.sortingOrder + orderoffset, this.gameObject.layer, true, EffectSystem.eParticleLifeEndEvent.AUTO_STOP, null);
                if (effect != null)
                {
                    var trans = effect.transform;
                    Transform followerTransform = GetBoneFollowerTransform(slotName);
                    // false makes the offset, zero rotation and scale below relative to the
                    // follower.
                    trans.SetParent(followerTransform, false);
                    trans.localPosition = offset;
                    trans.localRotation = Quaternion.Euler(Vector3.zero);
                    trans.localScale = scale;
                    // Returns the effect handle, or -1 when nothing was played.
                    return effect.Handle;
                }
            }
            return -1;
        }

        void OnSpineLoad(object[] args, PoolSystem.PooledAsset pooledAsset)
        {
            GameObject _templateGo = pooledAsset.gameObject;
            if (m_SkeletonGraphic != null)
            {
                m_FollowerTransform.Clear();
                m_spineTransform = null;
                // The previous skeleton is destroyed (only the component when it sits on this
                // holder), so cached followers that belonged to it are dropped first.
                if (m_SkeletonGraphic.gameObject != this.gameObject)
                {
                    GameObject.Destroy(m_SkeletonGraphic.gameObject);
                }
                else
                {
                    GameObject.Destroy(m_SkeletonGraphic);
                }
            }

            if (_templateGo != null)
            {
                m_SkeletonGraphic = _templateGo.GetComponent<SkeletonGraphic>();
                m_spineTransform = _templateGo.transform;
                // false keeps the prefab's local layout under this holder.
                m_spineTransform.SetParent(this.transform, false);
                //重新换肤
                DoChangeSkin();

                //设置动画
                Action<int> onFinish = m_OnAnimationFinish;
                // The pending callback is cleared before it is passed on, so SetAnimation carries
                // it to the new track instead of firing it as interrupted.
                m_OnAnimationFinish = null;
                SetAnimation(m_StateID, m_AnimationSpeed, onFinish);
                if (m_OnLoadFinish != null)
                {
                    // 0 reports success and -1 below reports a load with no object; the same -1 is
                    // used for an empty bundle name in SetSpine.
                    m_OnLoadFinish(0);
                }
            }
            else
            {
                if (m_OnLoadFinish != null)
                {
                    m_OnLoadFinish(-1);
                }
            }
        }
    }
}
