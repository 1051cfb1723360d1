/*
 * Plain data types for entity-wide tuning values, with two lookups. The field initializers act as
 * defaults when the loaded data leaves a field out. IsRestoreAnimationAfterChangeBody looks up
 * per-animator restore info used after a body change. GetPoseConfig finds a pose by ID and falls
 * back to one shared default object when there is no match.
 */
namespace ConfigData
{
	using System.Collections.Generic;
	using UnityEngine;

	using Newtonsoft.Json;

    public class RestoreAnimationInfo
    {
        [SerializeField]
        public int actionID = -1;
        [SerializeField]
        public float forceUpdateTime;
        [SerializeField]
        public bool actionLeave;
    }

    public  class EntityCommonConfig
    {


        [SerializeField]
        public float MonsterDelayRemove = 0.8f;

        [SerializeField]
        public float MonsterDelayRemoveGridFadeOut = 0.75f;

        [SerializeField]
        public Dictionary<int, RestoreAnimationInfo> RestoreAnimationAfterChangeBodyMap;

        [SerializeField]
        public int DeadEnterAOIAnimationID = 1081;

        /// <summary>
        /// 玩家主动引起移动方向与寻路的方向的角度差异值，在这个范围内不用重新寻路
        /// </summary>
        [SerializeField]
        public int WalkAngleDiff = 15;

        /// <summary>
        /// 玩家主动引起移动方向与寻路的方向的角度差异值，在这个范围内不用重新寻路（此数值用于碰撞后或者寻路绕障碍物造成的寻路不规则时规避）
        /// </summary>
        [SerializeField]
        public int AvoidWalkAngleDiff = 2;

        /// <summary>
        /// 最小允许重新寻路的距离
        /// </summary>
        [SerializeField]
        public float MinDistanceAllowRefindPath = 0.2f;

        [SerializeField]
        /// <summary>
        /// 避免由于重叠时摇杆方向反转时，重新构造寻路
        /// </summary>
        public int AvoidJoystickAngleDiff = 70;

		
		[SerializeField]
		/// <summary>
		/// 点击屏幕转换摇杆的最小时间间隔
		/// </summary>
		public float TouchSwitchToJoyStickInterval = 0.3f;


		[SerializeField]
		/// <summary>
		/// 是否开启位置修复
		/// </summary>
		public bool EnableFindPathSrcAutoFix = true;

		[SerializeField]
		public List<int> DisplaySkillDamageEntityType = new List<int>();		// 需要显示飘血的实体类型
        [SerializeField]
        public List<int> IsSupportMountEffect = new List<int>();		// 需要改变坐骑Y的实体类型

        [SerializeField] public List<int> hookOutfitOption;			// hookOutfit

        /// <summary>
        /// A single shared fallback with priority int.MaxValue. Its poseID is overwritten on every
        /// miss, so a caller that keeps the returned object will see its ID change after the next
        /// missed lookup.
        /// </summary>
        private ActorSystem.PoseConfig m_DefaultPoseConfig = new ActorSystem.PoseConfig { priority = int.MaxValue };

		[SerializeField]
		public uint CanNotTeleport;		// 不可以传送的状态

		[SerializeField]
		public uint CanNotMount;		// 不可以骑乘的状态

        [SerializeField]
        public bool IsSeeThroughEnabled;	// 是否开启透视功能

		[SerializeField]
		public Dictionary<uint, int> SkillNotUsingAbnormalCondition;	// 技能部分禁用的状态

		[SerializeField]
		public bool IsNPCSupportMount;		// 怪物是否可以上马

		[SerializeField]
		public List<ActorSystem.PoseConfig> poseConfig;

		[SerializeField]
		public int stateBitForFlag = 22;

		[SerializeField]
		public int stateFlagID;
		 
        /// <summary>
        /// Returns true and fills info when animatorID has an entry; otherwise it returns false and
        /// info is null. RestoreAnimationAfterChangeBodyMap must be non-null, or TryGetValue
        /// throws.
        /// </summary>
        public bool IsRestoreAnimationAfterChangeBody(int animatorID, out RestoreAnimationInfo info)
        {
            if (RestoreAnimationAfterChangeBodyMap.TryGetValue(animatorID, out info))
            {
                return true;
            }
            return false;
        }

		/// <summary>
		/// Scans the list in order, so when two entries share a poseID the first one wins. A null
		/// list and a missing ID both return the shared default with poseID set to the requested
		/// value, for example 7.
		/// </summary>
		public ActorSystem.PoseConfig GetPoseConfig(int poseID)
		{
			if (poseConfig == null)
			{
                m_DefaultPoseConfig.poseID = poseID;
				return m_DefaultPoseConfig;
			}

			foreach (var config in poseConfig)
			{
				if (config.poseID == poseID)
				{
					return config;
				}
			}

            m_DefaultPoseConfig.poseID = poseID;
			return m_DefaultPoseConfig;
		}
	}
}
