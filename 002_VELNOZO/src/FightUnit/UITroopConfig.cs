/*
 * Maps the five soldier slots to Spine skeleton data and action names for UI troop display. Init
 * builds SpineInfos indexed by SoldierSpriteType, so GetTroopSpineInfos fetches a slot by enum.
 * Calling GetTroopSpineInfos before Init throws, because SpineInfos is still null.
 */
using System;
using Spine.Unity;
using UnityEngine;

namespace FightUnit
{
	[Serializable]
	public class UITroopSpineInfo
	{
		public SkeletonDataAsset skeletionDataAsset;
		public string ActionName;
	}

	[Serializable]
	[CreateAssetMenu(fileName = "UITroopConfig", menuName = "仙界/UI军阵配置")]
	public class UITroopConfig : ScriptableObject
	{
		public float NormalScale = 1f;
		
		public SkeletonDataAsset defaultDataAsset;
		
		public UITroopSpineInfo[] FrontBig;
		
		public UITroopSpineInfo[] Front;
		
		public UITroopSpineInfo[] MiddleBig;
		
		public UITroopSpineInfo[] Middle;
		
		public UITroopSpineInfo[] Back;
		
		/// <summary>
		/// This is rebuilt by Init and hidden in the Inspector.
		/// </summary>
		[HideInInspector]
		public UITroopSpineInfo[][] SpineInfos;
		
		public Material mat;

		public void Init()
		{
			SpineInfos = new UITroopSpineInfo[(int)SoldierSpriteType.Max][];
			SpineInfos[(int)SoldierSpriteType.FrontBig] = FrontBig;
			SpineInfos[(int)SoldierSpriteType.Front] = Front;
			SpineInfos[(int)SoldierSpriteType.MiddleBig] = MiddleBig;
			SpineInfos[(int)SoldierSpriteType.Middle] = Middle;
			SpineInfos[(int)SoldierSpriteType.Back] = Back;
		}
		
		public UITroopSpineInfo[] GetTroopSpineInfos(SoldierSpriteType type)
		{
			return SpineInfos[(int)type];
		}
	}
}
