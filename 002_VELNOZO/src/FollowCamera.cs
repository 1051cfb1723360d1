/*
 * Drives an orthographic camera on the same GameObject, which Awake creates or reuses and limits
 * to the 3D GUI layer. The SetCamera overloads place it from a size, an offset and Euler angles.
 * With a target transform, Update then shifts the camera by the target's movement once that
 * movement passes a size-based threshold. PreView reapplies the stored _test values each frame
 * when _isTestUpdate is on, so inspector edits show live.
 */
using UnityEngine;

public class FollowCamera : MonoBehaviour
{
	public Transform _followNode;

	public Camera mCamera;
	public float RotationY;
	public float LengthZ;

	public float _testSize = 1.0f;

	public Vector3 _testPostion = Vector3.zero;

	public Vector3 _testRotaion = Vector3.zero;

	float _distanceMax = 10f;
	float _distanceMin = 1f;

	/// <summary>
	/// 镜头移动的误差距离阈值
	/// </summary>
	public float _floatThreshold = 0.2f;
	/// <summary>
	/// _SetCamera always sets this together with _followNode, and Update reads _followNode's
	/// position whenever this is true.
	/// </summary>
	bool _followMode = false;
	public bool _isTestUpdate;
	protected float _cameraSize = 1f;    // y轴

	/// <summary>
	/// World position of the followed node when the camera last moved; with no target it holds the
	/// camera's computed local offset instead.
	/// </summary>
	Vector3 _orgPosition;

	public bool FollowMode { get { return _followMode; } set { _followMode = value; } }


	void PreView()
	{
		if (mCamera != null)
		{
			// A mask of -1 sets every bit, so the preview renders all layers, unlike the single 3D
			// GUI layer chosen in Awake.
			InitCamera(-1);
			if (_followMode)
			{
				if (_followNode != null)
				{
					SetCamera(_testSize, _testPostion, _testRotaion, _followNode);
				}
			}
			else
			{
				SetCamera(_testSize, _testPostion, _testRotaion, null);
			}
		}
	}

	void Troggle()
	{
		high = !high;
		CustomShaders.ShaderHelper.EnableHighEffectModel(high);
	}

	protected void Awake()
	{
		InitCamera(1 << SceneDefault.LAYER_3DGUI);
	}

	void Update()
	{
		if (_followMode)
		{
			Vector3 delta = _orgPosition - _followNode.position;
			// Squared distance is compared directly with the threshold: size 5 gives threshold 1,
			// so the camera moves once the target has moved more than 1 unit, by exactly that
			// displacement.
			if (delta.sqrMagnitude > _floatThreshold)
			{
				_orgPosition = _followNode.position;
				transform.position -= delta;
			}
			if (_isTestUpdate)
			{
				PreView();
			}
		}
	}

	protected virtual void InitCamera(int mask)
	{
		mCamera = gameObject.GetComponent<Camera>();
		if (mCamera == null)
		{
			mCamera = gameObject.AddComponent<Camera>();
		}
		mCamera.orthographic = true;
		mCamera.clearFlags = CameraClearFlags.Color;
		mCamera.farClipPlane = 30;
        mCamera.cullingMask = mask;
        mCamera.backgroundColor = new Color(0,0,0,0);
    }

	public void EnableCamera(bool enable)
	{
		mCamera.enabled = enable;
	}

	void _SetCamera(float size, Vector3 position, Vector3 rotation, Transform lookAtTrans)
	{
		_testSize = size;
		_testPostion = position;
		_testRotaion = rotation;

		mCamera.orthographicSize = size;
		_cameraSize = size;
		// The follow threshold scales with the view: size 2 gives 0.4.
		_floatThreshold = size * 0.2f;

		float x = position.x;
		float y = position.y;
		float z = position.z;
		float yaw = rotation.x;
		float pitch = rotation.y;
		float roll = rotation.z;
		// The input axes are swapped: rotation (30, 0, 0) becomes Euler(30, 180, 0), so rotation.x
		// acts as pitch and rotation.y turns away from 180.
		float yaw2 = 180 - pitch;
		float pitch2 = yaw;
		float roll2 = roll;

		// The camera sits between 1 and 10 units back along its own forward axis, because z is
		// negated below.
		z = Mathf.Clamp(z,_distanceMin,_distanceMax);

		// 使用xyz的方式求得镜头远点
		Quaternion qDir = Quaternion.Euler(pitch2, yaw2, roll2);
		Vector3 posDir = qDir * new Vector3(x, y, -z);

		if (lookAtTrans != null)
		{
			_orgPosition = lookAtTrans.position;
			// 求得物体相对与测试节点的相对位置，然后把镜头变换到该地点
			_orgPosition = transform.parent.InverseTransformPoint(_orgPosition);
			transform.localRotation = qDir;
			transform.localPosition = posDir + _orgPosition;

			// The world position is stored again after the local one was used, because Update
			// compares against _followNode.position in world space.
			_orgPosition = lookAtTrans.position;
			_followNode = lookAtTrans;
			_followMode = true;
		}
		else
		{
			_orgPosition = posDir;
			transform.localRotation = qDir;
			transform.localPosition = posDir;
			_followMode = false;
			_followNode = null;
		}
	}

	public void SetCamera(float size, Vector3 position, Vector3 rotation, Transform lookAtTrans)
	{
		_SetCamera(size, position, rotation, lookAtTrans);
	}

	public void SetCamera(float size, float offsetX, float offsetY, float rotationY,Transform lookAtTrans)
	{
		_SetCamera(size, new Vector3(offsetX, offsetY, 0), new Vector3(0, rotationY, 0), lookAtTrans);
	}

	public void SetCamera(float size, float rotationY)
	{
		mCamera.orthographicSize = size;
		// RotationY is only stored. The local rotation is reset to identity, and the position and
		// _cameraSize are left as they were.
		RotationY = rotationY;
		transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
		_followMode = false;
		_followNode = null;
	}

	public void SetRendertexture(RenderTexture rt)
	{
		mCamera.targetTexture = rt;
	}

	public void SetCameraMask(int mask)
	{
		// OR-ing only adds layers and never clears any: it cannot narrow a mask set earlier.
		mCamera.cullingMask = mask | mCamera.cullingMask;
	}

    public float ClampAngle(float angle, float min, float max)
    {
        // Wraps in whole turns before clamping: 725 becomes 365 and then 5, which is then clamped
        // to [min, max].
        while (angle < -360)
            angle += 360;

        while (angle > 360)
            angle -= 360;

        return Mathf.Clamp(angle, min, max);
    }

    bool high;
}
