// Stand-in for Odin Inspector's ValueDropdownList: the named values an inspector drop-down offers.
// The player shows no inspector; the list only keeps them.
using System.Collections.Generic;

namespace Sirenix.OdinInspector
{
    public partial class ValueDropdownList<T> : List<KeyValuePair<string, T>>
    {
        public void Add(string text, T value)
        {
            Add(new KeyValuePair<string, T>(text, value));
        }
    }
}
