/*
 * Turns root about its local up axis as the pointer drags; for example, a drag of 10 pixels to the
 * right at speed 0.5 turns it by -5 degrees.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace VELNOZO
{
	public class VELNOZO3DGestureHandler : MonoBehaviour, IDragHandler
	{
		public float mRotateSpeed;
		public Transform root;

		public void OnDrag(PointerEventData eventData)
		{
			if(this.root!=null)
			{
				this.root.transform.Rotate(Vector3.up, -eventData.delta.x *this.mRotateSpeed);			 
			}
		}

		public void SetRotateSpeed(float speed)
		{
			mRotateSpeed = speed;
		}
	}
}
