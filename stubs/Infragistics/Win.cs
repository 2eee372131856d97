// Stand-in for the commercial Infragistics control library (Infragistics.Win.*): plain code on Windows Forms.
// Shared types: appearances, value lists and enums used by the grid, editors, toolbars and dock panes.
using System;
using System.Collections.Generic;
using System.Drawing;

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
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Color ForeColorDisabled { get; set; }
        public Color BackColorDisabled { get; set; }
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
