/*
 * Converts Chinese text to pinyin, and pinyin back to characters, through two lookup tables.
 * PyHash.hashes holds buckets of indices into PyCode.codes, and GetPinyin(char) finds a
 * character's entry through those buckets. The code reads each PyCode.codes entry as a syllable
 * padded into its first six characters, with the characters for that syllable from position 7 on.
 * The string methods call GetPinyin(char) once per character. Each Encoding overload converts its
 * input to UTF-8, calls the plain method, and converts the result back.
 */
namespace NPinyin
{
    using System;
    using System.Text;

    public static class Pinyin
    {
        #region 获取文本的大写首字母，如 "你好a北京" 结果为 "NHABJ" 。
        /// <summary>
        /// 获取文本的大写首字母，如 "你好a北京" 结果为 "NHABJ" 。
        /// </summary>
        /// <param name="text">文本。</param>
        /// <returns>首字母。</returns>
        public static string GetInitials(string text)
        {
            // Only leading and trailing whitespace is trimmed. An inner character that has no
            // table entry still contributes its first character, because GetPinyin(char) then
            // returns the character itself.
            text = text.Trim();
            StringBuilder result = new StringBuilder();

            for (int i = 0; i < text.Length; i++)
            {
                string py = GetPinyin(text[i]);

                if (py != "")
                {
                    result.Append(py[0]);
                }
            }

            // Uppercasing happens once, on the joined initials, so the table's own casing does not
            // matter here.
            return result.ToString().ToUpper();
        }

        /// <summary>
        /// 获取文本的大写首字母，如 "你好a北京" 结果为 "NHABJ" 。
        /// </summary>
        /// <param name="text">文本。</param>
        /// <param name="encoding">编码。</param>
        /// <returns>首字母。</returns>
        public static string GetInitials(string text, Encoding encoding)
        {
            return ConvertEncoding(GetInitials(ConvertEncoding(text, encoding, Encoding.UTF8)), Encoding.UTF8, encoding);
        }
        #endregion

        #region 取中文文本的全拼，如 "中华 人民共和国" 结果为 "Zhong Hua Ren Min Gong He Guo" ，其它非中文也做了处理。
        /// <summary>
        /// 取中文文本的全拼，如 "中华 人民共和国" 结果为 "Zhong Hua Ren Min Gong He Guo" ，其它非中文也做了处理。
        /// </summary>
        /// <param name="text">文本。</param>
        /// <returns>全拼。</returns>
        public static string GetPinyin(string text)
        {
            StringBuilder result = new StringBuilder();

            for (int i = 0; i < text.Length; i++)
            {
                // A character with no table entry comes back as itself, so non-Chinese text passes
                // through in place.
                string py = GetPinyin(text[i]);
                if (py != "")
                {
                    result.Append(py);
                }

                // A space follows every character's output, which keeps syllables apart. The Trim
                // below removes only the final trailing space and any whitespace at either end.
                result.Append(" ");
            }

            return result.ToString().Trim();
        }

        /// <summary>
        /// 取中文文本的全拼，如 "中华 人民共和国" 结果为 "Zhong Hua Ren Min Gong He Guo" ，其它非中文也做了处理。
        /// </summary>
        /// <param name="text">文本。</param>
        /// <param name="encoding">编码。</param>
        /// <returns>全拼。</returns>
        public static string GetPinyin(string text, Encoding encoding)
        {
            return ConvertEncoding(GetPinyin(ConvertEncoding(text.Trim(), encoding, Encoding.UTF8)), Encoding.UTF8, encoding);
        }
        #endregion

