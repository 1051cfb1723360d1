/*
 * Runs in edit mode as well as play mode and wraps a DragonBones armature whose animation state,
 * color, flip and sorting order can be set from outside. The first instance to wake loads shared
 * configuration, guarded by a static flag. CreateActor spawns a child actor, optionally with a
 * mount, and the setters forward each value to the mount so rider and mount stay in step. Color
 * goes through a LerpDataEx that Update advances each frame and copies into the armature. ShowUI
 * instantiates UI prefabs under the EditorCanvasMrg canvas and keeps them in a pool keyed by
 * index.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

using DragonBones;
using EntitySystem;
using ActorAnimator;
using Common;

namespace DragonBonesHelper
{
    [ExecuteInEditMode]
    public class PVDragonActor : MonoBehaviour {
        #region 配置阶段
        public int BodyID;
        public List<int> ComponetIDs = new List<int>();
        public int PlayTimes = -1;
        public string AnimName;

        public List<GameObject> compGameObjects = new List<GameObject>();
        public List<GameObject> uiCompGameObjects = new List<GameObject>();

        /// <summary>
        /// The flag is static, so all instances share it, and setting InitConfig to false makes the
        /// next Init reload the configuration.
        /// </summary>
        static bool s_Init = false;
        public bool InitConfig { get { return s_Init; } set { s_Init = value; } }
        const string s_DragonAnimationStateCfgPath = "Prefabs\\PRELOAD\\JsonConfig\\entityCommonJsonConfig.json";

        //预览时创建出来的ui队列
        private Dictionary<int, GameObject> m_uiObjPool = new Dictionary<int, GameObject>();

        #endregion

        #region 预览阶段
        /// <summary>
        /// 之所以放在awake调用，因为Unity版本精简时，其它配置表可能需要提前进行
        /// 另外，awake只有第一个会被调用，其它是不会被调用的
        /// </summary>
        private void Awake()
        {
            Init();
        }

        private void Init()
        {
            if (!s_Init)
            {
                s_Init = true;
                // GamePath.Init runs first because the DragonBones lookup below is read from
                // GamePath.writablePath.
                FileSystem.GamePath.Init();

                // Init Animation Controller
                AnimationNameKey.m_Data = ConfigData.dbanimationstate.CreateRawDataIntDictionary(null);
                Singleton<DragonBonesDataInfoConfig>.Instance().ReadDragonBonesDataInfo(FileSystem.GamePath.writablePath, "config/lookup/dragonbones.bytes");

                AnimationNameKey.m_Data = ConfigData.dbanimationstate.CreateRawDataIntDictionary(null);
                Singleton<DragonBonesConfig>.Instance().Init();
            }
        }

        /// <summary>
        /// 刷新
        /// </summary>
        public void FlushActor()
        {
            CreateObject(this.BodyID, ComponetIDs, AnimName, PlayTimes);
        }

        public void CreateObject(int bodyID, List<int> comps, string animName, int repeatTimes, string sortingLayer = "ITBuilding", int orderInLayer = 0)
        {

        }


        public PVDragonActor CreateActor(int bodyID, List<int> comps, string animName, int repeatTimes, int mountID, string sortingLayer = "ITBuilding", int orderInLayer = 0 )
        {
            GameObject go = new GameObject("弟子");
            PVDragonActor pvDA = go.AddComponent<PVDragonActor>();
            go.transform.localScale = Vector3.one * 0.5f;
            
            pvDA.CreateObject(bodyID, comps, animName, repeatTimes, sortingLayer, orderInLayer);
            // SetParent keeps the world transform by default, so the child keeps its world scale
            // of 0.5 under this actor.
            go.transform.SetParent(this.transform);

            if (mountID > 0)
            {
                // The mount is a second PVDragonActor on the same GameObject and is drawn one
                // sorting order higher. It takes this actor's flip and current color, not the new
                // child's.
                pvDA.m_MountActor = go.AddComponent<PVDragonActor>();
                pvDA.m_MountActor.CreateObject(mountID, new List<int>(), "stand", -1, sortingLayer, orderInLayer + 1);
                pvDA.m_MountActor.SetFlipX(this.FlipX);
                pvDA.m_MountActor.SetColor(m_UnityColor.Value);
                pvDA.MountActor();
            }

            return pvDA;
        }

        private void MountActor()
        {
            if(m_MountActor != null && m_MountActor.m_ArmatureComponent != null && m_ArmatureComponent != null)
            {
                // Passing false keeps the rider armature's local position, rotation and scale,
                // which then become relative to the mount armature so the rider moves with it.
                m_ArmatureComponent.transform.SetParent(m_MountActor.m_ArmatureComponent.transform, false);
            }
        }

        /// <summary>
        /// 改变动作
        /// </summary>
        /// <param name="StateID"></param>
        /// <param name="speed"></param>
        public void SetAnimationState(int StateID, float speed)
        {
            if (m_ArmatureComponent != null)
            {
                m_AnimControl.SetAnimationState(StateID, speed, null, -1);
            }

            // The state also passes to the mount, so rider and mount switch together.
            if (m_MountActor != null)
            {
                m_MountActor.SetAnimationState(StateID, speed);
            }
        }

        /// <summary>
        /// 设置组件显示开关
        /// </summary>
        /// <param name="index"></param>
        /// <param name="show"></param>
        public void SetComponentActive(int index,bool show)
        {
            // Out-of-range indexes are ignored.
            if (index >= 0 && index < compGameObjects.Count)
            {
                compGameObjects[index].SetActive(show);
            }
        }

        public void ShowUI(int index)
        {
            if(EditorCanvasMrg.instance != null)
            {
                GameObject checkObj;
                if (m_uiObjPool.TryGetValue(index, out checkObj))
                {
                    //SetActive不能跨帧直接置为true
                    checkObj.SetActive(false);
                    // Turning the pooled object off and on fires OnDisable and then OnEnable,
                    // which for example makes a DOTweenBuilder with AutoPlay on rewind and replay.
                    checkObj.SetActive(true);
                    return;
                }

                // The first call for an index instantiates its prefab at this actor's world
                // position and parents it to the canvas, keeping that position; later calls reuse
                // the pooled object.
                if (index >= 0 && index < uiCompGameObjects.Count)
                {
                    var newInstance = GameObject.Instantiate(uiCompGameObjects[index]);
                    newInstance.transform.position = transform.position;
                    newInstance.transform.SetParent(EditorCanvasMrg.instance.transform);
                    m_uiObjPool.Add(index, newInstance);
                }
            }
        }
        
        /// <summary>
        /// 颜色
        /// </summary>
        /// <param name="color"></param>
        public void SetColor(Color color)
        {
            // A zero-length lerp from color to color sets the value at once. The color is pushed
            // straight into the armature and the slots are re-sorted instead of waiting for
            // Update.
            m_UnityColor.Stop(false);
            m_UnityColor.SetData(0f, color, color, Ease.Linear, 0f, null);
            if (m_ArmatureComponent != null)
            {
                DoUpdateColor();
                m_ArmatureComponent.ForceUpdateSlotsSorting();
            }

            if (m_MountActor != null)
                m_MountActor.SetColor(color);
        }

        /// <summary>
        /// 淡入
        /// </summary>
        /// <param name="targetColor"></param>
        /// <param name="duration"></param>
        public void FadeToColor(Color targetColor, float duration)
        {
            m_UnityColor.Stop(false);
            // Starting from the current value lets a new fade carry on smoothly from a fade in
            // progress, and Update then advances it by Time.deltaTime.
            m_UnityColor.SetData(duration, m_UnityColor.Value, targetColor, Ease.Linear, 0.0f, null);
            if (m_ArmatureComponent != null)
            {
                DoUpdateColor();
                m_ArmatureComponent.ForceUpdateSlotsSorting();
            }

            if (m_MountActor != null)
                m_MountActor.FadeToColor(targetColor, duration);
        }

        public void MoveTo(Vector3 pos, bool faceTo, float duration)
        {
            // LookAt turns the transform toward pos at once, while the DOMove tween is only
            // starting.
            this.transform.DOMove(pos, duration);
            if(faceTo)
            {
                this.transform.LookAt(pos);
            }
        }

        public void SetFlipX(bool flipX)
        {
            // The flag is stored even without an armature, and CreateActor copies this stored
            // value to a new mount.
            this.FlipX = flipX;
            if (m_ArmatureComponent != null)
            {
                m_ArmatureComponent.armature.flipX = this.FlipX;
            }
            if (m_MountActor != null)
                m_MountActor.SetFlipX(flipX);
        }

        public void SetSortingOrder(int order)
        {
            this.SortingOrder = order;
            if (m_ArmatureComponent != null)
            {
                m_ArmatureComponent.sortingOrder = order;
            }

            if (m_MountActor != null)
                m_MountActor.SetSortingOrder(order);
        }

        protected DragonBoneAnimControl m_AnimControl;
        public UnityArmatureComponent m_ArmatureComponent;
        public GameObject Target;


        public int SortingOrder;
        public bool FlipX;
        public SortingMode sortingMode = SortingMode.SortByOrder;


        /// <summary>
        /// A second actor whose armature becomes the parent of this actor's armature in MountActor.
        /// </summary>
        protected PVDragonActor m_MountActor;
       
        #endregion

        #region Color
        /// <summary>
        /// Starts as white to white, with Color.Lerp as the blend.
        /// </summary>
        protected LerpDataEx<Color> m_UnityColor = new LerpDataEx<Color>(Color.white, Color.white, Color.Lerp);
        private void Update()
        {
            // With ExecuteInEditMode this also runs in the editor, and the color advances only
            // once an armature is set.
            if (this.m_ArmatureComponent != null)
            {
                this.UpdateColor();
            }
        }

        private void UpdateColor()
        {
            if (this.m_UnityColor.Update(Time.deltaTime))
            {
                this.DoUpdateColor();
            }
        }
        /// <summary>
        /// Callers check m_ArmatureComponent first, because this writes to it directly.
        /// </summary>
        private void DoUpdateColor()
        {
            this.m_ArmatureComponent.UnityColor = this.m_UnityColor.Value;
        }
        #endregion
    }
}
