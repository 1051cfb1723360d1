/*
 * Contract for objects that expose a single OnRecycle hook.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Pools{
	public interface IRecyclable{
		void OnRecycle();
	}
}