        #region 根据全拼取汉字，如果没找到返回 ""。
        /// <summary>
        /// 根据全拼取汉字，如果没找到返回 ""。
        /// </summary>
        /// <param name="pinyin">全拼。</param>
        /// <returns>中文文本。</returns>
        public static string GetChineseText(string pinyin)
        {
            // Lowercasing means input such as "Zhong" still matches a lowercase table entry, if
            // the table stores syllables in lowercase.
            string newpinyin = pinyin.Trim().ToLower();
            foreach (string s in PyCode.codes)
            {
                // Requiring a space or colon after the syllable stops a prefix from matching a
                // longer one. For example, "zhon" does not match an entry that starts with "zhong
                // ". This is a linear scan, and the first matching entry wins.
                if (s.StartsWith(newpinyin + " ") || s.StartsWith(newpinyin + ":"))
                {
                    // Position 7 is where the code expects the entry's characters to begin, the
                    // same offset GetPinyin(char) searches from.
                    return s.Substring(7);
                }
            }

            return "";
        }

        /// <summary>
        /// 根据全拼取汉字，如果没找到返回 ""。
        /// </summary>
        /// <param name="pinyin">全拼。</param>
        /// <param name="encoding">编码。</param>
        /// <returns>中文文本。</returns>
        public static string GetChineseText(string pinyin, Encoding encoding)
        {
            return ConvertEncoding(GetChineseText(ConvertEncoding(pinyin, encoding, Encoding.UTF8)), Encoding.UTF8, encoding);
        }
        #endregion

        #region 获取一个汉字的全拼，如果不是汉字，则原样输出。
        /// <summary>
        /// 获取一个汉字的全拼，如果不是汉字，则原样输出。
        /// </summary>
        /// <param name="ch">汉字。</param>
        /// <returns>全拼，比如 "zhong"。</returns>
        public static string GetPinyin(char ch)
        {
            short hash = GetHashIndex(ch);

            // Only the indices in this character's bucket are checked, not the whole PyCode.codes
            // table.
            for (int i = 0; i < PyHash.hashes[(int)hash].Length; i++)
            {
                short index = PyHash.hashes[(int)hash][i];

                // The search starts at position 7, so a letter inside the padded syllable part
                // cannot match.
                if (PyCode.codes[(int)index].IndexOf(ch, 7) != -1)
                {
                    // The first six characters are trimmed so the padding is dropped and only the
                    // syllable is returned.
                    return PyCode.codes[(int)index].Substring(0, 6).Trim();
                }
            }

            return ch.ToString();
        }

        /// <summary>
        /// 获取一个汉字的全拼，如果不是汉字，则原样输出。
        /// </summary>
        /// <param name="ch">汉字。</param>
        /// <param name="encoding">编码。</param>
        /// <returns>全拼。</returns>
        public static string GetPinyin(char ch, Encoding encoding)
        {
            // Only the first character of the converted string is used.
            ch = ConvertEncoding(ch.ToString(), encoding, Encoding.UTF8)[0];

            return ConvertEncoding(GetPinyin(ch), Encoding.UTF8, encoding);
        }
        #endregion

        #region 编码。
        /// <summary>
        /// 编码。
        /// </summary>
        /// <param name="text">文本。</param>
        /// <param name="srcEncoding">源编码。</param>
        /// <param name="dstEncoding">目标编码。</param>
        /// <returns>新文本。</returns>
        public static string ConvertEncoding(string text, Encoding srcEncoding, Encoding dstEncoding)
        {
            // Characters that the source or target encoding cannot represent are replaced by that
            // encoding's fallback. The returned text can therefore differ from the input.
            byte[] input = srcEncoding.GetBytes(text);
            byte[] output = Encoding.Convert(srcEncoding, dstEncoding, input);
            return dstEncoding.GetString(output);
        }
        #endregion

        #region 私有方法

        private static short GetHashIndex(char ch)
        {
            // The character's code point, taken modulo the length of PyCode.codes, picks the
            // bucket. For example, '中' is 20013, so with 400 entries it would map to bucket 20013
            // % 400 = 13.
            return (short)((uint)ch % PyCode.codes.Length);
        }
        #endregion



    }
}
