/*
 * Wraps a Unity 2D collider with a timed expansion state, and builds collider objects from a type
 * code and a numeric shape description. CreateColliderModule makes a child GameObject and adds the
 * collider chosen by the type code. It wraps that collider in the matching subclass, adds a
 * kinematic Rigidbody2D and passes the bounds array to the subclass's SetBounds. StartExpansion
 * arms the fields that subclass OnUpdate overrides read each frame, and those overrides end it
 * through StopExpansion. OnRecycle drops every reference but leaves the GameObject in place.
 */
using System;
using UnityEngine;
namespace obdeRex
{
	public class ColliderModule : IModule, IUpdateEvent
    {
		#region Expansion
		public bool IsExpansion = false;
		public float ExpansionSpeed = 0f;
		public float ExpansionTime = 0f;
		protected float m_CurExpansionTime = 0f;

		/// <summary>
		/// StopExpansion runs this callback when its flag is true; the callback stays stored
		/// afterwards, so only StartExpansion or OnRecycle replaces it.
		/// </summary>
		protected Action m_ExpansionAction = null;
		#endregion
		public GameObject ThisGameObject;
		protected Collider2D m_Collider;

		#region Properties
		public virtual Collider2D Collider { get { return m_Collider; } }

		/// <summary>
		/// Reads the world-space bounds of the collider held in the base field, so it needs a
		/// collider and cannot be used after OnRecycle.
		/// </summary>
		public Bounds Bounds
		{
			get { return m_Collider.bounds; }
		}
		#endregion
		public ColliderModule(GameObject gameObject, Collider2D collider2D = null)
		{
			m_Collider = collider2D;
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

		/// <summary>
		/// Pass false to end an expansion without running the callback; the timeout path in the
		/// subclasses passes nothing, so the callback runs there.
		/// </summary>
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
			// The collider is disabled before the reference is dropped because the GameObject
			// itself stays alive; this expects a collider to still be held.
			m_Collider.enabled = false;
			m_Collider = null;
			m_ExpansionAction = null;
			ThisGameObject = null;
		}

		public void Enable(bool enabled)
		{
			m_Collider.enabled = enabled;
		}

		public int GetColliderHash()
		{
			return m_Collider.GetHashCode();
		}

		public virtual float GetWidth()
		{
			return 0;
		}

		public virtual void SetBounds(float[] bounds)
		{
		}

		static public ColliderModule CreateColliderModule(int colliderType, float[] bounds, Transform parent, int layer)
		{
			// Null or empty bounds return null before any GameObject is created.
			if (bounds == null || bounds.Length == 0) return null;
			eColliderType type = (eColliderType)colliderType;
			var gameObject = new GameObject(string.Format("Collider2D_{0}", colliderType));
			Transform tran = gameObject.transform;
			tran.SetParent(parent);
			tran.localScale = Vector3.one;
			tran.localPosition = Vector3.zero;
			gameObject.layer = layer;
			ColliderModule colliderModule;
			// Sector shapes use a PolygonCollider2D that the fan subclass fills with arc points;
			// unknown codes fall back to a box.
			switch (type)
			{
				case eColliderType.Box:
				{
					var collider = gameObject.AddComponent<BoxCollider2D>();
					colliderModule = new BoxColliderModule(gameObject, collider);
					break;
				}
				case eColliderType.Circle:
				{
					var collider = gameObject.AddComponent<CircleCollider2D>();
					colliderModule = new CircleColliderModule(gameObject, collider);
					break;
				}
				case eColliderType.Sector:
				{
					var collider = gameObject.AddComponent<PolygonCollider2D>();
					colliderModule = new FanColliderModule(gameObject, collider);
					break;
				}
				case eColliderType.Polygon:
				{
					var collider = gameObject.AddComponent<PolygonCollider2D>();
					colliderModule = new PolygonColliderModule(gameObject, collider);
					break;
				}
				case eColliderType.LineSegment:
				{
					var collider = gameObject.AddComponent<EdgeCollider2D>();
					colliderModule = new EdgeColliderModule(gameObject, collider);
					break;
				}
				default:
				{
					var collider = gameObject.AddComponent<BoxCollider2D>();
					colliderModule = new BoxColliderModule(gameObject, collider);
					break;	
				}
			}
			var rigidbody = gameObject.AddComponent<Rigidbody2D>();
			rigidbody.bodyType = RigidbodyType2D.Kinematic;
			// Bounds are applied last, once the collider exists; for example, a box type code with
			// [0, 0, 2, 1] gives a 2 by 1 box centred on the parent.
			colliderModule.SetBounds(bounds);
			return colliderModule;
		}
	}
}
