/*
 * Attribute deriving from ObjectDrawerAttribute that adds no members of its own.
 */
using UnityEngine;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;

	public class RunAnimatorAttribute : ObjectDrawerAttribute
	{
	}
