/*
 * Each frame, publishes this object's world position as a global shader vector named by
 * m_VectorName.
 */
using UnityEngine;

public class SyncShaderPosition : MonoBehaviour
{
    public string m_VectorName;
    private int m_VectorHash;

    private Transform m_thisTransform;

    void Awake()
    {
        m_VectorHash = Shader.PropertyToID(m_VectorName);
        m_thisTransform = transform;
    }

    void LateUpdate()
    {
        Shader.SetGlobalVector(m_VectorHash, m_thisTransform.position);
    }
}
