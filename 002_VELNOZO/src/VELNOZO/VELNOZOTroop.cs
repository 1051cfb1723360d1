/*
 * Draws an army of Spine soldiers in UI from a troop config loaded from an asset bundle. ShowTroop
 * starts or reuses a config load. When the config arrives, CreateTroops asks Troops for a
 * formation of m_CurMaxNum soldiers, builds one SkeletonGraphic per position under Root and wraps
 * each in a UISolider. Progress sets how many soldiers are shown, fading the difference in or out
 * with a small stagger, and Update advances those fades. A counter tags each load so that
 * callbacks from an older request, or arriving after OnDestroy, are ignored.
 */
using System;
using System.Collections.Generic;
using AssetBundleSystem;
using AssetBundleSystem.Loader;
using Common;
using EntitySystem;
using FightUnit;
using Spine.Unity;
using UnityEngine;
using Debug = UnityEngine.Debug;

namespace VELNOZO
{
    /// <summary>
    /// 类名待定
    /// 只需要给个配置
    /// </summary>
    public class VELNOZOTroop : AssetRefHolderMono
    {
        public float ZScaleRatio = 0.1f; // troopinfo3d.z * ratio + 1 = realscale
        public Vector3 PositionScale = new Vector3(100,100,100); // transfrom number * num = spine number
        public float UnitFadeTime = 0.3f; // 部队淡入时间
        public float UnitFadeInterval = 0.01f;  // 两个部队淡入的时间间隔
        public Transform Root;
        public bool FlipX;
        protected List<UISolider> skeletonGraphics = new List<UISolider>();
        protected Dictionary<SkeletonDataAsset, SkeletonGraphic> spinePrefabMap = new Dictionary<SkeletonDataAsset, SkeletonGraphic>();

        /// <summary>
        /// m_Progress is the fraction currently shown; m_LoadProgress holds a requested value until
        /// soldiers exist.
        /// </summary>
        protected float m_Progress = 1; // 0~ 1
        protected float m_LoadProgress = 1;
        protected List<UISolider> m_FadeSGs = new List<UISolider>();

        private static int s_LoadID;


        public float Progress
        {
            get
            {
                return m_Progress;
            }
            set
            {
                // 还没有加载完成 记录下值，在加载完成的时候poke
                if (m_IsLoaded || skeletonGraphics.Count <=0)
                {
                    // m_IsLoaded is true while a config load is pending. Values set during
                    // loading, or before any soldier exists, are only stored here and applied once
                    // CreateTroops has run.
                    m_LoadProgress = value;
                    return;
                }
                value = Mathf.Clamp01(value);
                if (value == m_Progress)
                    return;
                // Counts round up: with 10 soldiers, going from 0.35 to 0.8 raises the shown count
                // from 4 to 8. Soldiers 4 to 7 then fade in with delays of 0, 0.01, 0.02 and 0.03
                // s at the default interval.
                int oldCount = Mathf.CeilToInt(skeletonGraphics.Count * m_Progress);
                int newCount = Mathf.CeilToInt(skeletonGraphics.Count * value);
                if (oldCount < newCount)
                {
                    for(int i = oldCount; i < newCount; i++)
                    {
                        skeletonGraphics[i].FadeIn((i - oldCount) * UnitFadeInterval);
                    }
                }
                else
                {
                    // Fade-outs are staggered from the far end: going from 0.8 to 0.25 (8 to 3
                    // shown), soldier 7 starts after 0.01 s and soldier 3 after 0.05 s.
                    for(int i = newCount; i < oldCount; i++)
                    {
                        skeletonGraphics[i].FadeOut((oldCount - i) * UnitFadeInterval);
                    }
                }
                m_Progress = value;
            }
        }

        
        public void Update()
        {
            float deltaTime = Time.deltaTime;
            
            // UISolider has no Update of its own, so every fade advances only through this loop.
            for (int i = 0; i < skeletonGraphics.Count; i++)
            {
                skeletonGraphics[i].Update(deltaTime);
            }
        }

