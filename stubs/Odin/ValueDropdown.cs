// Stand-in for Odin Inspector's Sirenix.OdinInspector.ValueDropdownList / ValueDropdownItem (not the library):
// a list of text/value pairs as the inspector dropdowns are fed.
using System.Collections.Generic;

namespace Sirenix.OdinInspector
{
    public interface IValueDropdownItem
    {
        string GetText();
        object GetValue();
    }

    public struct ValueDropdownItem : IValueDropdownItem
    {
        public string Text;
        public object Value;
        public ValueDropdownItem(string text, object value) { Text = text; Value = value; }
        public string GetText() { return Text; }
        public object GetValue() { return Value; }
        public override string ToString() { return Text ?? (Value + ""); }
    }

    public struct ValueDropdownItem<T> : IValueDropdownItem
    {
        public string Text;
        public T Value;
        public ValueDropdownItem(string text, T value) { Text = text; Value = value; }
        public string GetText() { return Text; }
        public object GetValue() { return Value; }
        public override string ToString() { return Text ?? (Value + ""); }
    }

    public class ValueDropdownList<T> : List<ValueDropdownItem<T>>
    {
        public void Add(string text, T value) { Add(new ValueDropdownItem<T>(text, value)); }
        public void Add(T value) { Add(new ValueDropdownItem<T>(value + "", value)); }
    }
}
