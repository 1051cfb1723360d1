/*
 * Turns JsonUtility output into dictionaries: the JSON's dataArray is parsed into an array, then
 * OnLoad indexes its items by id and drops the array so only the dictionary remains.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ConfigData
{
    public class UnityJsonDictionaryArray<T0, T1> where T1 : UnityJsonDictionaryItem<T0>
    {
        public T1[] dataArray;

        Dictionary<T0, T1> m_Dictionary;

        public Dictionary<T0, T1> dictionary
        {
            get
            {
                return m_Dictionary;
            }
        }

        public void OnLoad()
        {
            m_Dictionary = new Dictionary<T0, T1>(dataArray.Length);
            foreach (T1 data in dataArray)
            {
                // Dictionary.Add throws on a repeated id instead of keeping either item.
                m_Dictionary.Add(data.id, data);
            }
            dataArray = null;
        }
    }

    public static class JsonUtilityConverter
    {
        public static Dictionary<T0, T1> FromJson<T0, T1>(string content) where T1 : UnityJsonDictionaryItem<T0>
        {
            UnityJsonDictionaryArray<T0, T1> arr = JsonUtility.FromJson<UnityJsonDictionaryArray<T0, T1>>(content);
            arr.OnLoad();
            return arr.dictionary;
        }
    }
}
