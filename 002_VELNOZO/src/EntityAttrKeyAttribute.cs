/*
 * Drawer attribute with two flags, IsSrc and IsEvalWithPlayer, for its users.
 */
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;
using GameDLL;

	public class EntityAttrKeyAttribute : ObjectDrawerAttribute
	{
		public bool IsSrc;
		public bool IsEvalWithPlayer;
	}
