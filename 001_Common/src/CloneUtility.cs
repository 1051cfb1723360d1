/*
 * Wraps Object.Instantiate so that every clone stamps AssetUtils' instantiate time, which feeds
 * lastInstantiateHit and lastPerformanceHit. Overloads that take an IAssetRef also add an
 * AssetRefHolderMono to the new object and store that reference on it. Overloads without one only
 * instantiate the object. The renderLayer overload additionally hands the clone to
 * RendererUtils.InitRendererLayer. DestoryGameObject is a plain Destroy and leaves both stamps
 * untouched.
 */
using UnityEngine;


	public static class CloneUtility
	{
		/// <summary>
		/// Adds a new holder on each call, so attaching twice to one object leaves two holders.
		/// </summary>
		public static void Attach(GameObject go, AssetBundleSystem.IAssetRef assetRef)
		{
			go.AddComponent<AssetBundleSystem.AssetRefHolderMono>().assetRef = assetRef;
		}

		public static GameObject CloneGameObject(GameObject prefab, AssetBundleSystem.IAssetRef assetRef, Vector3 v, Quaternion q)
		{
			AssetUtils.MarkInstantiate();
			GameObject go = Object.Instantiate(prefab, v, q);
			Attach(go, assetRef);
			return go;
		}

		public static GameObject CloneGameObject(GameObject go, AssetBundleSystem.IAssetRef assetRef, Vector3 v, Quaternion q, Transform parent)
		{
			AssetUtils.MarkInstantiate();
			GameObject clone = Object.Instantiate(go, v, q, parent);
			Attach(clone, assetRef);
			return clone;
		}

		public static GameObject CloneGameObject(GameObject prefab, AssetBundleSystem.IAssetRef assetRef)
		{
			AssetUtils.MarkInstantiate();
			var go = Object.Instantiate(prefab);
			Attach(go, assetRef);
			return go;
		}

		/// <summary>
		/// With instantiateInWorldSpace false, the prefab's transform is applied relative to parent
		/// rather than kept in world space.
		/// </summary>
		public static GameObject CloneGameObject(GameObject prefab, AssetBundleSystem.IAssetRef assetRef, Transform parent, bool instantiateInWorldSpace = false)
		{
			AssetUtils.MarkInstantiate();
			var go = Object.Instantiate(prefab, parent, instantiateInWorldSpace);
			Attach(go, assetRef);
			return go;
		}

		public static GameObject CloneGameObject(GameObject go)
		{
			AssetUtils.MarkInstantiate();

			return Object.Instantiate(go);
		}

		public static GameObject CloneGameObject(GameObject go, Transform parent, bool instantiateInWorldSpace)
		{
			AssetUtils.MarkInstantiate();

			return Object.Instantiate(go, parent, instantiateInWorldSpace);
		}

		public static GameObject CloneGameObject(GameObject go, Vector3 pos, Quaternion rot)
		{
			AssetUtils.MarkInstantiate();
			return Object.Instantiate(go, pos, rot);
		}

		public static GameObject CloneGameObject(GameObject go, Vector3 pos, Quaternion rot, Transform parent)
		{
			AssetUtils.MarkInstantiate();
			return Object.Instantiate(go, pos, rot, parent);
		}

		/// <summary>
		/// Sets the layer only after the clone exists under parent.
		/// </summary>
		public static GameObject CloneGameObject(GameObject go, Transform parent, bool instantiateInWorldSpace, int renderLayer)
		{
			AssetUtils.MarkInstantiate();
			GameObject result = Object.Instantiate(go, parent, instantiateInWorldSpace);
			RendererUtils.InitRendererLayer(result, renderLayer);
			return result;
		}

		/// <summary>
		/// Unity performs the destruction later in the frame, not immediately.
		/// </summary>
		public static void DestoryGameObject(GameObject go)
		{
			Object.Destroy(go);
		}
	}
