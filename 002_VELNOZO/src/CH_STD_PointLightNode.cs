/*
 * Publishes this object's world position and radius as one global shader vector, set in Awake and
 * also every frame only when live updating is on.
 */
using UnityEngine;

[ExecuteInEditMode]
public class CH_STD_PointLightNode : MonoBehaviour
{
	public string m_PointLightPropertyName = "_CH_STD_PointLightWorldPos";
	private int m_PointLightPropertyID;
	private Transform m_ThisTransform;
	
	public float m_Radius = 1f;
	
	public bool m_LiveUpdate = false;

	void Awake ()
	{
		m_PointLightPropertyID = Shader.PropertyToID(m_PointLightPropertyName);
		m_ThisTransform = transform;
		UpdateLight();
		// Disabling the component stops Update from running, so without live updating the global
		// keeps the value set here.
		if(!m_LiveUpdate)
		{
			enabled = false;
		}
	}
	
	void UpdateLight()
	{
		Vector3 worldPos = m_ThisTransform.position;
		// Position fills xyz and the radius fills w, e.g. position (1,2,3) with radius 2 gives
		// (1,2,3,2).
		Shader.SetGlobalVector(m_PointLightPropertyID, new Vector4(worldPos.x, worldPos.y, worldPos.z, m_Radius));
	}
	
	void Update ()
	{
		UpdateLight();
	}
	
	void OnDrawGizmosSelected ()
	{
		Gizmos.DrawIcon (transform.position, "Light@64.png", false);
		Gizmos.color = Color.yellow;
		Gizmos.DrawWireSphere (transform.position, m_Radius);
	}
}
