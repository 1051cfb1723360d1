/*
 * Concrete 3D collider wrappers for sphere, box, capsule and fan shapes. Each static
 * GetColliderModule reuses a collider of the wanted type already on the object, or destroys the
 * existing one and adds the right component, then wraps it. The base Collider property is
 * overridden to return the typed field, so shared base code acts on the same component. SetBounds
 * reads a flat float array per shape, and the fan variant builds a convex mesh that it gives to
 * both a MeshFilter and the MeshCollider.
 */
using UnityEngine;
namespace obdeRex
{
	//球体碰撞
	public class SphereColliderModule : ColliderModule3D
	{
		public SphereCollider m_Collider;

		public override Collider Collider
		{
			get { return m_Collider; }
			// Only null is honoured: assigning null clears the typed field, and any other value is
			// ignored, so the constructor's collider stays.
			set
			{
				if (value == null)
				{
					m_Collider = null;
				}
			}
		}
	
		public SphereColliderModule(GameObject o, SphereCollider collider) : base(o, collider)
		{
			ThisGameObject = o;
			m_Collider = collider;
		}

		static public SphereColliderModule GetColliderModule(GameObject obj)
		{
			var collider = obj.GetComponent<Collider>();
			SphereCollider collider3D;
			if (collider != null)
			{
				if (collider is SphereCollider)
				{
					collider3D = (SphereCollider)collider;
				}
				else
				{
					// Any MeshFilter is removed along with the mismatched collider; Destroy takes
					// effect at the end of the frame, so for that frame the old and new colliders
					// both exist.
					var meshFilter = obj.GetComponent<MeshFilter>();
					if (meshFilter != null)
					{
						UnityEngine.Object.Destroy(meshFilter);
					}
					UnityEngine.Object.Destroy(collider);
					collider3D = obj.AddComponent<SphereCollider>();
				}
			}
			else
			{
				collider3D = obj.AddComponent<SphereCollider>();
			}

			return new SphereColliderModule(obj, collider3D);
		}

		public override float GetWidth()
		{
			return m_Collider.radius * 2;
		}

		public override void SetBounds(float[] bounds)
		{
			if (m_Collider != null)
			{
				if (bounds == null)
				{
					Debug.LogErrorFormat("unable to find Bounds config");
					return;
				}

				// Expects [centreX, centreY, centreZ, radius].
				m_Collider.center = new Vector3(bounds[0], bounds[1], bounds[2]);
				m_Collider.radius = bounds[3];
			}
		}
		
		public override void OnUpdate()
		{
			if (IsExpansion)
			{
				m_CurExpansionTime += Time.deltaTime;
				if (m_CurExpansionTime <= ExpansionTime)
				{
					// The radius grows by ExpansionSpeed per second until the elapsed time passes
					// ExpansionTime; for example, speed 4 for 0.25 s adds about 1.
					m_Collider.radius += ExpansionSpeed * Time.deltaTime;
				}
				else
				{
					StopExpansion();
				}
			}
		}
	}

	//方形碰撞
	public class BoxColliderModule3D : ColliderModule3D
	{
		public BoxCollider m_Collider;
		
		public override Collider Collider
		{
			get { return m_Collider; }
			set
			{
				if (value == null)
				{
					m_Collider = null;
				}
			}
		}
	
		
		public BoxColliderModule3D(GameObject o, BoxCollider collider) : base(o, collider)
		{
			ThisGameObject = o;
			m_Collider = collider;
		}

		static public BoxColliderModule3D GetColliderModule(GameObject obj)
		{
			var collider = obj.GetComponent<Collider>();
			BoxCollider collider3D;
			if (collider != null)
			{
				if (collider is BoxCollider)
				{
					collider3D = (BoxCollider)collider;
				}
				else
				{
					var meshFilter = obj.GetComponent<MeshFilter>();
					if (meshFilter != null)
					{
						UnityEngine.Object.Destroy(meshFilter);
					}
					UnityEngine.Object.Destroy(collider);
					collider3D = obj.AddComponent<BoxCollider>();
				}
			}
			else
			{
				collider3D = obj.AddComponent<BoxCollider>();
			}

			return new BoxColliderModule3D(obj, collider3D);
		}

