/*
 * Wraps a Unity CullingGroup together with the BoundingSphere array it reads, tracking how many
 * leading slots are in use in size. Spheres are appended into the array, which grows when nearly
 * full and is handed back to the group after each growth. The visible count is pushed to the group
 * either immediately by Add, or later through SetBoundingSphereCount after several AddOnly calls.
 * OnDestroy disposes the group, so no member should be used after it.
 */
using UnityEngine;

public class CullingGroupProxy
{
    private CullingGroup m_CullingGroup = null;

    public BoundingSphere[] boundingSpheres
    {
        get; private set;
    }

    public int size
    {
        get; private set;
    }

    public Camera targetCamera
    {
        get
        {
            return m_CullingGroup.targetCamera;
        }
        set
        {
            m_CullingGroup.targetCamera = value;
        }
    }

    public CullingGroup.StateChanged onStateChanged
    {
        get
        {
            return m_CullingGroup.onStateChanged;
        }
        set
        {
            m_CullingGroup.onStateChanged = value;
        }
    }

    /// <summary>
    /// This constructor leaves boundingSpheres unset, so SetBoundingSpheres must supply an array
    /// before AddOnly or Add are used.
    /// </summary>
    public CullingGroupProxy(CullingGroup inputCullingGroup)
    {
        m_CullingGroup = inputCullingGroup;
    }

    public CullingGroupProxy(CullingGroup inputCullingGroup, int arrayMaxCount)
    {
        boundingSpheres = new BoundingSphere[arrayMaxCount];

        m_CullingGroup = inputCullingGroup;
        m_CullingGroup.SetBoundingSpheres(boundingSpheres);
    }

    /// <summary>
    /// The group moves its last sphere into index, so the sphere that was at the end now lives at
    /// index. The proxy's own count is decremented to match.
    /// </summary>
    public void EraseSwapBack(int index)
    {
        m_CullingGroup.EraseSwapBack(index);
        --size;
    }

    /// <summary>
    /// Appends a sphere and returns its slot without telling the group the new count.
    /// SetBoundingSphereCount must follow before the sphere is culled.
    /// </summary>
    public int AddOnly(Vector3 inputPosition, float inputRadius)
    {
        // The array grows when only one free slot would remain, so after any add at least one slot
        // stays unused.
        if ((size + 1) >= boundingSpheres.Length)
        {
            // Grows to twice the length plus one. Example: length 4 with size 3 becomes length 9,
            // with the first 3 spheres copied over.
            BoundingSphere[] newBoundingSpheres = new BoundingSphere[boundingSpheres.Length * 2 + 1];
            System.Array.Copy(boundingSpheres, newBoundingSpheres, size);

            boundingSpheres = newBoundingSpheres;
            // The group holds the old array reference, so it must be given the new array or it
            // would keep culling stale data.
            m_CullingGroup.SetBoundingSpheres(boundingSpheres);
        }

        int index = size++;
        boundingSpheres[index] = new BoundingSphere(inputPosition, inputRadius);

        return index;
    }

    public int Add(Vector3 inputPosition, float inputRadius)
    {
        int index = AddOnly(inputPosition, inputRadius);
        SetBoundingSphereCount();

        return index;
    }

    /// <summary>
    /// Takes the whole array as in use, so size becomes its full length and the group's count is
    /// set to match.
    /// </summary>
    public void SetBoundingSpheres(BoundingSphere[] newSphereArray)
    {
        boundingSpheres = newSphereArray;
        size = newSphereArray.Length;

        m_CullingGroup.SetBoundingSpheres(boundingSpheres);
        m_CullingGroup.SetBoundingSphereCount(size);
    }

    public void SetBoundingSphereCount()
    {
        m_CullingGroup.SetBoundingSphereCount(size);
    }

    public void SetBoundingSphereCount(int inputCount)
    {
        m_CullingGroup.SetBoundingSphereCount(inputCount);
    }

    /// <summary>
    /// Only the counts are reset. The array and its old sphere values are kept, and later adds
    /// overwrite them.
    /// </summary>
    public void Clear()
    {
        m_CullingGroup.SetBoundingSphereCount(0);
        size = 0;
    }

    public void OnDestroy()
    {
        m_CullingGroup.Dispose();
    }
}
