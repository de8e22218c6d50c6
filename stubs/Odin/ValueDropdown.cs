// Stand-in for Odin Inspector's Sirenix.OdinInspector.ValueDropdownList / ValueDropdownItem (not the library):
// a list of text/value pairs as the inspector dropdowns are fed.
using System.Collections.Generic;

namespace Sirenix.OdinInspector
{
    public struct ValueDropdownItem<T>
    {
        public string Text;
        public T Value;
        public ValueDropdownItem(string text, T value) { Text = text; Value = value; }
        public override string ToString() { return Text ?? (Value + ""); }
    }

    public class ValueDropdownList<T> : List<ValueDropdownItem<T>>
    {
        public void Add(string text, T value) { Add(new ValueDropdownItem<T>(text, value)); }
    }
}