		public override float GetWidth()
		{
			// Width is the local size on x only.
			return m_Collider.size.x;
		}

		public override void SetBounds(float[] bounds)
		{
			if (m_Collider != null)
			{
				if (bounds == null)
				{
					Debug.LogErrorFormat("unable to find Bounds config");
					return;
				}

				m_Collider.center = new Vector3(bounds[0], bounds[1], bounds[2]);
				// Expects six values: centre x, y, z, then size x, y, z.
				m_Collider.size = new Vector3(bounds[3], bounds[4], bounds[5]);
			}
		}

		public override void OnUpdate()
		{
			if (IsExpansion)
			{
				m_CurExpansionTime += Time.deltaTime;
				if (m_CurExpansionTime <= ExpansionTime)
				{
					float speed = ExpansionSpeed * Time.deltaTime;
					// Every axis grows by the same amount; for example, a 1 by 2 by 1 box with
					// speed 1 is about 2 by 3 by 2 after one second.
					m_Collider.size += new Vector3(speed, speed, speed);
				}
				else
				{
					StopExpansion();
				}
			}
		}
		
	}

	//胶囊碰撞
	public class CapsuleColliderModule : ColliderModule3D
	{
		public CapsuleCollider m_Collider;
		
		public override Collider Collider
		{
			get { return m_Collider; }
			set
			{
				if (value == null)
				{
					m_Collider = null;
				}
			}
		}
		
		public CapsuleColliderModule(GameObject o, CapsuleCollider collider) : base(o, collider)
		{
			ThisGameObject = o;
			m_Collider = collider;
		}

		static public CapsuleColliderModule GetColliderModule(GameObject obj)
		{
			var collider = obj.GetComponent<Collider>();
			CapsuleCollider collider3D;
			if (collider != null)
			{
				if (collider is CapsuleCollider)
				{
					collider3D = (CapsuleCollider)collider;
				}
				else
				{
					var meshFilter = obj.GetComponent<MeshFilter>();
					if (meshFilter != null)
					{
						UnityEngine.Object.Destroy(meshFilter);
					}
					UnityEngine.Object.Destroy(collider);
					collider3D = obj.AddComponent<CapsuleCollider>();
				}
			}
			else
			{
				collider3D = obj.AddComponent<CapsuleCollider>();
			}

			return new CapsuleColliderModule(obj, collider3D);
		}
		
		public override void SetBounds(float[] bounds)
		{
			if (m_Collider != null)
			{
				if (bounds == null)
				{
					Debug.LogErrorFormat("unable to find Bounds config");
					return;
				}

				m_Collider.center = new Vector3(bounds[0], bounds[1], bounds[2]);
				m_Collider.radius = bounds[3];
				m_Collider.height = bounds[4];
				// The sixth value is truncated to an int axis index, where Unity uses 0 for x, 1
				// for y and 2 for z.
				m_Collider.direction = (int) bounds[5];
			}
		}

		public override float GetWidth()
		{
			// Width is the diameter; the height and axis are not taken into account.
			return m_Collider.radius * 2;
		}

		public override void OnUpdate()
		{
			if (IsExpansion)
			{
			}
		}
	}

	//扇形碰撞
	public class FanColliderModule3D : ColliderModule3D
	{
		public MeshCollider m_Collider;
		/// <summary>
		/// Kept between SetBounds calls, so the filter is looked up or added only once.
		/// </summary>
		private MeshFilter  m_MeshFilter;
		public override Collider Collider
		{
			get { return m_Collider; }
			set
			{
				if (value == null)
				{
					m_Collider = null;
				}
			}
		}
		
