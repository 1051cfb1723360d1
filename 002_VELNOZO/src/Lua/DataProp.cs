/*
 * Typed readers over an int-keyed bag of objects. Each one casts a DataPropKey to int, looks it up
 * and converts the stored value, and signals a missing key with false, the caller's default or
 * null.
 */
using System;
using System.Collections.Generic;

namespace Lua
{
    public class DataProp : Dictionary<int, object>
    {
        public bool GetInt32(DataPropKey key, out int outval)
        {
            object obj;
            if (TryGetValue((int)key, out obj))
            {
                // Convert.ToInt32 rounds a stored float or double to the nearest even integer, so
                // 2.5 gives 2, and it throws for values it cannot convert.
                outval = Convert.ToInt32(obj);
                return true;
            }
            outval = 0;
            return false;
        }

        public float GetSingle(DataPropKey key, float defaultVal)
        {
            object obj;
            return TryGetValue((int)key, out obj) ? Convert.ToSingle(obj) : defaultVal;
        }

        public DataProp[] GetArray(DataPropKey key)
        {
            object obj;
            // Returns null both when the key is absent and when the stored value is not a DataProp
            // array.
            return TryGetValue((int)key, out obj) ? obj as DataProp[] : null;
        }
    }
}
