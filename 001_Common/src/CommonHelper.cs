/*
 * Static helpers for finding a Transform by name anywhere below a root, compacting nulls out of
 * lists, fuzzy-ranking strings against a keyword, and a linear search in long arrays. The fuzzy
 * section has two layers. QuickFuzzyString_Impl scores one keyword/value pair, and the
 * QuickSearchFuzzyStrings overloads score a whole collection, sort by score through the private
 * comparers, and return either the strings or their original indices. RemoveNullList pairs with
 * RemoveNull so that a list can null out entries cheaply and compact them later in one pass.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public static class CommonHelper
{
    /// <summary>
    /// A list that remembers whether SetNull was ever used, so RemoveNull only pays for a
    /// compaction pass when a slot may actually hold null.
    /// </summary>
    public class RemoveNullList<T> : List<T>
        where T : class
    {
        protected bool m_NeedRemoveNull = false;

        public void RemoveNull()
        {
            if (m_NeedRemoveNull == true)
            {
                CommonHelper.RemoveNull<T>(this);
            }
        }

        /// <summary>
        /// Clears a slot without shifting the other elements, so indices held elsewhere stay valid
        /// until RemoveNull is called.
        /// </summary>
        public void SetNull(int index)
        {
            m_NeedRemoveNull = true;

            this[index] = null;
        }
    }


    /// <summary>
    /// Depth-first search: the direct Find is tried first (it also accepts a slash-separated path),
    /// then each child's subtree in child order. The first hit wins, and null is returned when no
    /// descendant matches.
    /// </summary>
    public static Transform FindTransform(Transform root, string name)
    {
        Transform t = root.Find(name);
        if (null != t)
        {
            return t;
        }

        // Enumerating a Transform yields its direct children only, so the recursion is what
        // reaches deeper levels.
        foreach (Transform tran in root)
        {
            t = FindTransform(tran, name);
            if (t)
            {
                return t;
            }
        }
        return null;
    }

    /// <summary>
    /// Removes all null entries in one pass while keeping the order of the rest. Example:
    /// [a,null,b,null,c] gives fillIndex 1, moves b to 1 and c to 2, then removes 2 trailing slots,
    /// leaving [a,b,c]. A list without nulls is left untouched, and for a value-type T the null
    /// test is never true.
    /// </summary>
    public static void RemoveNull<T>(List<T> list)
    {
        int count = list.Count;
        for (int idx = 0; idx < count; ++idx)
        {
            if (null == list[idx])//遇到First Null Element
            {
                // fillIndex marks the next free slot. Every later non-null element is shifted down
                // into it, so the tail past fillIndex holds only leftovers.
                int fillIndex = idx; ++idx;

                while (idx < count)
                {
                    if (null != list[idx])
                    {
                        list[fillIndex++] = list[idx];
                    }
                    ++idx;
                }

                // The leftovers are dropped in one RemoveRange call, avoiding an
                // element-by-element shift for every single null.
                list.RemoveRange(fillIndex, count - fillIndex);

                break;
            }
        }
    }

    #region Fuzzy
    // Begin of Quick search helpers
    class SortableString
    {
        public string content;
        public int score;
    }

    class SortableIndex
    {
        public int index;
        public int score;
    }

    /// <summary>
    /// Sorts by descending score. Ties fall back to descending string order because d is compared
    /// against s.
    /// </summary>
    private static int CompareSortableString(SortableString s, SortableString d)
    {
        int result = d.score - s.score;
        if (result == 0)
        {
            return d.content.CompareTo(s.content);
        }
        else
        {
            return result;
        }
    }

    /// <summary>
    /// Sorts by descending score, and ties keep the original input order by ascending index.
    /// </summary>
    private static int CompareSortableIndex(SortableIndex s, SortableIndex d)
    {
        int result = d.score - s.score;
        if (result == 0)
        {
            return s.index - d.index;
        }
        return result;
    }

    /// <summary>
    /// Scores how well compareValue matches keyword by walking the keyword position by position. An
    /// equal character at the same index earns 100, and any other keyword character found anywhere
    /// in compareValue earns 40. Example: "abc" vs "abd" gives 100+100+0 = 200, plus a length bonus
    /// of 10, for 210. "ba" vs "abc" gives 40+40 = 80, plus 9, for 89. A score of 0 means nothing
    /// matched.
    /// </summary>
    public static int QuickFuzzyString_Impl(string keyword, string compareValue)
    {
        int result = 0;

        int keyLen = keyword.Length;
        int valueLen = compareValue.Length;

        char lastKeyChar = '\0';
        char lastValueChar = '\0';
        for (int i = 0; i < keyLen; i++)
        {
            char k = keyword[i];

            // ASCII spaces and the ideographic space contribute nothing. Because they still use up
            // index i, the later characters stay aligned with the same positions in compareValue.
            switch (k)
            {
                case ' ':
                    continue;
                case '\u3000':
                    continue;
            }

            if (i < valueLen)
            {
                char v = compareValue[i];

                if (k == v)
                {
                    result += 100;
                }
                else if (lastKeyChar == v)
                {
                    result += 60;
                }
                else if (lastValueChar == k)
                {
                    result += 60;
                }
                else
                {
                    int findIdx = compareValue.IndexOf(k);
                    if (findIdx >= 0)
                    {
                        result += 40;
                    }
                }
            }
            else
            {
                // Keyword characters past the end of compareValue can only earn the
                // anywhere-in-string score.
                int findIdx = compareValue.IndexOf(k);
                if (findIdx >= 0)
                {
                    result += 40;
                }
            }
        }

        if (result > 0)
        {
            // Adds up to 10 for similar lengths, losing 1 per character of difference and never
            // going below 0. It applies only when something matched, so non-matches stay at 0 and
            // can be culled.
            result += Math.Max(10 - Math.Abs(keyLen - valueLen), 0);
        }

        return result;
    }

    /// <summary>
    /// Ranks the strings by fuzzy score. With cullNotMatch, only scored strings are returned and
    /// the input is left alone. Without it, every string is kept, and the input list itself is
    /// reordered.
    /// </summary>
    public static string[] QuickSearchFuzzyStrings(string keyword, List<string> input, bool cullNotMatch)
    {
        List<SortableString> results = new List<SortableString>(input.Count);
        if (cullNotMatch)
        {
            for (int i = 0; i < input.Count; ++i)
            {
                int score = QuickFuzzyString_Impl(keyword, input[i]);
                if (score > 0)
                {
                    results.Add(new SortableString { content = input[i], score = score });
                }
            }
            results.Sort(CompareSortableString);
            List<string> resule = new List<string>();
            for (int i = 0; i < results.Count; ++i)
            {
                resule.Add(results[i].content);
            }
            return resule.ToArray();
        }
        else
        {
            // Every entry is kept here, including those with score 0, so the result has the same
            // length as the input.
            for (int i = 0; i < input.Count; ++i)
            {
                int score = QuickFuzzyString_Impl(keyword, input[i]);
                results.Add(new SortableString { content = input[i], score = score });
            }

            results.Sort(CompareSortableString);
            // Writes the sorted order back into the caller's list, so after this call the list is
            // permanently reordered, not just the returned array.
            for (int i = 0; i < input.Count; ++i)
            {
                input[i] = results[i].content;
            }
            return input.ToArray();
        }
    }

    /// <summary>
    /// Returns the positions of matching entries in the array, best first, with ties in input
    /// order. Entries scoring 0 are left out, so the result can be shorter than the input or empty.
    /// </summary>
    public static int[] QuickSearchFuzzyStrings(string keyword, string[] input)
    {
        List<SortableIndex> results = new List<SortableIndex>(input.Length);
        for (int i = 0; i < input.Length; ++i)
        {
            int score = QuickFuzzyString_Impl(keyword, input[i]);
            if (score > 0)
            {
                results.Add(new SortableIndex { score = score, index = i });
            }
        }

        results.Sort(CompareSortableIndex);
        List<int> indices = new List<int>();
        for (int i = 0; i < results.Count; ++i)
        {
            indices.Add(results[i].index);
        }
        return indices.ToArray();
    }

    /// <summary>
    /// Same ranking as the array overload, returning indices into the list. The list itself is not
    /// modified.
    /// </summary>
    public static int[] QuickSearchFuzzyStrings(string keyword, List<string> input)
    {
        List<SortableIndex> results = new List<SortableIndex>(input.Count);
        for (int i = 0; i < input.Count; ++i)
        {
            int score = QuickFuzzyString_Impl(keyword, input[i]);
            if (score > 0)
            {
                results.Add(new SortableIndex { score = score, index = i });
            }
        }

        results.Sort(CompareSortableIndex);
        List<int> indices = new List<int>();
        for (int i = 0; i < results.Count; ++i)
        {
            indices.Add(results[i].index);
        }
        return indices.ToArray();
    }
    // End of quick search helpers
    #endregion

    public static bool Contains(long[] a, long b)
    {
        // Linear scan that returns true on the first equal element, and false for an empty array.
        for (int i = 0; i < a.Length; ++i)
        {
            if (a[i] == b)
            {
                return true;
            }
        }
        return false;
    }
}
