// Stand-in for DOTween's string plug-in (DOText): the end text replaces the start text a character at a
// time; rich-text tags are copied whole and do not count; a scramble mode fills the part not written
// yet with random characters instead of the old text.
using System;
using System.Text;
using DG.Tweening.Plugins.Options;

namespace DG.Tweening.Core
{
    internal sealed class StringPlugin : TweenPlugin<string, string, StringOptions>
    {
        public static readonly StringPlugin Instance = new StringPlugin();

        static readonly System.Random random = new System.Random();
        const string Upper = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
        const string Lower = "abcdefghijklmnopqrstuvwxyz";
        const string Numerals = "0123456789";

        public override string ConvertToStart(TweenerCore<string, string, StringOptions> t, string value) { return value ?? ""; }
        public override string Add(string a, string b) { return a + b; }
        public override string Subtract(string a, string b) { return a; }

        public override float Distance(TweenerCore<string, string, StringOptions> t)
        {
            return VisibleLength(t.endValue, t.plugOptions.richTextEnabled);
        }

        public override void Evaluate(TweenerCore<string, string, StringOptions> t, float eased, int increments, float time)
        {
            string end = t.endValue ?? "";
            bool rich = t.plugOptions.richTextEnabled;
            int total = VisibleLength(end, rich);
            int shown = (int)Math.Round(total * Math.Max(0f, Math.Min(1f, eased)));
            var sb = new StringBuilder();
            int count = 0;
            for (int i = 0; i < end.Length && count < shown; i++)
            {
                if (rich && end[i] == '<')
                {
                    int close = end.IndexOf('>', i);
                    if (close > i)
                    {
                        sb.Append(end, i, close - i + 1);
                        i = close;
                        continue;
                    }
                }

                sb.Append(end[i]);
                count++;
            }

            if (shown < total)
            {
                string chars = ScrambleChars(t.plugOptions);
                if (chars != null)
                {
                    for (int i = shown; i < total; i++) sb.Append(chars[random.Next(chars.Length)]);
                }
                else if (t.startValue.Length > shown)
                {
                    sb.Append(t.startValue, shown, t.startValue.Length - shown);
                }
            }

            t.setter(sb.ToString());
        }

        static string ScrambleChars(StringOptions options)
        {
            switch (options.scrambleMode)
            {
                case ScrambleMode.All: return Upper + Lower + Numerals;
                case ScrambleMode.Uppercase: return Upper;
                case ScrambleMode.Lowercase: return Lower;
                case ScrambleMode.Numerals: return Numerals;
                case ScrambleMode.Custom:
                    return options.scrambledChars == null || options.scrambledChars.Length == 0 ? null : new string(options.scrambledChars);
                default: return null;
            }
        }

        static int VisibleLength(string s, bool rich)
        {
            if (s == null) return 0;
            if (!rich) return s.Length;
            int count = 0;
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '<')
                {
                    int close = s.IndexOf('>', i);
                    if (close > i)
                    {
                        i = close;
                        continue;
                    }
                }

                count++;
            }

            return count;
        }
    }
}
