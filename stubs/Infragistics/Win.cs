// Stand-in for the commercial Infragistics control library (Infragistics.Win.*): plain code on Windows Forms.
// Shared types: appearances, value lists and enums used by the grid, editors, toolbars and dock panes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Infragistics.Win
{
    /// <summary>Anything that turns a data value into display text (value lists, combos).</summary>
    public interface IValueList { string GetText(object value); }

    public enum DefaultableBoolean { Default, True, False }
    public enum UIElementBorderStyle { Default, None, Solid, Inset, Raised, Etched, Dashed, Dotted, Rounded1, Rounded4, InsetSoft, RaisedSoft, TwoColor, WindowsVista }
    public enum AutoCompleteMode { Default, None, Append, Suggest, SuggestAppend }

    public class Appearance
    {
        /// <summary>An image index (int) or a System.Drawing.Image.</summary>
        public object Image { get; set; }
        public Color ForeColorDisabled { get; set; }
    }

    /// <summary>The list behind the library's collections: items in the order added, found by key
    /// regardless of case; each added item is handed to its owner's hook.</summary>
    public class KeyedList<T> : IEnumerable<T> where T : class
    {
        protected readonly List<T> list = new List<T>();
        readonly Func<T, string> keyOf;
        readonly Action<T> added;
        internal KeyedList(Func<T, string> keyOf, Action<T> added) { this.keyOf = keyOf; this.added = added; }
        public int Count => list.Count;
        public T this[int index] => list[index];
        public T this[string key] => Find(key) ?? throw new ArgumentException("No item with the key '" + key + "'.", nameof(key));
        public bool Exists(string key) => Find(key) != null;
        internal T Find(string key) => list.FirstOrDefault(x => string.Equals(keyOf(x), key, StringComparison.OrdinalIgnoreCase));
        public virtual T Add(T item)
        {
            list.Add(item);
            added?.Invoke(item);
            return item;
        }
        public void AddRange(T[] items) { foreach (var i in items) Add(i); }
        public IEnumerator<T> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }

    public class ValueListItem
    {
        public ValueListItem(object dataValue, string displayText) { DataValue = dataValue; DisplayText = displayText; }
        public object DataValue { get; set; }
        public string DisplayText { get; set; }
        public override string ToString() => DisplayText ?? Convert.ToString(DataValue);
    }

    public class ValueListItemsCollection : List<ValueListItem>
    {
        public ValueListItem Add(object dataValue, string displayText)
        {
            var item = new ValueListItem(dataValue, displayText);
            base.Add(item);
            return item;
        }
    }

    public class ValueList : IValueList
    {
        public ValueList() { }
        public ValueList(int key) { }
        public ValueListItemsCollection ValueListItems { get; } = new ValueListItemsCollection();

        public string GetText(object value)
        {
            foreach (var item in ValueListItems)
                if (Equals(item.DataValue, value) || Convert.ToString(item.DataValue) == Convert.ToString(value))
                    return item.ToString();
            return value == null || value == DBNull.Value ? "" : value.ToString();
        }
    }
}

namespace Infragistics.Win.UltraWinMaskedEdit
{
    public enum AutoFillDate { None, Year, Month }
}

namespace Infragistics.Win.UltraWinTabs
{
    public enum TabStyle { Default, Flat, Office2003, Office2007Ribbon, PropertyPage, VisualStudio }
}
