/*
 * A scene camera that, while it exists, is registered as the manager's scene canvas camera and is
 * cleared from it on destroy. It moves either at once or by a DOTween move, and an optional update
 * and complete callback can be given to either kind of move.
 */
using UnityEngine;
using DG.Tweening;
using VELNOZO;

namespace WorldObject
{
	public class WorldCameraControl : SceneCamera
	{
		public bool moving { get; protected set; }

		protected override void Awake()
		{
			base.Awake();
			if(VELNOZOManager.Instance != null)
			{
				VELNOZOManager.Instance.SetSceneCanvasCamera(MainCamera);
			}
			MainCamera.transparencySortMode = TransparencySortMode.Perspective;
		}
		
		protected override void OnDestroy()
		{
			base.OnDestroy();
			if(VELNOZOManager.Instance != null)
			{
				VELNOZOManager.Instance.SetSceneCanvasCamera(null);
			}
		}

		public override void SetPosition(Vector3 pos)
		{
			SetPosition(pos, null, null);
		}
		
		public void SetPosition(Vector3 pos, TweenCallback onUpdate, TweenCallback onComplete)
		{
			if (useEase)
			{
				// A running move is killed first, so two tweens do not drive the position at the
				// same time and the old move's completion callback is not raised.
				tweener?.Kill();
				tweener = transform.DOMove(pos, easeTime);
				tweener.SetEase(this.ease);
				tweener.OnUpdate(onUpdate);
				tweener.OnComplete(onComplete);
			}
			else
			{
				transform.position = pos;
				// The instant move calls onUpdate, then onComplete.
				onUpdate?.Invoke();
				onComplete?.Invoke();
			}
		}
	}
}
