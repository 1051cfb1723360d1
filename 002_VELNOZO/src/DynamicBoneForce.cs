/*
 * Sets the m_Force of a DynamicBone on the same GameObject every frame. Update starts from
 * s_globalWorldWind, can replace axes with a sine or absolute-sine wave over a running clock, and,
 * while a timed gust is active, adds a blend that runs either linearly from the force captured at
 * ApplyForce or along forceCurve. ApplyForce needs the DynamicBone that Awake caches, so it must
 * come after Awake. Once the gust's progress passes 1, the gust ends and the force falls back to
 * the wind value.
 */
using UnityEngine;

public class DynamicBoneForce : MonoBehaviour {
    //动态骨骼的开关
    public bool s_globalEnable = true;
    public bool globalEnable {
        get { return s_globalEnable; }
        set { s_globalEnable = value; }
    }
    //全局使用的风力场
    public Vector3 s_globalWorldWind = Vector3.zero;

    //风力缩放
    public Vector3 forceScale = Vector3.one;
    //风力
    public Vector3 toForce = Vector3.zero;
    //是否线性的风力
    public bool isLinear;
    //风力曲线
    public AnimationCurve forceCurve;
    //风力持续时间
    public float duration;
    //是否使用世界坐标系下的force
    public bool isWorld;
    //计算当前风力映射的参考坐标系
    public Transform referenceTransform;
    //是否使用风力场
    public bool enableForceWind;
    //是否使用全局风力场
    public bool enableWorldWind;
    //世界风力类型
    public WorldWindType worldWindType = WorldWindType.Sin;
    //标记位
    public uint forceFlag = uint.MaxValue;
    //标记位操作
    public bool GetFlag(uint enumCond) {
        // True only when every bit of enumCond is set, so with the default all-ones forceFlag any
        // mask passes.
        return (forceFlag & enumCond) == enumCond;
    }
    public void SetFlag(uint intCond, bool v) {
        // Bits change only when the current all-set state differs from v, so XOR is reached only
        // when all bits of intCond are set and clears exactly those bits.
        if (((forceFlag & intCond) == intCond) != v) {
            if (v)
                forceFlag |= intCond;
            else
                forceFlag ^= intCond;
        }
    }

    //以下是计算所需参数

    private Vector3 m_FromForce;
    private Transform m_ThisTransform;
    //每次重置风力强度时保存DynamicBone对象用
    private DynamicBone m_DynamicBone;

    private float m_TimePass;
    private float m_LifetimePercentage;
    public float worldWindTimePass = 1;
    public Vector3 worldWindTimeScale = new Vector3(0.318f, 0.318f, 0.318f);
    public Vector3 worldWindAmplitude = Vector3.one;

    /// <summary>
    /// Resets the gust clock and records the bone's current force as the start of the linear blend.
    /// Progress is elapsed time over forceDuration, so it reaches 1 after that many seconds.
    /// </summary>
    public void ApplyForce ( Vector3 forceVec ,float forceDuration, bool isWorldForce )
    {
        enableForceWind = true;
        toForce = forceVec;
        isWorld = isWorldForce;
        duration = forceDuration;
        m_TimePass = 0;
        m_FromForce = m_DynamicBone.m_Force;
    }

