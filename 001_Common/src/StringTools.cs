/*
 * Returns the first regex match of a pattern in a string, or null if nothing matches or the match
 * is empty.
 */
using System.Text.RegularExpressions;

public class StringTools
{
    public static string GetFirstMatch(string str, string regexStr)
    {
        Match m = Regex.Match(str, regexStr);
        if (!string.IsNullOrEmpty(m.ToString()))
            return m.ToString();
        return null;
    }
}
