/*
 * Reads and writes simple key-value text, one "key:value" pair per line, held in a string
 * dictionary with typed getters. Instances come from LoadFormFile, Load or Create. LoadFromReader
 * parses the lines: it skips blanks and lines starting with '#', strips double quotes, and stores
 * everything after an "@rawdata" line as a single value. Setters change the dictionary in memory,
 * and Write saves it back, always with ':' between key and value.
 */
using System.IO;
using System.Text;
using System.Collections.Generic;

public class PropertiesReader
{
    /// <summary>
    /// The parser and SetValue store keys trimmed, but SetString, SetStringArray and RemoveKey use
    /// the key exactly as given.
    /// </summary>
    private Dictionary<string, string> _properties;

    /// <summary>
    /// 获取全部的键值对
    /// </summary>
    public Dictionary<string, string> AllProperties { get { return this._properties; } }

    private PropertiesReader(TextReader reader, char split)
    {
        _properties = new Dictionary<string, string>();
        LoadFromReader(reader, split);
    }

    private PropertiesReader() {
        _properties = new Dictionary<string, string>();
    }

    /// <summary>
    /// 从配置文件中加载
    /// </summary>
    /// <param name="filePath">文件路径</param>
    /// <param name="split">分割符</param>
    /// <returns></returns>
    public static PropertiesReader LoadFormFile(string filePath, char split = ':')
    {
        // A missing file yields an empty reader instead of an error, so the getters then return
        // their defaults.
        if (!File.Exists(filePath))
        {
            return new PropertiesReader();
        }

        // The stream is read completely inside the constructor, so the reader can be disposed as
        // soon as the constructor returns.
        using (StreamReader sr = new StreamReader(filePath, Encoding.UTF8))
        {
            return new PropertiesReader(sr, split);
        }
    }

    public static PropertiesReader Create() {
        return new PropertiesReader();
    }

    /// <summary>
    /// 从文本数据中加载设置
    /// </summary>
    /// <param name="config">文本数据</param>
    /// <param name="split">分隔符</param>
    /// <returns></returns>
    public static PropertiesReader Load(string config, char split = ':')
    {
        using (StringReader str = new StringReader(config))
        {
            return new PropertiesReader(str, split);
        }
    }

    private void LoadFromReader(TextReader reader, char split)
    {
        _properties.Clear();

        string line = reader.ReadLine();
        while (line != null)
        {
            // Trimming first means indented comment lines and markers are recognized too.
            line = line.Trim();

            //如果是rawdata开头的说明作为元数据存储起来，不用空格分割
            if (line.StartsWith("@rawdata"))
            {
                // Everything after the marker line is kept verbatim under "@rawdata" and parsing
                // stops; any text on the marker line itself is dropped.
                _properties.Add("@rawdata", reader.ReadToEnd());
                return;
            }

            //忽略空行与注释标记
            if (!string.IsNullOrEmpty(line) && !line.StartsWith("#"))
            {
                //找到分隔符
                int index = line.IndexOf(split);

                //如果有效
                if (index > 0)
                {
                    //分割键值对并且放入字典中
                    string key = line.Substring(0, index).Trim();
                    // Only lines whose separator comes after at least one character reach here, so
                    // a line starting with the separator is ignored. A line ending in the
                    // separator, such as name:, stores an empty value.
                    string value = string.Empty;
                    if (index + 1 < line.Length)
                    {
                        value = line.Substring(index + 1).Trim();
                    }

                    // Every double quote is removed, not just the surrounding ones; the line name:
                    // "Tom" gives key name and value Tom.
                    key = key.Replace("\"", "");
                    value = value.Replace("\"", "");

                    // Add throws ArgumentException when a key repeats in the input, instead of
                    // overwriting it.
                    _properties.Add(key, value);
                }

            }

            //读取下行
            line = reader.ReadLine();
        }
    }

    /// <summary>
    /// 获取配置值
    /// </summary>
    /// <typeparam name="T">类型</typeparam>
    /// <param name="propName">键名</param>
    /// <returns>键值</returns>
    public T Get<T>(string propName)
    {
        if (propName == null)
        {
            return default(T);
        }

        string key = propName.Trim();
        // Keys are trimmed before lookup, and an empty stored value counts as missing and gives
        // default(T). Conversion goes through Convert.ChangeType with the current culture, so text
        // that is not valid for T, such as abc for int, throws FormatException.
        if (_properties.TryGetValue(key, out string value) && !string.IsNullOrEmpty(value))
        {
            //转换
            return (T)System.Convert.ChangeType(value, typeof(T));
        }

        return default(T);
    }

    /// <summary>
    /// 类型转换
    /// </summary>
    /// <typeparam name="T">类型</typeparam>
    /// <param name="value">值</param>
    /// <returns></returns>
    public T ChangeType<T>(string value)
    {
        if (!string.IsNullOrEmpty(value))
        {
            // Follows the same conversion rules as Get, without a dictionary lookup.
            return (T)System.Convert.ChangeType(value, typeof(T));
        }

        return default(T);
    }


    /// <summary>
    /// 获取配置值
    /// </summary>
    /// <param name="propName">键名</param>
    /// <param name="defaultValue">默认值</param>
    /// <returns>键值</returns>
    public string GetString(string propName, string defaultValue)
    {
        // A key that exists with an empty value passes IsExist, but Get then returns the default.
        // So GetString gives null, GetInt and GetLong give 0 and GetBool gives false, not
        // defaultValue.
        if (IsExist(propName)) return Get<string>(propName);
        return defaultValue;
    }

