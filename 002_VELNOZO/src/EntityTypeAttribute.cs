/*
 * Attribute deriving from ObjectDrawerAttribute that adds no members of its own.
 */
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;
using GameDLL;

	public class EntityTypeAttribute : ObjectDrawerAttribute
	{
	}