		public FanColliderModule3D(GameObject o, MeshCollider collider) : base(o, collider)
		{
			ThisGameObject = o;
			m_Collider = collider;
		}

		static public FanColliderModule3D GetColliderModule(GameObject obj)
		{
			var collider = obj.GetComponent<Collider>();
			MeshCollider collider3D;
			if (collider != null)
			{
				if (collider is MeshCollider)
				{
					collider3D = (MeshCollider)collider;
				}
				else
				{
					// The MeshFilter is kept here because SetBounds reuses any filter already on
					// the object.
					UnityEngine.Object.Destroy(collider);
					collider3D = obj.AddComponent<MeshCollider>();
				}
			}
			else
			{
				collider3D = obj.AddComponent<MeshCollider>();
			}
			return new FanColliderModule3D(obj, collider3D);
		}
		
		public override void SetBounds(float[] bounds)
		{
			if (m_Collider != null)
			{
				if (bounds == null)
				{
					Debug.LogErrorFormat("unable to find Bounds config");
					return;
				}

				Vector3 offset = new Vector3(bounds[0], bounds[1],bounds[2]);
				float r = bounds[3];
				float angle = bounds[4];
				float height = bounds[5];
				// Expects [offsetX, offsetY, offsetZ, radius, angleDegrees, height, segmentCount];
				// the segment count is truncated from a float.
				int radialSegments = (int)bounds[6];
				
				
                
				// Slot 0 holds the offset, then each of the radialSegments + 1 arc steps adds a
				// bottom and a top vertex; for example, 4 segments give 11 vertices and 24
				// triangle indices.
				var vertices = new Vector3[(radialSegments + 1) * 2 + 1];
				var triangles = new int[radialSegments * 6];
 
				int vertexIndex = 0;
				vertices[vertexIndex++] = offset;
				for (int segment = 0; segment <= radialSegments; segment++)
				{
					var currPercent = segment / (float)radialSegments;
					// The arc sweeps from 0 to angle in the XZ plane starting on +x, unlike the 2D
					// fan, which is centred on its axis.
					var currAngle = angle * currPercent * Mathf.Deg2Rad;
					vertices[vertexIndex++] = new Vector3(Mathf.Cos(currAngle) * r, 0, Mathf.Sin(currAngle) * r) + offset;
					vertices[vertexIndex++] = new Vector3(Mathf.Cos(currAngle) * r, height, Mathf.Sin(currAngle) * r) + offset;
				}
 
				int triIndex = 0;
				for (int segment = 0; segment < radialSegments; segment ++)
				{
					// Each segment adds a triangle from vertex 0 across two neighbouring bottom
					// vertices (odd indices) in both windings, so it faces up and down; no
					// triangle uses the top vertices.
					triangles[triIndex++] = 0;
					triangles[triIndex++] = segment * 2 + 1;
					triangles[triIndex++] = segment * 2 + 3;
 
					triangles[triIndex++] = 0;
					triangles[triIndex++] = segment * 2 + 3;
					triangles[triIndex++] = segment * 2 + 1;
				}
                
 
				// A new Mesh is built on every call and shared by the filter and the collider.
				Mesh mesh = new Mesh();
				mesh.vertices = vertices;
				mesh.triangles = triangles;
				mesh.RecalculateNormals();
				if (m_MeshFilter == null)
				{
					m_MeshFilter = ThisGameObject.GetComponent<MeshFilter>();
				}

				if (m_MeshFilter == null)
				{
					m_MeshFilter = ThisGameObject.AddComponent<MeshFilter>();
				}

				m_MeshFilter.mesh = mesh;
				// Convex is set here so the MeshCollider can also act as a trigger when
				// InitCollider turns isTrigger on.
				m_Collider.convex = true;
				m_Collider.sharedMesh = mesh;
			}
		}

		public override void OnUpdate()
		{
			if (IsExpansion)
			{
			}
		}
	}
}
