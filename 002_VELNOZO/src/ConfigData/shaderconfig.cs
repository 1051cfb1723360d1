/*
 * Turns shader parameter records, keyed by string id, into values set on a Unity Material or
 * MaterialPropertyBlock. Read fills the raw fields, including lists of color, float and vector
 * entries that each carry a property name. DoneRead then converts each color from 0–255 values to
 * a Color, replaces every property name with its Shader.PropertyToID hash, and drops the names and
 * raw values. The Apply overloads use only the hashes and converted colors, so DoneRead must have
 * run first.
 */
using System.Collections.Generic;
using UnityEngine;



namespace ConfigData
{
    /// <summary>
    /// A color entry: value holds the 0–255 components from the file until DoneRead turns them into
    /// color, and name is likewise replaced by hash.
    /// </summary>
    public class shaderconfig_color
    {
        public Color color;
        public int hash;
        public string name;
        public List<float> value;
    }

    public class shaderconfig_floats
    {
        public int hash;
        public string name;
        public float value;
    }

    public class shaderconfig_vectors
    {
        public int hash;
        public string name;
        public float x;
        public float y;
        public float z;
        public float w;
    }

    public class shaderconfig : RawData<string>
    {
        /// <summary>
        /// Scale factor from a 0–255 component to Unity's 0–1 float range.
        /// </summary>
        const float oneOver255 = 1f / 255f;
        public string name;
        public string postfix;
        public bool supportAlphaModifier;
        public List<string> textures;
        public List<shaderconfig_color> colors;
        public List<shaderconfig_floats> floats;
        public List<shaderconfig_vectors> vectors;
        public string keyword;

        public override void DoneRead()
        {
            if (colors != null)
            {
                for (int i = 0; i < colors.Count; i++)
                {
                    var item = colors[i];

                    // Needs at least three components. With three, alpha takes the Color
                    // constructor default of 1; for example, [255, 128, 0] gives about (1, 0.502,
                    // 0, 1). A fourth value sets alpha the same way, and any values beyond four
                    // are ignored.
                    if (item.value.Count < 4)
                        item.color = new Color(item.value[0] * oneOver255, item.value[1] * oneOver255, item.value[2] * oneOver255);
                    else
                        item.color = new Color(item.value[0] * oneOver255, item.value[1] * oneOver255, item.value[2] * oneOver255, item.value[3] * oneOver255);

                    // The raw values and names are discarded once converted, so this pass can run
                    // only once per record; a second pass would find value and name null.
                    item.value = null;
                    item.hash = Shader.PropertyToID(item.name);
                    item.name = null;
                }
            }
            if (floats != null)
            {
                for (int i = 0; i < floats.Count; i++)
                {
                    var item = floats[i];
                    // Floats and vectors keep their values as read and only swap the name for its
                    // property id.
                    item.hash = Shader.PropertyToID(item.name);
                    item.name = null;
                }
            }
            if (vectors != null)
            {
                for (int i = 0; i < vectors.Count; i++)
                {
                    var item = vectors[i];
                    item.hash = Shader.PropertyToID(item.name);
                    item.name = null;
                }
            }
        }

        /// <summary>
        /// Sets colors, floats and vectors on the material by property id. Textures and the keyword
        /// are not applied here.
        /// </summary>
        public void Apply(Material mat)
        {
            if (colors != null)
            {
                for (int i = 0; i < colors.Count; i++)
                {
                    var item = colors[i];
                    mat.SetColor(item.hash,item.color);
                }
            }
            if (floats != null)
            {
                for (int i = 0; i < floats.Count; i++)
                {
                    var item = floats[i];
                    mat.SetFloat(item.hash,item.value);
                }
            }
            if (vectors != null)
            {
                for (int i = 0; i < vectors.Count; i++)
                {
                    var item = vectors[i];
                    mat.SetVector(item.hash,new Vector4(item.x,item.y,item.z,item.w));
                }
            }
        }
        /// <summary>
        /// Applies the values, then enables keyword only if it is set and currently off. It returns
        /// true and reports the keyword exactly when this call turned it on, so the caller can tell
        /// which keyword it changed. Otherwise keywordEnabled is null and the result is false.
        /// </summary>
        public bool Apply(Material mat,out string keywordEnabled)
        {
            Apply(mat);
            if(string.IsNullOrEmpty(keyword))
            {
                keywordEnabled = null;
                return false;
            }
            if(!mat.IsKeywordEnabled(keyword))
            {
                keywordEnabled = keyword;
                mat.EnableKeyword(keyword);
                return true;
            }
            keywordEnabled = null;
            return false;
        }

        /// <summary>
        /// Property block version: the same colors, floats and vectors, plus textures looked up by
        /// name through CustomShaders.ShaderHelper.m_Loader. A name the loader does not resolve is
        /// skipped, and the keyword is not touched.
        /// </summary>
        public void Apply(MaterialPropertyBlock mat)
        {
            if (colors != null)
            {
                for (int i = 0; i < colors.Count; i++)
                {
                    var item = colors[i];
                    mat.SetColor(item.hash, item.color);   
                }
            }

            if (floats != null)
            {
                for (int i = 0; i < floats.Count; i++)
                {
                    var item = floats[i];
                    mat.SetFloat(item.hash, item.value);
                }
            }
            if (vectors != null)
            {
                for (int i = 0; i < vectors.Count; i++)
                {
                    var item = vectors[i];
                    mat.SetVector(item.hash, new Vector4(item.x, item.y, item.z, item.w));
                }
            }
            if (textures != null)
            {
                for (int i = 0; i < textures.Count; i++)
                {
                    var texName = textures[i];
                    Texture2D tex;
                    int hash;
                    if (CustomShaders.ShaderHelper.m_Loader.GetLocalTexture(texName, out tex, out hash))
                    {
                        mat.SetTexture(hash, tex);
                    }

                }
            }
        }


        /// <summary>
        /// This table is keyed by string, so it builds a RawDataDictionary&lt;string,
        /// shaderconfig&gt; instead of the int-keyed variant.
        /// </summary>
        public static RawDataDictionary<string, shaderconfig> CreateRawDataDictionary(string fileurl = null)
        {
            if (string.IsNullOrEmpty(fileurl) == true)
                return new RawDataDictionary<string, shaderconfig>("config/rawdata/shaderconfig", MAXKEY, SPLITTER, CRC);
            else
                return new RawDataDictionary<string, shaderconfig>(fileurl, MAXKEY, SPLITTER, CRC);
        }
        public static int MAXKEY { get { return 9; } }
        public static int SPLITTER { get { return 1; } }
        public static string CRC { get { return "4a2f4a18ac897670648ca660437ff6ba"; } }
        /// <summary>
        /// id is a string here. The three parameter lists go through RawFileReader and the rest
        /// through RawFileReaderUtils. The method always returns true.
        /// </summary>
        public override bool Read(RawFile file)
        {
            id = RawFileReaderUtils.stringRead(file);
            name = RawFileReaderUtils.stringRead(file);
            postfix = RawFileReaderUtils.stringRead(file);
            supportAlphaModifier = RawFileReaderUtils.boolRead(file);
            textures = RawFileReaderUtils.List_stringRead(file);
            colors = RawFileReader.List_shaderconfig_colorRead(file);
            floats = RawFileReader.List_shaderconfig_floatsRead(file);
            vectors = RawFileReader.List_shaderconfig_vectorsRead(file);
            keyword = RawFileReaderUtils.stringRead(file);
            return true;
        }
    }
}
