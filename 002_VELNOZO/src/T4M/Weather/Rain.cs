/*
 * Generates a rain ripple texture and publishes it, along with a reflection texture and a rain
 * intensity, as global shader values. Start creates the render texture and a per-instance copy of
 * the material, so Update relies on Start having run first. At a throttled rate, Update passes
 * four wrapped time phases to the material and blits the source map through it into the render
 * texture. The enable, disable and destroy callbacks switch the WEATHER_RAIN keyword for every
 * shader, and the first frames can optionally be saved as PNG files.
 */
using UnityEngine;
using CustomShaders;
using UnityEngine.UI;
using System.IO;

namespace T4M.Weather
{
    public class Rain : MonoBehaviour
    {

        public int RainTextureSize = 256;
        public Material m_RaindropMat;
        public Texture2D m_RaindropMap;
        public Texture2D m_ReflectionTex;

        [Range(0.1f, 3)]
        public float m_TimeMultiply = 1.5f;

        [Range(0, 1)]
        public float m_Rain = 1;

        public Material m_RaindropMatRuntime;
        public GameObject[] m_RaindropObjects;
        public float m_UpdateInterval = 1f / 30f;
        private RenderTexture m_RaindropGenerated;
        private int index = 0;
        public int Count = 24;

        public bool SaveTexture = false;
        public float m_UpdatePass = 0;
        public RawImage m_RawImage;
        public int m_Depth;

        void Start()
        {
            index = 0;
            // The texture is square, RainTextureSize on each side, and Repeat wrapping lets
            // shaders tile the ripples.
            m_RaindropGenerated = new RenderTexture(RainTextureSize, RainTextureSize, m_Depth);
            m_RaindropGenerated.name = "Raindrop";
            m_RaindropGenerated.wrapMode = TextureWrapMode.Repeat;

            // The material is copied so that setting _RainTime each update does not change the
            // shared material asset.
            m_RaindropMatRuntime = Instantiate(m_RaindropMat);
            Shader.EnableKeyword("WEATHER_RAIN");

            Shader.SetGlobalTexture("_RippleTex", m_RaindropGenerated);
            Shader.SetGlobalTexture("_ReflectionTex", m_ReflectionTex);

            if (m_RawImage)
            {
                m_RawImage.texture = m_RaindropGenerated;
            }
        }


        private void OnEnable()
        {
            Shader.EnableKeyword("WEATHER_RAIN");
        }

        private void OnDisable()
        {
            Shader.DisableKeyword("WEATHER_RAIN");
        }

        private void OnDestroy()
        {
            Shader.DisableKeyword("WEATHER_RAIN");
        }

        /// <summary>
        /// Casting to int truncates toward zero, so 2.85 gives 0.85 but -1.25 would give -0.25.
        /// </summary>
        Vector4 Frac(Vector4 v)
        {
            return new Vector4 (v.x -(int)v.x, v.y - (int)v.y, v.z - (int)v.z, v.w - (int)v.w);
        }


        void Update()
        {
            // The counter is reset to zero rather than reduced, so leftover time is dropped; at 60
            // fps with a 1/30 s interval, the blit runs about every other frame.
            m_UpdatePass += Time.deltaTime;
            if (m_UpdatePass < m_UpdateInterval)
                return;
            m_UpdatePass = 0;


            Vector4 MAGIC = new Vector4(1, 0.85f, 0.93f, 1.13f);
            Vector4 OFFSETS_1 = new Vector4(0, 0.2f, 0.45f, 0.7f);
            // Each component scales and offsets time differently, so the four phases wrap at
            // separate moments; with Time.time 2 and a multiplier of 1.5, the four values are 3,
            // 2.85, 3.465 and 4.44, which Frac turns into 0, 0.85, 0.465 and 0.44.
            Vector4 _RainTime1 = (Time.time * MAGIC + OFFSETS_1) * m_TimeMultiply;

            _RainTime1 = Frac(_RainTime1);

            m_RaindropMatRuntime.SetVector("_RainTime", _RainTime1);
            Shader.SetGlobalFloat("_RainIntensity", m_Rain);
            Graphics.Blit(m_RaindropMap, m_RaindropGenerated, m_RaindropMatRuntime);


            // One PNG is written per throttled update until Count files exist.
            if (SaveTexture && index < Count)
            {
                SaveRenderTexToPng(m_RaindropGenerated, "Test", index ++);
            }
        }

        /// <summary>
        /// The whole render texture is read back through RenderTexture.active and written as
        /// index.png in a folder at the C: root, replacing any file of that name; the caller
        /// receives the texture.
        /// </summary>
        static public Texture2D SaveRenderTexToPng(RenderTexture rt, string folderName, int index)
        {
            var width = rt.width;
            var height = rt.height;
            Texture2D tex = new Texture2D(width, height, TextureFormat.ARGB32, false);
            RenderTexture.active = rt;
            tex.ReadPixels(new Rect(0, 0, width, height), 0, 0);
            tex.Apply();
            var data = tex.EncodeToPNG();

            var dir = "C:/" + folderName;

            if (!Directory.Exists(dir))
                Directory.CreateDirectory(dir);

            FileStream fs = File.Open(dir + "/" + index.ToString() + ".png", FileMode.Create);
            var bw = new BinaryWriter(fs);
            bw.Write(data);
            fs.Close();
            
            return tex;
        }

    }

}
