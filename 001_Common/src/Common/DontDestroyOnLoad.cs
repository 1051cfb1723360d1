/*
 * Marks its GameObject in Awake so scene loads don't destroy it.
 */
using UnityEngine;

namespace Common
{
	public class DontDestroyOnLoad : MonoBehaviour {
		void Awake() {
			Object.DontDestroyOnLoad (this.gameObject);
		}
	}
}
