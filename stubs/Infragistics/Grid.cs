// Stand-in for the commercial Infragistics grid (Infragistics.Win.UltraWinGrid): plain code on Windows Forms.
// UltraGrid is a DataGridView that applies a designer "band" (hidden columns, captions, order, value lists)
// to the columns it generates from its data source.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// UltraGrid binds like a DataGridView and then copies its first band's captions, column
    /// visibility and column order onto the columns generated from the data source. A band column
    /// matches a grid column by DataPropertyName, or by Name when that is empty. The grid reapplies
    /// the band when binding completes, when its handle is created and when any band, column or
    /// header setter calls Changed. Those setters reach the grid through back-references that the
    /// keyed lists' add callbacks set. The applying flag stops these setters from re-entering while
    /// the band is being applied. During formatting, an IValueList turns a cell value into display
    /// text; UltraCombo finds that text in its DataTable, its DataView or its Items.
    /// </summary>
    public enum HeaderClickAction { Default, Select, SortSingle, SortMulti, ExternalSortSingle, ExternalSortMulti }
    public enum ViewStyle { MultiBand, SingleBand }
    public enum ViewStyleBand { Vertical, Horizontal, OutlookGroupBy }
    public enum UpdateMode { OnRowChange, OnCellChange, OnRowChangeOrLostFocus, OnCellChangeOrLostFocus, OnUpdate }

    public delegate void BeforeRowInsertEventHandler(object sender, BeforeRowInsertEventArgs e);
    public delegate void BeforeRowsDeletedEventHandler(object sender, BeforeRowsDeletedEventArgs e);
    public class BeforeRowInsertEventArgs : CancelEventArgs { }
    public class BeforeRowsDeletedEventArgs : CancelEventArgs
    {
        public BeforeRowsDeletedEventArgs(DataGridViewRow[] rows) { Rows = rows ?? new DataGridViewRow[0]; }
        public DataGridViewRow[] Rows { get; }
    }

    /// <summary>
    /// These settings are only stored and nothing here reads them, whereas UltraGrid sorts on
    /// header clicks and draws cell and row borders by them.
    /// </summary>
    public class UltraGridOverride
    {
        public HeaderClickAction HeaderClickAction { get; set; }
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public UIElementBorderStyle BorderStyleRow { get; set; }
    }

    public class ColumnHeader
    {
        string caption; int position = -1;
        internal ColumnHeader(UltraGridColumn column) { Column = column; }
        internal UltraGridColumn Column { get; }
        public string Caption { get => caption; set { caption = value; Column.Changed(); } }
        public int VisiblePosition { get => position; set { position = value; Column.Changed(); } }
    }

    public class UltraGridColumn
    {
        bool hidden; object valueList;
        public UltraGridColumn(string key) { Key = key ?? ""; Header = new ColumnHeader(this); }
        public string Key { get; }
        public ColumnHeader Header { get; }
        public bool Hidden { get => hidden; set { hidden = value; Changed(); } }
        public string ForceApplyResources { get; set; }
        /// <summary>Anything implementing Infragistics.Win.IValueList (a ValueList or a combo).</summary>
        public object ValueList { get => valueList; set { valueList = value; Changed(); } }
        internal UltraGridBand Band { get; set; }
        internal void Changed() => Band?.Layout?.Grid?.BandChanged();
    }

    public class UltraGridColumnsCollection : KeyedList<UltraGridColumn>
    {
        internal UltraGridColumnsCollection(UltraGridBand band) : base(c => c.Key, c => { c.Band = band; c.Changed(); }) { }
        /// <summary>Column by key; a key the band does not list yet is added (the bound data may have it).</summary>
        public new UltraGridColumn this[string key] => Find(key) ?? Add(new UltraGridColumn(key));
        public void AddRange(object[] columns)
        {
            foreach (var c in columns)
                if (c is UltraGridColumn col) Add(col); else if (c is string s) Add(new UltraGridColumn(s));
        }
    }

    public class UltraGridBand
    {
        bool headers = true;
        public UltraGridBand(string key, int parentIndex) { Key = key ?? ""; Columns = new UltraGridColumnsCollection(this); }
        public string Key { get; }
        public UltraGridColumnsCollection Columns { get; }
        public bool ColHeadersVisible { get => headers; set { headers = value; Layout?.Grid?.BandChanged(); } }
        public UltraGridOverride Override { get; } = new UltraGridOverride();
        internal UltraGridLayout Layout { get; set; }
    }

    public class BandsCollection : KeyedList<UltraGridBand>
    {
        internal BandsCollection(UltraGridLayout layout) : base(b => b.Key, b => { b.Layout = layout; layout.Grid?.BandChanged(); }) { }
        /// <summary>Bands[0] of a grid without a designer band is an empty band created on demand.</summary>
        public new UltraGridBand this[int index] { get { if (index == 0 && Count == 0) Add(new UltraGridBand("", -1)); return list[index]; } }
    }

    public class BandsSerializer
    {
        readonly UltraGridLayout layout;
        internal BandsSerializer(UltraGridLayout layout) { this.layout = layout; }
        public void Add(UltraGridBand band) => layout.Bands.Add(band);
    }

    public class UltraGridLayout
    {
        public UltraGridLayout() : this(null) { }
        internal UltraGridLayout(UltraGrid grid) { Grid = grid; Bands = new BandsCollection(this); BandsSerializer = new BandsSerializer(this); }
        internal UltraGrid Grid { get; }
        public BandsSerializer BandsSerializer { get; }
        public BandsCollection Bands { get; }
        public int MaxBandDepth { get; set; }
        public UltraGridOverride Override { get; } = new UltraGridOverride();
        public ViewStyle ViewStyle { get; set; }
        public ViewStyleBand ViewStyleBand { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
    }

    public class UltraGrid : DataGridView
    {
        bool applying;

        public UltraGrid()
        {
            DisplayLayout = new UltraGridLayout(this);
            AutoGenerateColumns = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
        }

        public UltraGridLayout DisplayLayout { get; }
        /// <summary>
        /// UpdateMode is only stored here, so the DataGridView commits edits its own way rather
        /// than at the points this setting names in UltraGrid.
        /// </summary>
        public UpdateMode UpdateMode { get; set; } = UpdateMode.OnRowChangeOrLostFocus;
        public event BeforeRowInsertEventHandler BeforeRowInsert;
        public event BeforeRowsDeletedEventHandler BeforeRowsDeleted;

        /// <summary>
        /// Only band 0 is used and the grid shows one flat level, whereas Infragistics' UltraGrid
        /// can show child bands as nested rows.
        /// </summary>
        UltraGridBand Band => DisplayLayout.Bands.Count > 0 ? DisplayLayout.Bands[0] : null;

        UltraGridColumn BandColumn(DataGridViewColumn col) =>
            Band?.Columns.Find(string.IsNullOrEmpty(col.DataPropertyName) ? col.Name : col.DataPropertyName);

        internal void BandChanged()
        {
            if (Columns.Count > 0) ApplyBand();
            Invalidate();
        }

        // Applies the designer band to the generated columns: visibility, caption and display order.
        void ApplyBand()
        {
            var band = Band;
            if (band == null || applying || Columns.Count == 0) return;
            applying = true;
            try
            {
                ColumnHeadersVisible = band.ColHeadersVisible;
                var listed = band.Columns.Select((c, i) => new { c, i })
                    .OrderBy(x => x.c.Header.VisiblePosition < 0 ? int.MaxValue : x.c.Header.VisiblePosition).ThenBy(x => x.i)
                    .Select(x => x.c).ToList();
                // Moves each column to the end in the wanted order (works with .NET's shifting and Mono's re-sorting).
                int end = Type.GetType("Mono.Runtime") != null ? Columns.Count : Columns.Count - 1;
                var done = new HashSet<DataGridViewColumn>();
                var order = new List<DataGridViewColumn>();
                foreach (var bc in listed)
                {
                    var col = Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => !done.Contains(c) && BandColumn(c) == bc);
                    if (col == null) continue;
                    done.Add(col);
                    order.Add(col);
                    try
                    {
                        col.Visible = !bc.Hidden;
                        if (!string.IsNullOrEmpty(bc.Header.Caption)) col.HeaderText = bc.Header.Caption;
                    }
                    catch (InvalidOperationException) { }
                }
                order.AddRange(Columns.Cast<DataGridViewColumn>().Where(c => !done.Contains(c)).OrderBy(c => c.DisplayIndex));
                foreach (var col in order)
                    try { col.DisplayIndex = end; } catch (Exception) { }
                ResetScroll();
            }
            finally { applying = false; }
        }

        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
        {
            base.OnDataBindingComplete(e);
            ApplyBand();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            ApplyBand();
        }

        // Mono can keep a horizontal scroll position taken while the grid was still tiny: once all columns fit,
        // bring the first visible column back into view (moving the current cell there and back scrolls Mono's grid).
        static readonly bool mono = Type.GetType("Mono.Runtime") != null;
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); ResetScroll(); }
        protected override void OnVisibleChanged(EventArgs e) { base.OnVisibleChanged(e); ResetScroll(); }

        void ResetScroll()
        {
            if (!mono || !Visible || !IsHandleCreated || Rows.Count == 0) return;
            var visible = Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            if (visible.Count == 0 || (RowHeadersVisible ? RowHeadersWidth : 0) + visible.Sum(c => c.Width) > ClientSize.Width
                || GetColumnDisplayRectangle(visible[0].Index, false).Width > 0) return;
            try
            {
                var current = CurrentCell;
                CurrentCell = Rows[current?.RowIndex ?? 0].Cells[visible[0].Index];
                if (current != null && current.Visible) CurrentCell = current;
            }
            catch (Exception) { }
        }

        // Mono starts editing the current cell on key-ups, modifier keys and Ctrl/Alt combinations (e.g. a toolbar's
        // Ctrl+X); refuse those edits.
        bool modifierKey;
        protected override bool ProcessKeyEventArgs(ref Message m)
        {
            var key = (Keys)(m.WParam.ToInt64() & 0xFFFF);
            modifierKey = mono && !IsCurrentCellInEditMode && (m.Msg == 0x101 || m.Msg == 0x105 || key == Keys.ControlKey
                || key == Keys.ShiftKey || key == Keys.Menu || (ModifierKeys & (Keys.Control | Keys.Alt)) != 0);
            try { return base.ProcessKeyEventArgs(ref m); } finally { modifierKey = false; }
        }

        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            if (modifierKey) e.Cancel = true;
            base.OnCellBeginEdit(e);
        }

        // Mono drops the editing control of a committed cell without taking the focus back, so the
        // container moves it on to another control; the grid keeps it, as Windows Forms does.
        protected override void OnControlRemoved(ControlEventArgs e)
        {
            if (e.Control.Focused) Focus();
            base.OnControlRemoved(e);
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0 && Columns[e.ColumnIndex] is DataGridViewTextBoxColumn col
                && BandColumn(col)?.ValueList is IValueList list)
            {
                e.Value = list.GetText(e.Value);
                e.FormattingApplied = true;
            }
            base.OnCellFormatting(e);
        }

        // Insert and Delete never change the rows here: they only ask the subscribers, who decide.
        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            if (e.Modifiers == Keys.None && !IsCurrentCellInEditMode)
            {
                if (e.KeyCode == Keys.Insert) { BeforeRowInsert?.Invoke(this, new BeforeRowInsertEventArgs()); return true; }
                if (e.KeyCode == Keys.Delete)
                {
                    var rows = SelectedRows.Count > 0 ? SelectedRows.Cast<DataGridViewRow>().OrderBy(r => r.Index).ToArray()
                        : CurrentRow != null ? new[] { CurrentRow } : new DataGridViewRow[0];
                    if (rows.Length > 0) BeforeRowsDeleted?.Invoke(this, new BeforeRowsDeletedEventArgs(rows));
                    return true;
                }
            }
            return base.ProcessDataGridViewKey(e);
        }
    }

    public class UltraCombo : ComboBox, ISupportInitialize, IValueList
    {
        public UltraGridLayout DisplayLayout { get; } = new UltraGridLayout();
        public new Infragistics.Win.AutoCompleteMode AutoCompleteMode { get; set; }
        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Display text of the list item whose ValueMember equals value.</summary>
        public string GetText(object value)
        {
            if (value == null || value == DBNull.Value) return "";
            var view = DataSource is DataTable t ? t.DefaultView : DataSource as DataView;
            if (view != null && !string.IsNullOrEmpty(ValueMember) && view.Table.Columns.Contains(ValueMember))
            {
                foreach (DataRowView row in view)
                    if (Same(row[ValueMember], value))
                        return !string.IsNullOrEmpty(DisplayMember) && view.Table.Columns.Contains(DisplayMember)
                            ? Convert.ToString(row[DisplayMember]) : Convert.ToString(row[ValueMember]);
            }
            else
            {
                foreach (var item in Items)
                    if (Same(string.IsNullOrEmpty(ValueMember) ? item : FilterItemOnProperty(item, ValueMember), value))
                        return GetItemText(item);
            }
            return value.ToString();
        }

        static bool Same(object a, object b) => Equals(a, b) || Convert.ToString(a) == Convert.ToString(b);
    }
}
