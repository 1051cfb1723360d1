/*
 * Static hub for shader state shared across the game; Initialize must run before anything else. It
 * caches property IDs, keeps the ShaderLoader, and applies a keyword quality level. Each level is
 * an entry in the loader's m_ShaderQuality holding global keywords to disable and enable.
 * SetQuality applies one and records its index, which the two keyword queries read. The low level
 * is set through SetSceneShaderDetialLevel, the high one is the last entry, and
 * EnableHighEffectModel chooses between them, while material and shader lookups pass through to
 * the loader.
 */
using UnityEngine;
using ShaderQuality         =CustomShaders.ShaderLoader.ShaderQuality;

namespace CustomShaders
{
    public static class ShaderHelper
    {
        public static int                   s_SceneShaderMaximumLOD     = 0;
        private static bool                 _isHighEffect               = false;
        //Property
        public static int                   propID_MainTex              { get; private set; }
        public static int                   propID_Flash                { get; private set; }
        public static int                   propID_FlashColor           { get; private set; }
        public static int                   propID_ZTest                { get; private set; }
        public static int                   propID_Alpha                { get; private set; }
        
        public static int                   propID_DissolvePercent      { get; private set; }
        public static int                   propID_Intensity            { get; private set; }
        public static int                   propID_MaskClip             { get; private set; }
        public static int                   propID_NoiseTex             { get; private set; }
        public static int                   propID_EdgeColor            { get; private set; }
        public static int                   propID_EdgeWidth            { get; private set; }
        
        public static int                   propID_TintColor            { get; private set; }
        public static int                   propID_RimWidth             { get; private set; }
        public static int                   propID_RimColor             { get; private set; }
        public static int                   propID_RimPower             { get; private set; }
        
        public static int                   propID_Color                { get; private set; }
        public static int                   propID_MIDValue             { get; private set; }
        public static int                   propID_RotPara              { get; private set; }
        
        public static int                   propID_gridAlpha            { get; private set; }

        public static int                   propID_MaterialWeight       { get; private set; }
        public static int                   propID_SoftMask             { get; private set; }
        public static int                   propID_Tint                 { get; private set; }
        public static int                   propID_CurvedWorld_PivotPoint { get; private set; }
        public static int                   propID_CurvedWorld_Bend     { get; private set; }

        public static int                   propID_WarFogSelectLoopSpeed { get; private set; }
        public static int                   propID_WarFogSelectColor     { get; private set; }


        public static int                   propID_SceneLightIntensity  { get; private set; }
        public static int                   propID_SceneLightColor      { get; private set; }
        public static int                   propID_SceneLightPos        { get; private set; }
        public static int                   propID_SceneLightMap        { get; private set; }
		/// <summary>
		/// Noise texture copied from the loader during Initialize; it can also be replaced from
		/// outside.
		/// </summary>
		public static Texture2D				Texture2D_Reapper_Noise     { get; set; }
        
        /// <summary>
        /// Index of the loader's last quality entry, applied when high effect is on.
        /// </summary>
        public static int                   globalShaderMaximumQuality  { get; set; }
        public static int                   globalShaderMinimumQuality  { get; set; }

        /// <summary>
        /// Index of the level most recently applied by SetQuality; the keyword queries look it up.
        /// </summary>
        public static int                   currentQualityKeywordIndex  { get; set; }
        /// <summary>
        /// Only stores the flag; nothing is applied until EnableHighEffectModel or Initialize runs.
        /// </summary>
        public static bool                  IsHighEffect
        {
            get { return _isHighEffect; }
            set { _isHighEffect = value; }
        }

        public static int[]         s_GlobalMaximumLOD = new[] { 100, 300, 500, 700 };
        /// <summary>
        /// Global keyword turned off at the end of Initialize.
        /// </summary>
        public static string        _AlaphGridKeyword = "_ALPHA_GRID";
        public static ShaderLoader  m_Loader;