    void Awake () {
       m_ThisTransform = transform;

       m_DynamicBone = GetComponent<DynamicBone>();
       // With no curve, Update always takes the linear branch.
       if ( forceCurve == null ) {
           isLinear = true;
       }
    }
    void Update () {
        if ( !s_globalEnable ) {
            m_DynamicBone.m_Force = s_globalWorldWind;
            return;
        }
        Vector3 worldForce = s_globalWorldWind;

        if ( enableWorldWind ) {
            //设置风场
            worldWindTimePass += Time.deltaTime;
            // Each axis with a time scale above zero becomes amplitude times sin(clock times
            // scale), which repeats every 2π/scale seconds; for example, scale 0.5 repeats about
            // every 12.6 s. Other axes keep s_globalWorldWind. AbsSin folds the wave so it stays
            // non-negative for a positive amplitude.
            if (worldWindType == WorldWindType.Sin) {
                if (worldWindTimeScale.x > 0) worldForce.x = Mathf.Sin(worldWindTimePass * worldWindTimeScale.x) * worldWindAmplitude.x;
                if (worldWindTimeScale.y > 0) worldForce.y = Mathf.Sin(worldWindTimePass * worldWindTimeScale.y) * worldWindAmplitude.y;
                if (worldWindTimeScale.z > 0) worldForce.z = Mathf.Sin(worldWindTimePass * worldWindTimeScale.z) * worldWindAmplitude.z;
            } else if (worldWindType == WorldWindType.AbsSin) {
                if (worldWindTimeScale.x > 0) { worldForce.x = Mathf.Sin(worldWindTimePass * worldWindTimeScale.x); worldForce.x = Mathf.Abs(worldForce.x) * worldWindAmplitude.x; }
                if (worldWindTimeScale.y > 0) { worldForce.y = Mathf.Sin(worldWindTimePass * worldWindTimeScale.y); worldForce.y = Mathf.Abs(worldForce.y) * worldWindAmplitude.y; }
                if (worldWindTimeScale.z > 0) { worldForce.z = Mathf.Sin(worldWindTimePass * worldWindTimeScale.z); worldForce.z = Mathf.Abs(worldForce.z) * worldWindAmplitude.z; }
            }
            m_DynamicBone.m_Force = worldForce;
        }

        if ( enableForceWind ) {
            m_TimePass += Time.deltaTime;
            //计算当前持续时间占总持续时间的比例用来计算曲线上的映射
            float durationProgress = m_TimePass / duration;
            //目标风力
            Vector3 forceTarget = toForce;
            //如果不是一个世界坐标系下的风力 转换到世界坐标系
            if ( !isWorld ) {
                // Local gusts are rotated into world space by referenceTransform, and only the
                // linear branch reads this result.
                forceTarget = referenceTransform.rotation * toForce;
            }

            // The end check runs after the clock step, so a frame at progress exactly 1 still
            // applies the blend.
            if ( durationProgress > 1 ) {
                m_TimePass = 0;
                enableForceWind = false;
                m_DynamicBone.m_Force = worldForce;
                return;
            }

            Vector3 splicingForce = Vector3.zero;
            //线性拼接由曲线决定强度的风力
            if ( !isLinear ) {
                //这里确定当前风力的缩放值
                float curseForce = forceCurve.Evaluate ( durationProgress );
                // An axis whose forceScale is zero or below contributes nothing. The curve value
                // scales toForce directly.
                if ( forceScale.x > 0 ) {
                    splicingForce.x = curseForce * toForce.x * forceScale.x;
                }
                if ( forceScale.y > 0 ) {
                    splicingForce.y = curseForce * toForce.y * forceScale.y;
                }
                if ( forceScale.z > 0 ) {
                    splicingForce.z = curseForce * toForce.z * forceScale.z;
                }
            }
            //线性拼接根据时间过度的风力
            else {
                if (forceScale.x > 0) {
                    // For example, from 0 to a target of 10 at progress 0.5 with scale 2 gives
                    // Lerp 5, times 2, for 10.
                    splicingForce.x = Mathf.Lerp ( m_FromForce.x, forceTarget.x, durationProgress ) * forceScale.x;
                }
                if ( forceScale.y > 0 ) {
                    splicingForce.y = Mathf.Lerp ( m_FromForce.y, forceTarget.y, durationProgress) * forceScale.y;
                }
                if ( forceScale.z > 0 ) {
                    splicingForce.z = Mathf.Lerp (m_FromForce.z, forceTarget.z, durationProgress ) * forceScale.z;
                }
            }

            // The gust is added on top of the wind value.
            m_DynamicBone.m_Force = worldForce + new Vector3 ( splicingForce.x,splicingForce.y,splicingForce.z );
        }
    }

    public enum WorldWindType {
        Sin = 0,
        AbsSin = 1,
    }
}
