/*
 * Mirrors volumetric fog and curved-world settings into global shader state. Each property setter
 * stores its serialized field and pushes the value to the matching global shader property or
 * keyword at once. InitFog pushes all fog values together from the serialized fields, and Start
 * does this when fog is enabled, since deserialization alone does not run the setters.
 * UpdateFogColor fades the fog colour's alpha by the XZ distance between a given point and a
 * circle held in _volumetric_circle, and moves the curved-world pivot to that point. Because of
 * ExecuteAlways, this also runs in edit mode.
 */
using UnityEngine;
using Common;

namespace XianJie
{
    [ExecuteAlways]
    public class XJFog : MonoBehaviour
    {
        /// <summary>
        /// Serialized backing field; writing it directly changes no shader state until EnableFog,
        /// Start or InitFog runs.
        /// </summary>
        [HideInInspector]
        public bool m_EnableFog = true;
        public bool EnableFog
        {
            get
            {
                return m_EnableFog;
            }
            set
            {
                m_EnableFog = value;
                // The keyword is global, so it affects every shader using it, not just this
                // object.
                if(m_EnableFog)
                    Shader.EnableKeyword("_VOLUMETRIC_FOG");
                else
                    Shader.DisableKeyword("_VOLUMETRIC_FOG");
            }

        }

        [HideInInspector]
        public Texture m_volumetricTex;
        public Texture VolumetricTex
        {
            get
            {
                return m_volumetricTex;
            }
            set
            {
                m_volumetricTex = value;
                Shader.SetGlobalTexture("_VolumetricTex", m_volumetricTex);
            }
        }

        [HideInInspector]
        public Vector4 m_volumetric_circle;
        public Vector4 Volumetric_circle
        {
            get
            {
                return m_volumetric_circle;
            }
            set
            {
                m_volumetric_circle = value; 
                Shader.SetGlobalVector("_volumetric_circle", m_volumetric_circle);
            }
        }

        [HideInInspector]
        public Vector4 m_volumetric_para;
        public Vector4 volumetric_para
        {
            get
            {
                return m_volumetric_para;
            }
            set
            {
                m_volumetric_para = value;
                Shader.SetGlobalVector("_volumetric_para", m_volumetric_para);
            }
        }

        [HideInInspector]
        public float m_BasePlane;
        public float BasePlane
        {
            get
            {
                return m_BasePlane;
            }
            set
            {
                m_BasePlane = value;
                Shader.SetGlobalFloat("_BasePlane", m_BasePlane);
            }
        }

        [HideInInspector]
        public float m_TopPlane;
        public float TopPlane
        {
            get
            {
                return m_TopPlane;
            }
            set
            {
                m_TopPlane = value;
                Shader.SetGlobalFloat("_TopPlane", m_TopPlane);
            }
        }

        [HideInInspector]
        public Color m_VolumFogColor;
        public Color VolumFogColor
        {
            get
            {
                return m_VolumFogColor;
            }
            set
            {
                m_VolumFogColor = value;
                Shader.SetGlobalColor("_VolumFogColor", m_VolumFogColor);
            }
        }

        [HideInInspector]
        public float m_ExpFactor;
        public float ExpFactor
        {
            get
            {
                return m_ExpFactor;
            }
            set
            {
                m_ExpFactor = value;
                Shader.SetGlobalFloat("_ExpFactor", m_ExpFactor);
            }
        }


        //弯曲世界参数
        [HideInInspector]
        [SerializeField]
        protected Vector3 m_PivotPoint = Vector3.zero;
        public Vector3 PivotPoint
        {
            get
            {
                return m_PivotPoint;
            }
            set
            {
                m_PivotPoint = value;
                CustomShaders.ShaderHelper.SetCurvedWorldPivotPoint(m_PivotPoint);
            }
        }

        [HideInInspector]
        [SerializeField]
        protected Vector4 m_Bend;
        public Vector4 Bend
        {
            get
            {
                return m_Bend;
            }
            set
            {
                m_Bend = value;
                CustomShaders.ShaderHelper.SetCurvedWorldBend(m_Bend);
            }
        }

        /// <summary>
        /// There is no backing field: the value is read back from the global keyword, so it is not
        /// saved with the component.
        /// </summary>
        public bool EnableCurvedWorld
        {
            get
            {
                return Shader.IsKeywordEnabled("_ENABLE_CURVED_WORLD");
            }
            set
            {
                if(value) 
                    Shader.EnableKeyword("_ENABLE_CURVED_WORLD");
                else
                    Shader.DisableKeyword("_ENABLE_CURVED_WORLD");
            }
        }
        //end


        // 初始化迷雾
        public void InitFog()
        {
 
            // Curved-world values are not pushed here; they reach the shader only through the
            // PivotPoint and Bend setters.
            Shader.SetGlobalTexture("_VolumetricTex", m_volumetricTex);
            Shader.SetGlobalVector("_volumetric_para", m_volumetric_para);
            Shader.SetGlobalVector("_volumetric_circle", m_volumetric_circle);
            Shader.SetGlobalFloat("_BasePlane", m_BasePlane);
            Shader.SetGlobalFloat("_TopPlane", m_TopPlane);
            Shader.SetGlobalColor("_VolumFogColor", m_VolumFogColor);
            Shader.SetGlobalFloat("_ExpFactor", m_ExpFactor);

        }

        // 更随迷雾颜色
        public void UpdateFogColor(Vector3 certer)
        {
            // Only X and Z are used, and circle x and y hold the centre on that plane.
            var centerXZ = Vector2.zero;
            centerXZ.x = certer.x;
            centerXZ.y = certer.z;
            var pv = Vector2.zero;
            pv.x = m_volumetric_circle.x;
            pv.y = m_volumetric_circle.y;
            var dis = Vector2.Distance(centerXZ, pv);
            // Alpha is 1 inside radius z, falls linearly to 0 over the next w units, and stays 0
            // beyond. With circle (0, 0, 10, 20), a distance of 20 gives 1 - 10/20 = 0.5, and 30
            // or more gives 0. w must be non-zero for the ratio to be meaningful, and only alpha
            // changes.
            m_VolumFogColor.a = 1-Mathf.Min(Mathf.Max(dis - m_volumetric_circle.z,0)/m_volumetric_circle.w,1);
            Shader.SetGlobalColor("_VolumFogColor", m_VolumFogColor);

            // Goes through the setter, so the curved-world pivot follows the same point.
            PivotPoint = certer;

        }
        // Start is called before the first frame update
        private void Start()
        {
            // Assigning the field to itself runs the setter, which syncs the global keyword with
            // the saved flag.
            EnableFog = m_EnableFog;
            if (m_EnableFog)
            {
                InitFog();
            }
        }

        private void OnDestroy()
        {
            // Turns the global fog keyword off for everything when this component is destroyed.
            EnableFog = false;
        }
    }
}
