/*
 * While enabled, turns on the LIGHTNING_ON shader keyword and sets the global diffuse light
 * direction and colour. Each frame it then drives that colour as white scaled by lightningCurve,
 * evaluated at the seconds since the last Open.
 */
using UnityEngine;

public class Thunder : MonoBehaviour {

    public Vector4 DiffuseDir;
    public Color DiffuseColor = Color.black;

    private float m_StartTime;


    public AnimationCurve lightningCurve;

    public bool IsOpenThunder = false;
    public void Open()
    {
        IsOpenThunder = true;
        OnEnableTunder();
    }

    public void Close()
    {
        IsOpenThunder = false;
        // Close leaves the global direction and colour values as they were.
        Shader.DisableKeyword("LIGHTNING_ON");
    }

	// Use this for initialization
    void OnEnable()
    {        
        Open();

            
	}

    void OnDisable()
    {

        Close();
    }

    void OnEnableTunder()
    {        
        Shader.EnableKeyword("LIGHTNING_ON");

        Shader.SetGlobalVector("_GlobalDiffLightDir", DiffuseDir);
        Shader.SetGlobalColor("_GlobalDiffLightColor", DiffuseColor);
        m_StartTime = Time.time;
    }
	// Update is called once per frame
	void Update () {
        float elapsetTime =  Time.time - m_StartTime;


        if (lightningCurve != null)
        {
          float value = lightningCurve.Evaluate(elapsetTime);
          // Overwrites the DiffuseColor field itself, so the next Open starts from the last curve
          // value rather than the Inspector colour.
          DiffuseColor = Color.white * value;
          Shader.SetGlobalColor("_GlobalDiffLightColor", DiffuseColor);
        }


	}
}
