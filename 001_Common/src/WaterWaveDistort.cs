/*
 * Animates two shader properties on its own Renderer through a MaterialPropertyBlock: a vector
 * built from four curves and a float from alphaCurve. All curves are sampled at the time since the
 * component was last enabled.
 */
using UnityEngine;

public class WaterWaveDistort : MonoBehaviour
{

    public AnimationCurve xAmCurve;
    public AnimationCurve yAmCurve;
    public AnimationCurve xSpeedCurve;
    public AnimationCurve ySpeedCurve;
    public AnimationCurve alphaCurve;

    public string vecKey = "_HeatTime";
    public string floatKey = "_Alpha";

    MaterialPropertyBlock m_mpb;
    Renderer m_render;
    Vector4 m_vecValue = Vector4.zero;
    float timer;

    void Init()
    {
        m_render = this.GetComponent<Renderer>();
        if (m_render == null)
        {
            this.enabled = false;
        }
        else
        {
            m_mpb = new MaterialPropertyBlock();
        }
        timer = 0;
    }

    void Awake()
    {
        Init();
    }

    void OnEnable()
    {
        timer = 0;
    }

    void Update()
    {
        // Init runs again whenever no property block exists yet.
        if (m_mpb == null)
        {
            Init();
        }
        timer += Time.deltaTime;

        // z and w take xAmCurve and yAmCurve, while x and y take xSpeedCurve and ySpeedCurve.
        m_vecValue.z = xAmCurve.Evaluate(timer);                
        m_vecValue.w = yAmCurve.Evaluate(timer);
        m_vecValue.x = xSpeedCurve.Evaluate(timer);
        m_vecValue.y = ySpeedCurve.Evaluate(timer);
        m_mpb.SetVector(vecKey, m_vecValue);
        m_mpb.SetFloat(floatKey, alphaCurve.Evaluate(timer));
        m_render.SetPropertyBlock(m_mpb);
 
    }
 
 
}