    /// <summary>
    /// 获取配置值
    /// </summary>
    /// <param name="propName">键名</param>
    /// <param name="defaultValue">默认值</param>
    /// <returns>键值</returns>
    public int GetInt(string propName, int defaultValue)
    {
        if (IsExist(propName)) return Get<int>(propName);
        return defaultValue;
    }

    /// <summary>
    /// 获取配置值
    /// </summary>
    /// <param name="propName">键名</param>
    /// <param name="defaultValue">默认值</param>
    /// <returns>键值</returns>
    public long GetLong(string propName, long defaultValue)
    {
        if (IsExist(propName)) return Get<long>(propName);
        return defaultValue;
    }

    /// <summary>
    /// 获取配置值
    /// </summary>
    /// <param name="propName">键名</param>
    /// <param name="defaultValue">默认值</param>
    /// <returns>键值</returns>
    public bool GetBool(string propName, bool defaultValue)
    {
        if (IsExist(propName)) return Get<bool>(propName);
        return defaultValue;
    }

    /// <summary>
    /// 获取配置值
    /// </summary>
    /// <param name="propName">键名</param>
    /// <param name="defaultValue">默认值</param>
    /// <returns>键值</returns>
    public float GetFloat(string propName, float defaultValue)
    {
        if (IsExist(propName)) return Get<float>(propName);
        return defaultValue;
    }

    /// <summary>
    /// 获取配置值
    /// </summary>
    /// <param name="propName">键名</param>
    /// <param name="split">分隔符</param>
    /// <param name="defaultValue">默认值</param>
    /// <returns>键值</returns>
    public string[] GetStringArray(string propName, char split = ',', string[] defaultValue = null)
    {
        // With ',' the stored text a,b,,c splits into four entries, the third of them empty.
        string value = Get<string>(propName);
        if (IsExist(propName) && value != null)
        {
            // An empty stored value returns null here and falls back to the default.
            return value.Split(split);
        }

        return defaultValue;
    }

    /// <summary>
    /// 判断指定的键是否存在
    /// </summary>
    /// <param name="propName">键名</param>
    /// <returns>是否存在</returns>
    public bool IsExist(string propName)
    {
        // A null name counts as absent; other names are trimmed, matching Get.
        if (propName == null) return false;
        return _properties.ContainsKey(propName.Trim());
    }

    public void SetValue<T>(string key,T t)
    {
        // Null values and empty keys are ignored. The value is stored through ToString, so Get can
        // read it back only if that text converts back to T.
        if (string.IsNullOrEmpty(key) || t == null)
        {
            return;
        }
        if (_properties == null)
        {
            _properties = new Dictionary<string, string>();
        }
        var tKey = key.Trim();

        _properties[tKey] = t.ToString();
    }

    /// <summary>
    /// 设置string值
    /// </summary>
    /// <param name="key"></param>
    /// <param name="value"></param>
    public void SetString(string key, string value)
    {
        // An empty value is ignored rather than clearing the key; RemoveKey is the way to drop
        // one.
        if (string.IsNullOrEmpty(key) || string.IsNullOrEmpty(value))
        {
            return;
        }
        
        if (_properties == null)
        {
            _properties = new Dictionary<string, string>();
        }

        _properties[key] = value;
    }

    /// <summary>
    /// 设置string数组
    /// </summary>
    /// <param name="key"></param>
    /// <param name="value"></param>
    public void SetStringArray(string key, string[] value, char split = ',')
    {
        if (string.IsNullOrEmpty(key) || value == null)
        {
            return;
        }
       
        if (_properties == null)
        {
            _properties = new Dictionary<string, string>();
        }

        StringBuilder sb = new StringBuilder();

        // Items are joined with the separator, so {"a","b"} gives a,b. An array such as {""}
        // produces empty text and leaves the key unchanged.
        for (int i = 0; i < value.Length; i++)
        {
            sb.Append(value[i]);
            if (i < value.Length - 1)
            {
                sb.Append(split);
            }
        }

        string content = sb.ToString();
        if (!string.IsNullOrEmpty(content))
        {
            _properties[key] = content;
        }
    }

    public void RemoveKey(string key)
    {
        // Missing keys are ignored; a null key makes ContainsKey throw.
        if (_properties != null && _properties.ContainsKey(key))
        {
            _properties.Remove(key);
        }
    }

    /// <summary>
    /// 将配置写入文件
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    public bool Write(string path)
    {
        // Overwrites any existing file at path. I/O errors from File.WriteAllText propagate
        // instead of returning false.
        if (string.IsNullOrEmpty(path))
        {
            return false;
        }
        if (_properties==null)
        {
            return false;
        }

        //序列化为文本格式
        string text = this.Serialize();
        //覆盖写入
        File.WriteAllText(path, text);
        return true;
    }

    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        foreach (var property in _properties)
        {
            // A debug form with one [key=value] line per entry; it is not the format that Write
            // uses.
            sb.Append("[").Append(property.Key).Append("=").Append(property.Value).Append("]").AppendLine();
        }
        return sb.ToString();
    }

    private string Serialize()
    {
        StringBuilder builder = new StringBuilder();
        // Entries are written in dictionary enumeration order, each as key, ':' and value,
        // followed by CRLF. ':' is used whatever split the data was loaded with. Because the
        // parser splits at the first separator, a value that contains ':' reads back intact.
        var keys = _properties.Keys.GetEnumerator();

        while (keys.MoveNext())
        {
            builder.Append(keys.Current);
            builder.Append(":");
            builder.Append(_properties[keys.Current]);
            //换行
            builder.Append("\r\n");
        }

        return builder.ToString();
    }
}