        protected override void OnDestroy()
        {
            // Bumping the counter makes a load that finishes after destruction fail its id check
            // and do nothing.
            base.OnDestroy();
            //显示模型正在加载,id加1。
            s_curLoadID++;
            

        }
		#region 核心
        protected int s_curLoadID;
        protected FightUnit.UITroopConfig m_UITroopCfg; // 配置
        protected EntitySystem.Troops Troops;// 计算编队相关
        protected int m_CurMaxNum;// 目前最大数量
        protected Action<int> m_LoadFinish;// 加载完成回调
        protected int m_LoadMaxNum; // load使用
        protected string m_CurCfgABName; // 当前的配置
        protected bool m_IsLoaded;

        protected void CallFinishBack(int ret)
        {
            if (m_LoadFinish != null)
            {
                // The callback is cleared before it runs, so a callback that calls ShowTroop again
                // can register a new one without being invoked twice.
                Action<int> temp = m_LoadFinish;
                m_LoadFinish = null;
                temp(ret);
            }
        }
        /// <summary>
        /// 绘制军队
        /// </summary>
        /// <param name="uiTroopCfg"></param>
        /// <param name="num"></param>
        public void ShowTroop(string uitroopABName, int num, float progress, Action<int> onFinish)
        {
            // For the same bundle no new load starts. If loading has finished, the troop is
            // rebuilt at once with the new count and progress, fades are snapped and onFinish gets
            // 0. If it is still loading, onFinish is queued, and the new count and progress apply
            // when the load ends.
            if (m_CurCfgABName == uitroopABName)
            {
                m_LoadMaxNum = num;
                m_LoadProgress = progress;
                if (!m_IsLoaded)
                {
                    m_CurMaxNum = m_LoadMaxNum;
                    //加载好了重新设置最大的数量
                    CreateTroops();
                    Progress = m_LoadProgress;
                    foreach (var soldier in skeletonGraphics)
                    {
                        soldier.DoFade();
                    }
                    if (onFinish != null)
                    {
                        onFinish(0);
                    }
                }
                else
                {
                    m_LoadFinish += onFinish;
                }
            }
            else
            {
                // 还在加载中的话[直接Callback]
                CallFinishBack(-1);
                // 加载AB
                m_CurCfgABName = uitroopABName;
                m_LoadFinish = onFinish;
                m_LoadMaxNum = num;
                m_LoadProgress = progress;
                m_IsLoaded = true;
                // The fresh id goes into key[1] so OnUITroopConfigLoadFinish can drop results of
                // any older request; callbacks of that request were already answered with -1
                // above.
                s_curLoadID++;
                object[] key = { uitroopABName, s_curLoadID.ToString() };
                AssetLoader.LoadAsset<UITroopConfig>(key, uitroopABName, null, true, 0,OnUITroopConfigLoadFinish);
            }
           
        }

        protected void OnUITroopConfigLoadFinish(object[] key, UITroopConfig cfg, IAssetRef assetRef)
        {
            // Results from a superseded request, or arriving after OnDestroy, are dropped without
            // calling any callback.
            if ((key[1] as string) != s_curLoadID.ToString())
            {
                return;
            }
            m_IsLoaded = false;
            if (cfg != null)
            {
                cfg.Init();
                // 把兵种引用赋值给自己身上
                base.assetRef = assetRef;
                m_UITroopCfg = cfg;
                // 加载好了重新设置最大的数量
                m_CurMaxNum = m_LoadMaxNum;
                CreateTroops();
                // CreateTroops set m_Progress to 1, so this only fades out soldiers beyond the
                // requested fraction, and DoFade below ends those fades at once; the first display
                // appears without animation.
                Progress = m_LoadProgress;
                foreach (var soldier in skeletonGraphics)
                {
                    soldier.DoFade();
                }
                CallFinishBack(0);
            }
            else
            {
                // Clearing the name lets a later ShowTroop with the same bundle start a fresh
                // load.
                m_CurCfgABName = string.Empty;
                CallFinishBack(-1);
            }
        }

