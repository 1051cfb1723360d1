/*
 * Destroys its own GameObject KillDelay seconds after Start, one second by default.
 */
using UnityEngine;

public class DelayKillSelf : MonoBehaviour {
	public float KillDelay = 1.0f;

    void Start () {
		Destroy(gameObject, KillDelay);
	}
	
}
