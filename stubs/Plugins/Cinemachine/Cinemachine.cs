// Stand-in for Cinemachine 2's virtual camera, composer, transposer and impulse source: they keep
// their settings; ForceCameraPosition really places the virtual camera. Nothing drives a real
// camera and an impulse shakes nothing.
using UnityEngine;

namespace Cinemachine
{
    public partial struct LensSettings
    {
        public float FieldOfView;
    }

    public abstract partial class CinemachineVirtualCameraBase : MonoBehaviour
    {
        public virtual void ForceCameraPosition(Vector3 pos, Quaternion rot)
        {
            transform.position = pos;
            transform.rotation = rot;
        }
    }

    public partial class CinemachineVirtualCamera : CinemachineVirtualCameraBase
    {
        public LensSettings m_Lens = new LensSettings { FieldOfView = 40f };
    }

    public abstract partial class CinemachineComponentBase : MonoBehaviour
    {
    }

    public partial class CinemachineComposer : CinemachineComponentBase
    {
        public Vector3 m_TrackedObjectOffset;
        public float m_HorizontalDamping;
        public float m_VerticalDamping;
        public float m_SoftZoneWidth;
        public float m_SoftZoneHeight;
    }

    public partial class CinemachineTransposer : CinemachineComponentBase
    {
        public Vector3 m_FollowOffset;
        public float m_XDamping;
        public float m_YDamping;
        public float m_ZDamping;
    }

    public abstract partial class SignalSourceAsset : ScriptableObject
    {
    }

    public partial struct CinemachineImpulseEnvelopeProperties
    {
        public float m_AttackTime;
        public float m_SustainTime;
        public float m_DecayTime;
    }

    public partial class CinemachineImpulseDefinition
    {
        public SignalSourceAsset m_RawSignal;
        public float m_AmplitudeGain = 1f;
        public float m_FrequencyGain = 1f;
        public bool m_Randomize = true;
        public CinemachineImpulseEnvelopeProperties m_TimeEnvelope;
    }

    public partial class CinemachineImpulseSource : MonoBehaviour
    {
        public CinemachineImpulseDefinition m_ImpulseDefinition = new CinemachineImpulseDefinition();

        // The impulse would shake the listening cameras; nothing is drawn here.
        public void GenerateImpulse(Vector3 velocity)
        {
        }
    }
}