        private SkeletonGraphic CreateSkeletonGraphic(SoldierBaseInfo soldierBaseInfo)
        {
            var spriteType = soldierBaseInfo.SpriteType;
            var infos = m_UITroopCfg.GetTroopSpineInfos(spriteType);
            // Each soldier picks a random Spine entry among those configured for its sprite type;
            // an entry without its own data asset uses the config's default.
            int i = UnityEngine.Random.Range(0, infos.Length);
            // 材质指定了话，相同的skeletionDataAsset可以共用精灵图片，但是color和level还是不同的
            var info = infos[i];
            SkeletonGraphic template = null;
            var skeletonDataAsset = info.skeletionDataAsset == null ? m_UITroopCfg.defaultDataAsset : info.skeletionDataAsset;
            Transform trans = null;
            // When spinePrefabMap holds a graphic for this data asset, that graphic is cloned and
            // reparented to Root. Otherwise a new SkeletonGraphic is built under Root with the
            // config's material.
            if (!spinePrefabMap.TryGetValue(skeletonDataAsset, out template))
            {
                template =
                    SkeletonGraphic.NewSkeletonGraphicGameObject(skeletonDataAsset, Root, m_UITroopCfg.mat, "New Spine GameObject");
                template.gameObject.name = skeletonDataAsset.name ?? "";
                trans = template.transform;
            }
            else
            {
                var go = Instantiate(template.gameObject);
                go.name = skeletonDataAsset.name + "_c";
                template = go.GetComponent<SkeletonGraphic>();
                trans = go.transform;
                // 需要才添加
                trans.SetParent(Root, false);
            }
            template.AnimationState.SetAnimation(0, info.ActionName, true, true);
            // Source x drives size: the sign of the x scale comes from FlipX, and the factor is 1
            // + x * ZScaleRatio, so x 2 gives 1.2.
            Vector3 sourcePos = soldierBaseInfo.Postion;
            // 放大倍数
            trans.localScale = new Vector3(FlipX ? 1 : -1, 1, 1) * (1 + sourcePos.x * ZScaleRatio);
            // Axes are remapped to (-z, y, x) and then scaled; source (2, 0, 3) with the default
            // PositionScale lands at (-300, 0, 200).
            trans.localPosition = Vector3.Scale(new Vector3(-sourcePos.z, sourcePos.y, sourcePos.x), PositionScale);
            return template;
        }
        void CreateTroops()
        {
            // The new set counts as fully shown until the caller sets Progress.
            m_Progress = 1;
            if (Troops == null)
            {
                Troops = new Troops();
            }
            // 删除节点,离开的时候统一删除
            foreach (var sk in skeletonGraphics)
            {
                // Old soldiers are destroyed before the new formation is built, so a rebuild never
                // stacks on top of the previous one.
                DestroyImmediate(sk.skeletonGraphic.gameObject);
            }
            skeletonGraphics.Clear();
            spinePrefabMap.Clear();
            int frontSizeLen = m_UITroopCfg.GetTroopSpineInfos(SoldierSpriteType.FrontBig).Length;
            int middleSizeLen = m_UITroopCfg.GetTroopSpineInfos(SoldierSpriteType.Middle).Length;
            List<SoldierBaseInfo> soldiers = Troops.GenFormation(m_CurMaxNum, FightManager.Instance.troopConfig, frontSizeLen, middleSizeLen, m_UITroopCfg.NormalScale);// 得到真实栋图片播放的坐标 
            // 因为spine 目前只有x坐标会遮挡妥善，所以只需要在这里排序好UI关系
            // 并且同一个物体，不修改表现层级别，都是放在画布的最下层的
            soldiers.Sort((SoldierBaseInfo a, SoldierBaseInfo b) =>
            { return a.Postion.x.CompareTo(b.Postion.x); });
            // Soldiers are created in ascending source x, one after another under Root, so their
            // creation order follows x.
            for (int i = 0; i < soldiers.Count; i++)
            {
                SkeletonGraphic solider = CreateSkeletonGraphic(soldiers[i]);
                UISolider us = new UISolider();
                us.skeletonGraphic = solider;
                us.FadeTime = UnitFadeTime;
                skeletonGraphics.Add(us);
            }
            // The list is then re-sorted by distance from Root's origin, which sets the order
            // Progress uses: nearest soldiers fade in first and farthest fade out first.
            skeletonGraphics.Sort((UISolider a, UISolider b) =>
                              {
                                  var positiona = a.skeletonGraphic.transform.localPosition;
                                  float posa = positiona.sqrMagnitude;
                                  return posa.CompareTo(b.skeletonGraphic.transform.localPosition.sqrMagnitude);
                              });
        }
		#endregion
    }
}
