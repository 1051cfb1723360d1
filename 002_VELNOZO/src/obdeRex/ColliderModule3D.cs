/*
 * Base for the 3D collider wrappers: it holds the expansion timer state, a Collider property that
 * subclasses override with their typed field, and the Rigidbody set up around that collider.
 * GetColliderModule3D picks a subclass factory from the type code, and that factory reuses or
 * replaces the object's collider. OnInit then places the object, applies the bounds through
 * SetBounds and configures the collider and Rigidbody through InitCollider, in that order.
 */
using System;
using UnityEngine;
namespace obdeRex
{
	public class ColliderModule3D : IModule, IUpdateEvent
    {
		#region Expansion
		public bool IsExpansion = false;
		public float ExpansionSpeed = 0f;
		public float ExpansionTime = 0f;
		protected float m_CurExpansionTime = 0f;

		protected Action m_ExpansionAction = null;
		#endregion
		public GameObject ThisGameObject;
		protected Rigidbody m_Rigidbody;

		#region Properties
		public virtual Collider Collider { get; set; }

		public Bounds Bounds
		{
			get { return Collider.bounds; }
		}
		#endregion
		public ColliderModule3D(GameObject gameObject, Collider collider = null)
		{
			// Neither argument is stored here; subclass constructors assign ThisGameObject and
			// their own collider field.
			if (gameObject == null) return;
		}

		#region Collider Handle
		public void StartExpansion(float speed, float time, Action action)
		{
			ExpansionSpeed = speed;
			IsExpansion = true;
			ExpansionTime = time;
			m_CurExpansionTime = 0;
			m_ExpansionAction = action;
		}

		public void StopExpansion(bool call = true)
		{
			ExpansionSpeed = 0;
			IsExpansion = false;
			ExpansionTime = 0;
			m_CurExpansionTime = 0;
			if (call) m_ExpansionAction?.Invoke();
		}

		public virtual void OnUpdate() { }
		#endregion
		public void OnRecycle()
		{
			ExpansionSpeed = 0;
			IsExpansion = false;
			ExpansionTime = 0;
			m_CurExpansionTime = 0;
			
			// The null check lets recycling go ahead when the collider reference was already
			// cleared.
			if (Collider != null)
			{
				Collider.enabled = false;
			}
			Collider = null;
			m_ExpansionAction = null;
			ThisGameObject = null;
		}

		public void Enable(bool enabled)
		{
			if (Collider == null) return;
			Collider.enabled = enabled;
		}

		public int GetColliderHash()
		{
			return Collider.GetHashCode();
		}

		public virtual float GetWidth()
		{
			return 0;
		}

		public virtual void SetBounds(float[] bounds)
		{
		}
        

		public virtual void InitCollider(bool isTrigger, bool kinematic, int interpolate, int detection)
		{
			// An existing Rigidbody is reused, so repeated initialisation does not stack
			// components.
			m_Rigidbody = ThisGameObject.GetComponent<Rigidbody>();
			if (m_Rigidbody == null)
			{
				m_Rigidbody = ThisGameObject.AddComponent<Rigidbody>();
			}
			Collider.isTrigger = isTrigger;
			m_Rigidbody.isKinematic = kinematic;
			// The ints are cast straight to Unity's enums, so callers must pass the numeric values
			// of those enums.
			m_Rigidbody.interpolation = (RigidbodyInterpolation)interpolate;
			m_Rigidbody.collisionDetectionMode = (CollisionDetectionMode)detection;
			m_Rigidbody.useGravity = false;
			Collider.enabled = true;
		}
		
		static public ColliderModule3D GetColliderModule3D(int colliderType, GameObject obj)
		{
			eColliderType type = (eColliderType)colliderType;
			// Circle maps to a sphere, and any code without its own 3D case, such as a polygon,
			// also gets a sphere.
			switch (type)
			{
				case eColliderType.Box:
					return BoxColliderModule3D.GetColliderModule(obj);
				case eColliderType.Circle:
					return SphereColliderModule.GetColliderModule(obj);
				case eColliderType.Capsule:
					return CapsuleColliderModule.GetColliderModule(obj);
				case eColliderType.Sector:
					return FanColliderModule3D.GetColliderModule(obj);
				default:
					return SphereColliderModule.GetColliderModule(obj);
			}
		}
		
		public void OnInit(Vector3 angle, float[] bounds, int layer, bool isTrigger, bool kinematic, int interpolate, int detection)
		{
			// Null or empty bounds leave the object untouched, including its layer and transform.
			if (bounds == null || bounds.Length == 0) return;
			ThisGameObject.layer = layer;
			ThisGameObject.transform.localPosition = Vector3.zero;
			ThisGameObject.transform.localEulerAngles = angle;

			// SetBounds runs before InitCollider, so a fan mesh is already convex when isTrigger
			// is set, and the collider is enabled only after its shape is in place.
			SetBounds(bounds);
			InitCollider(isTrigger, kinematic, interpolate, detection);
		}
		
		public void SetLayer(int layer)
		{
			ThisGameObject.layer = layer;
		}

		public void SetRotation(Vector3 angle)
		{
			ThisGameObject.transform.eulerAngles = angle;
		}
	}

	
}
