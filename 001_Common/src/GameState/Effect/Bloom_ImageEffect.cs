/*
 * Camera post effect that either turns the frame grey with pass 6 or adds bloom, chosen each frame
 * by isGray. The material property creates its material from the ImageEffect/Bloom shader on first
 * use, and OnDisable destroys it so the next use builds a new one. Bloom downsamples the source
 * into a temporary buffer and blurs it blurIterations times with two passes per iteration. It then
 * blends the result over the source with pass 0. The setter methods push values into the material,
 * for the grey path and for any named property.
 */
using UnityEngine;
namespace GameState.Effect
{
    public class Bloom_ImageEffect : MonoBehaviour
    {
        public enum Resolution
        {
            Low,
            High,
        }
        public enum BlurType
        {
            Standard,
            Sgx,
        }
        public enum BloomType
        {
            AlphaGloss,
            Threshhold
        }

        public bool isGray = false;
        public Color grayColor = new Color(0.299f, 0.587f, 0.114f);
        [Range(0, 1)]
        public float grayAmount = 0.787f;

        [HideInInspector, Range(0, 1.5f)]
        public float threshhold = 0.25f;
        [Range(0, 3)]
        public float intensity = 0.5f;
        [HideInInspector, Range(0.25f, 5f)]
        public float blurSize = 2.0f;
        [HideInInspector, Range(1, 2)]
        public int blurIterations = 1;
        [HideInInspector, Range(0, 3)]
        public float contrastAmount = 1.05f;

        public Resolution resolution = Resolution.Low;
        public BlurType blurType = BlurType.Standard;
        public BloomType bloomType = BloomType.Threshhold;

        public Shader curShader;

        private Material curMaterial;

        /// <summary>
        /// The first use from anywhere, setters included, creates the material, so the setters work
        /// before the first frame.
        /// </summary>
        private Material material
        {
            get
            {
                if (curMaterial == null)
                {
                    if (curShader == null)
                        curShader = CustomShaders.ShaderManager.Find("ImageEffect/Bloom");
                    curMaterial = new Material(curShader);
                    curMaterial.hideFlags = HideFlags.HideAndDontSave;
                }
                return curMaterial;
            }
        }

        void Start()
        {
            // Turns the effect off when the platform or its shader cannot run it.
            if (!SystemInfo.supportsImageEffects)
            {
                enabled = false;
                return;
            }

            if (curShader == null)
            {
                curShader = CustomShaders.ShaderManager.Find("ImageEffect/Bloom");
            }

            if (!curShader || (!curShader.isSupported))
                enabled = false;
        }

        void OnRenderImage(RenderTexture source, RenderTexture destination)
        {
            if (isGray)
            {
                GrayAction(source, destination);
            }
            else
            {
                BloomAction(source, destination);
            }
        }

        public void SetIsGray(bool gray)
        {
            isGray = gray;
            if (gray)
            {
                // Only the colour is pushed here; grayAmount reaches the material through
                // SetGrayLerpValue.
                material.SetColor(Shader.PropertyToID("_grayColor"), grayColor);
            }
        }

        public void SetGrayColor(Color color)
        {
            grayColor = color;
            material.SetColor(Shader.PropertyToID("_grayColor"), grayColor);
        }

        public void SetGrayLerpValue(float value)
        {
            grayAmount = value;
            material.SetFloat(Shader.PropertyToID("_grayAmount"), grayAmount);
        }

        /// <summary>
        /// Accepts float, double, int, Color and Vector4; all numbers go through SetFloat, and any
        /// other type is ignored.
        /// </summary>
        public void SetMaterialValue(string key, object value)
        {

            var prop_id = Shader.PropertyToID(key);
            if (value is float)
            {
                material.SetFloat(prop_id, System.Convert.ToSingle(value));
            }
            else if (value is double)
            {
                material.SetFloat(prop_id, System.Convert.ToSingle(value));
            }
            else if (value is int)
            {
                material.SetFloat(prop_id, System.Convert.ToInt32(value));
            }
            else if (value is Color)
            {
                material.SetColor(prop_id, (Color)value);
            }
            else if (value is Vector4)
            {
                material.SetVector(prop_id, (Vector4)value);
            }

        }

        private void GrayAction(RenderTexture source, RenderTexture destination)
        {
            source.filterMode = FilterMode.Trilinear;
            Graphics.Blit(source, destination, material, 6);
        }

        private void BloomAction(RenderTexture source, RenderTexture destination)
        {
            // Low resolution halves the blur spread as well as using smaller buffers.
            float widthMod = resolution == Resolution.Low ? 0.5f : 1.0f;
            // _Parameter packs blur spread, 0, threshold and intensity.
            material.SetVector("_Parameter", new Vector4(blurSize * widthMod, 0.0f, threshhold, intensity));
            source.filterMode = FilterMode.Trilinear;

            // The keyword is changed only when its state on the material differs from the bloom
            // type.
            if (bloomType == BloomType.AlphaGloss)
            {
                if (!material.IsKeywordEnabled("_ALPHA_GLOSS_ON"))
                    material.EnableKeyword("_ALPHA_GLOSS_ON");
            }
            else
            {
                if (material.IsKeywordEnabled("_ALPHA_GLOSS_ON"))
                    material.DisableKeyword("_ALPHA_GLOSS_ON");
            }

            // Low uses quarter size and High half size, so 1920x1080 gives 480x270 or 960x540.
            var rtW = resolution == Resolution.Low ? source.width / 4 : source.width / 2;
            var rtH = resolution == Resolution.Low ? source.height / 4 : source.height / 2;

            RenderTexture buffer = RenderTexture.GetTemporary(rtW, rtH, 0, source.format);
            buffer.name = "Bloom_ImageEffect";
            buffer.filterMode = FilterMode.Trilinear;

            Graphics.Blit(source, buffer, material, 1);

            // Sgx moves the blur passes from 2 and 3 to 4 and 5.
            int blurType = (this.blurType == BlurType.Standard) ? 0 : 2;

            for (int i = 0; i < blurIterations; i++)
            {
                // The spread grows by one each iteration: blurSize 2 at Low gives 1.0, then 2.0.
                material.SetVector("_Parameter", new Vector4(blurSize * widthMod + (i * 1.0f), 0.0f, threshhold, intensity));

                RenderTexture buffer2 = RenderTexture.GetTemporary(rtW, rtH, 0, source.format);
                buffer2.filterMode = FilterMode.Trilinear;
                Graphics.Blit(buffer, buffer2, material, 2 + blurType);
                // Each half releases the buffer it read, so no more than two temporaries are held
                // at once.
                RenderTexture.ReleaseTemporary(buffer);
                buffer = buffer2;

                buffer2 = RenderTexture.GetTemporary(rtW, rtH, 0, source.format);
                buffer2.filterMode = FilterMode.Trilinear;
                Graphics.Blit(buffer, buffer2, material, 3 + blurType);
                RenderTexture.ReleaseTemporary(buffer);
                buffer = buffer2;
            }

            material.SetFloat("_conAmount", contrastAmount);
            material.SetTexture("_Bloom", buffer);
            Graphics.Blit(source, destination, material, 0);

            // Released only after the final blit, which reads it as _Bloom.
            RenderTexture.ReleaseTemporary(buffer);
        }

        void OnDisable()
        {
            if (curMaterial)
            {
                // After this, the next material access builds a new material, and values pushed by
                // the setters are lost.
                DestroyImmediate(curMaterial);
            }
        }
    }
}