        public static void Initialize(ShaderLoader loader)
        {
            propID_Color                    = Shader.PropertyToID("_Color");
            propID_MainTex                  = Shader.PropertyToID("_MainTex");
            propID_Flash                    = Shader.PropertyToID("_Flash");
            propID_FlashColor               = Shader.PropertyToID("_FlashColor");
            propID_ZTest                    = Shader.PropertyToID("_ZTest");
            propID_Alpha                    = Shader.PropertyToID("_Alpha");
            propID_Intensity                = Shader.PropertyToID("_Intensity");
            propID_MaskClip                 = Shader.PropertyToID("_MaskClip");
            propID_DissolvePercent          = Shader.PropertyToID("_DissolvePercent");
            propID_NoiseTex                 = Shader.PropertyToID("_NoiseTex");
            propID_EdgeColor                = Shader.PropertyToID("_EdgeColor");
            propID_EdgeWidth                = Shader.PropertyToID("_EdgeWidth");

            propID_TintColor                = Shader.PropertyToID("_TintColor");
            propID_RimWidth                 = Shader.PropertyToID("_RimWidth");
            propID_RimColor                 = Shader.PropertyToID("_RimColor");
            propID_RimPower                 = Shader.PropertyToID("_RimPower");
            propID_MIDValue                 = Shader.PropertyToID("_MIDValue");
            propID_RotPara                  = Shader.PropertyToID("_RotPara");
            propID_gridAlpha                = Shader.PropertyToID("_gridAlpha");
            // The cached ID is for _SoftMaskTex, not _SoftMask.
            propID_SoftMask                 = Shader.PropertyToID("_SoftMaskTex");
            propID_Tint                     = Shader.PropertyToID("_Tint");
            
            propID_SceneLightIntensity      = Shader.PropertyToID("_SceneLightIntensity");
            propID_SceneLightColor          = Shader.PropertyToID("_SceneLightColor");
            propID_SceneLightPos            = Shader.PropertyToID("_SceneLightPos");
            propID_SceneLightMap            = Shader.PropertyToID("_SceneLightMap");
            
            // The same global name that PositionRelativeShaderProrperty writes by default, so both
            // set one value and the later write in a frame wins.
            propID_CurvedWorld_PivotPoint   = Shader.PropertyToID("CurvedWorld_PivotPoint");
            propID_CurvedWorld_Bend         = Shader.PropertyToID("CurvedWorld_Bend");

            propID_WarFogSelectLoopSpeed    = Shader.PropertyToID("_WarFogSelectLoopSpeed");
            propID_WarFogSelectColor        = Shader.PropertyToID("_WarFogSelectColor");

            m_Loader              = loader;
            // With N entries the high level is N−1; at least two entries are needed, because level
            // 1 is applied just below.
            globalShaderMaximumQuality = loader.m_ShaderQuality.Length - 1;
            // Overwritten with 1 by the next call, so after Initialize the low level is 1, not 0.
            globalShaderMinimumQuality = 0;
			Texture2D_Reapper_Noise = loader.Texture2D_Reapper_Noise;
            SetSceneShaderDetialLevel(1);
            // With the flag false, its default, this applies level 1 again; with it true, it
            // applies the last level, e.g. level 3 of four entries.
            EnableHighEffectModel(_isHighEffect);
            // Runs after the quality level is applied, so the alpha grid keyword ends up off even
            // if that level enabled it.
            Shader.DisableKeyword(_AlaphGridKeyword);
        }

        public static bool EnableHighEffectModel(bool highEffect)
        {
            if (highEffect)
            {
                SetQuality(globalShaderMaximumQuality);
            }
            else
            {
                SetQuality(globalShaderMinimumQuality);
            }
            // Returns the stored flag, which this method leaves unchanged, rather than the
            // argument.
            return _isHighEffect;
        }

        public static void SetSceneShaderDetialLevel(int level)
        {
            // Moves the low level itself, so a later EnableHighEffectModel(false) comes back to
            // this level.
            globalShaderMinimumQuality = level;
            SetQuality(level);
        }

        public static void SetQuality(int index)
        {
            currentQualityKeywordIndex = index;
            ShaderQuality q = m_Loader.m_ShaderQuality[index];
            // Disables run first, so a keyword listed in both lists ends up enabled; keywords in
            // neither list keep their current state.
            foreach (string key in q.disableKeyword)
            {
                Shader.DisableKeyword(key);
            }
            foreach (string key in q.enableKeyword)
            {
                Shader.EnableKeyword(key);
            }
        }
        
        public static Material GetMaterial(string name)
        {
            return m_Loader.GetMaterial(name);
        }

        public static Shader FindTransparentShader(string name)
        {
            return m_Loader.FindTransparentShader(name);
        }

        /// <summary>
        /// Checks only the current level's configured list, not the live global keyword state;
        /// matching is exact and case-sensitive.
        /// </summary>
        public static bool GetDisabledKeywordOfCurrentQuality(string keyword)
        {
            ShaderQuality q = m_Loader.m_ShaderQuality[currentQualityKeywordIndex];
            for (int i = q.disableKeyword.Length - 1; i >= 0; --i)
            {
                if (q.disableKeyword[i] == keyword)
                {
                    return true;
                }
            }
            return false;
        }
        public static bool GetEnabledKeywordOfCurrentQuality(string keyword)
        {
            ShaderQuality q = m_Loader.m_ShaderQuality[currentQualityKeywordIndex];
            for (int i = q.enableKeyword.Length - 1; i >= 0; --i)
            {
                if (q.enableKeyword[i] == keyword)
                {
                    return true;
                }
            }
            return false;
        }

        public static void SetCurvedWorldPivotPoint(Vector3 pos)
        {
            // The Vector3 is widened to a Vector4 with w set to 0.
            Shader.SetGlobalVector(propID_CurvedWorld_PivotPoint, pos);
        }

        public static void SetCurvedWorldBend(Vector4 bend)
        {
            Shader.SetGlobalVector(propID_CurvedWorld_Bend, bend);
        }
    }
}
