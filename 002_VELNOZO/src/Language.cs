/*
 * Looks up localized strings in the lang config table, falling back to the key itself. Also
 * formats countdown and elapsed-time text from a number of seconds. Init must run before Get,
 * because the table is created there. Each time formatter picks a backward or forward template and
 * passes whole units split from the seconds value.
 */
using Common;
using ConfigData;

public static class Language
{
    private static RawDataDictionary<string, lang> mLang;

    public static RawDataDictionary<string, lang> langData
    {
        get { return mLang; }
    }

    public static void Init()
    {
        mLang = lang.CreateRawDataDictionary(null);
    }

    public static string Get(string key)
    {
        // A missing key returns the key unchanged, so untranslated text still shows something
        // readable.
        var langData = mLang.Get(key);
        if (langData != null)
        {
            return langData.cs_string;
        }
        return key;
    }

    public static string SecondTimeString(float time, bool backward)
    {
        if (backward)
        {
            // Passes the raw float, so any rounding is left to the template's format specifier.
            return string.Format(Get("cooldown_backward_sec"), time);
        }
        else
        {
            return string.Format(Get("cooldown_forward_sec"), time);
        }
    }

    /// <summary>
    /// Whole minutes and remaining seconds: 125 s gives 2 minutes and 5 seconds.
    /// </summary>
    public static string MinusTimeString(float time, bool backward)
    {
        if (backward)
        {
            // Truncation drops fractions: 59.9 s gives 0 minutes and 59 seconds.
            return string.Format(Get("cooldown_backward_min"), (int)(time/60), (int)(time%60));
        }
        else
        {
            return string.Format(Get("cooldown_forward_min"), (int)(time/60), (int)(time%60));
        }
    }

    /// <summary>
    /// For 3725 s the arguments are 1 hour and 2 minutes, truncated to whole numbers.
    /// </summary>
    public static string HourTimeString(float time, bool backward)
    {
        if (backward)
        {
            return string.Format(Get("cooldown_backward_hour"), (int)(time/3600), (int)((time%3600)/60));
        }
        else
        {
            return string.Format(Get("cooldown_forward_hour"), (int)(time/3600), (int)((time%3600)/60));
        }
    }

    /// <summary>
    /// For 90000 s the arguments are 1 day and 1 hour, truncated to whole numbers.
    /// </summary>
    public static string DayTimeString(float time, bool backward)
    {
        if (backward)
        {
            return string.Format(Get("cooldown_backward_day"), (int)(time/86400), (int)((time%86400)/3600));
        }
        else
        {
            return string.Format(Get("cooldown_forward_day"), (int)(time/86400), (int)((time%86400)/3600));
        }
    }

    public static void ReadPrefabLang()
    {
       
    }
    
    private static System.Collections.Generic.Dictionary<string, string> s_PrefabLang = new System.Collections.Generic.Dictionary<string, string>();
    private static string s_PrefabLangFile = "config/prefabLang.json";

    public static string GetPrefabLang(string key)
    {
        string value;
        // Outside play mode an unknown key yields an empty string instead of the key.
        if (s_PrefabLang.TryGetValue(key, out value))
        {
            return value;
        }
        else
        {
            if (UnityEngine.Application.isPlaying)
            {
                return key;
            }
        }
        return "";
    }
}
