using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's strings by number, from the text asset the start hands InitCN: one "id:text" per line
/// (read by PropertiesReader: '#' lines and blank lines are skipped). A number with no entry, or any
/// number before a table is loaded, gives the number itself, so a missing string shows up as its id.
/// </summary>
public static class CSTRING
{
    private static readonly Dictionary<int, string> s_CN = new Dictionary<int, string>();

    public static void InitCN(TextAsset textAsset)
    {
        s_CN.Clear();
        if (textAsset == null)
        {
            return;
        }
        foreach (KeyValuePair<string, string> item in PropertiesReader.Load(textAsset.text).AllProperties)
        {
            int id;
            if (int.TryParse(item.Key, out id))
            {
                s_CN[id] = item.Value;
            }
        }
    }

    public static string GET_CN(int id)
    {
        string text;
        if (s_CN.TryGetValue(id, out text))
        {
            return text;
        }
        return id.ToString();
    }
}
