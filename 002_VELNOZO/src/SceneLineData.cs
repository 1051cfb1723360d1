/*
 * Draws one scene line with the first child's mesh. Init puts the root at the midpoint, stretches
 * the child along its local y to the segment length and turns it to the segment's heading. It also
 * fills vertex colours and writes the length-to-width ratio and speed into uv2. An optional
 * VELNOZOBoxCollider on the child is created by InitBoxCollider and removed on deactivation or
 * destroy, and OnDestroy also asks SceneLineManager to drop the line.
 */
using VELNOZO;
using Common;
using UnityEngine;

public class SceneLineData : MonoBehaviour {

    public int m_prefabType;

    public int m_handle;

    public Transform m_trans;

    public Transform m_childTrans;

    public Mesh m_mesh;

    public bool isInit;

    protected VELNOZOBoxCollider m_boxCollider;
    
	public void Init(Vector3 start, Vector3 end, Color color, float speed)
    {
        // The transform, child and mesh are looked up only while isInit is false, and they must
        // exist before anything below uses them.
        if(!isInit)
        {
            m_trans = transform;
            m_childTrans = m_trans.GetChild(0);
            m_mesh = m_childTrans.GetComponent<MeshFilter>().mesh;
        }

        var vertices = m_mesh.vertices;
        var colors = new Color[vertices.Length];
        for (var i = 0; i < colors.Length; i++)
        {
            colors[i] = color;
        }
        m_mesh.colors = colors;
        var centerPos = (start + end) / 2;
        var localScale = Vector3.one;
        // Example: start (0,0,0) and end (0,0,4) give centre (0,0,2) and a child y scale of 4.
        localScale.y = Vector3.Distance(start, end);

        var direction = (end - start).normalized;
        m_trans.localPosition = centerPos;
        m_childTrans.localScale = localScale;

        var angle = Quaternion.LookRotation(direction, Vector3.up);
        var euler = angle.eulerAngles;
        // Keeps only the heading from LookRotation and forces pitch to 90, so the child's local y
        // axis lies flat along the segment and its vertical difference is not followed.
        euler.x = 90;
        m_childTrans.localRotation = Quaternion.Euler(euler);

        var uv2 = new Vector2[vertices.Length];
        for (var i = 0; i < colors.Length; i++)
        {
            // Each vertex gets (length / x scale, speed). With the x scale fixed at 1 by Init, a
            // 4-unit line gives (4, speed).
            uv2[i] = new Vector2(m_childTrans.localScale.y / m_childTrans.localScale.x, speed);
        }
        m_mesh.uv2 = uv2;
        ActiveObj(true);
    }

    /// <summary>
    /// A null boxParams removes any existing collider instead of adding one.
    /// </summary>
    public void InitBoxCollider(int layer=0,int[] boxParams = null)
	{
        if (boxParams != null)
        {
            if (m_boxCollider == null)
            {
                m_boxCollider = m_childTrans.gameObject.AddComponent<VELNOZOBoxCollider>();
            }
            m_boxCollider.AddBoxCollider(Vector2.one, Vector3.zero, 1f, boxParams, layer);
        }
        else
        {
            DisposBoxCollider();
        }
	}

	public void SetSpeed(float speed)
	{
        // Only the y channel changes, so the length ratio stored by Init is kept.
        var uv2 = m_mesh.uv2;
        for (var i = 0; i < uv2.Length; i++)
        {
            uv2[i].y = speed;
        }
        m_mesh.uv2 = uv2;
    }

    public void ActiveObj(bool isActive)
    {
        // The collider is disposed of before the object is hidden, and Init later calls this with
        // true to show the line again.
        if (!isActive)
        {
            Dispose();
        }
        gameObject.SetActive(isActive);
    }

    protected void Dispose()
    {
        DisposBoxCollider();
    }

    protected void DisposBoxCollider()
	{
        // The null check and reset mean a second call, such as OnDestroy after a deactivation,
        // does nothing.
        if (m_boxCollider!=null)
        {
            m_boxCollider.Dispose();
            Destroy(m_boxCollider);
            m_boxCollider = null;
        }
    }

    void OnDestroy()
    {
		Dispose ();

        if (SceneLineManager.Instance != null)
        {
            SceneLineManager.Instance.RemoveLineEx(this);
        }
    }
}
