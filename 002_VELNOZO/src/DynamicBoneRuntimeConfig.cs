/*
 * Holds a global update switch and a per-object enableUpdate flag. Switching the global flag from
 * on to off calls InitTransforms on each DynamicBone found.
 */
using UnityEngine;

public class DynamicBoneRuntimeConfig : MonoBehaviour
{
	static bool s_EnableUpdateGlobal = true;
	public static bool enableUpdateGlobal
	{
		get{ return s_EnableUpdateGlobal;}
		set
		{

			if (value == false && s_EnableUpdateGlobal != value)
			{
				DynamicBone[] bones = FindObjectsOfType<DynamicBone>();
				foreach (	var item in bones)
				{
					item.InitTransforms();
				}
			}
			s_EnableUpdateGlobal = value;
		}
	}
	public bool enableUpdate
	{
		get;
		set;
	}
}
