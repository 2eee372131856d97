// Stand-in for the host client framework (Ice.*): the host form. As it loads it runs the
// transaction's TransactionLoad, binds each control's EpiBinding to the transaction's data
// views, applies the views' row rules, fills the New menu and sends tool clicks to the form.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Ice.Lib.Searches;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

namespace Ice.Lib.Framework
{
    /// <summary>The host's start of a screen: InitializeLaunch creates its transaction and form.</summary>
    public class EpiBaseLaunch
    {
        protected EpiTransaction lTrans;
        protected EpiBaseForm lForm;
        protected virtual void InitializeLaunch() { }
        public EpiTransaction Transaction { get { return lTrans; } }

        /// <summary>What the host does to start the screen: runs InitializeLaunch, answers the form.</summary>
        public EpiBaseForm Start()
        {
            InitializeLaunch();
            return lForm;
        }
    }

    /// <summary>One bound field: the control, its view and column.</summary>
    class FieldBinding
    {
        public Control Control; public EpiDataView View; public string Column; public bool Dirty, Reading;
        public bool Key { get { return ((IEpiBound)Control).EpiKeyField; } }
    }

    public class EpiBaseForm : Form
    {
        public EpiBaseForm() { }
        public EpiBaseForm(EpiTransaction transaction)
        {
            BaseTransaction = transaction;
            transaction.Form = this;
            BindingContext = transaction.BindingContext;
            KeyPreview = true;
        }

        public EpiTransaction BaseTransaction { get; }
        public string SearchName { get; set; }
        public string EpiGuid { get; set; }
        public UltraToolbarsManager ToolbarsManager { get; private set; }
        readonly List<FieldBinding> fields = new List<FieldBinding>();
        readonly List<EpiUltraGrid> grids = new List<EpiUltraGrid>();
        readonly List<EpiTreeView> trees = new List<EpiTreeView>();
        bool loaded;

        protected void SetupToolbarImages(UltraToolbarsManager manager)
        {
            ToolbarsManager = manager;
            manager.ToolClick += (s, e) => ClickTool(e.Tool.Key);
        }

        protected virtual void OnClickNew() { }
        protected virtual void OnClickNew(string newButtonText) { }
        protected virtual void OnClickUndo() { BaseTransaction.Undo(); }
        protected virtual void OnClickSave() { BaseTransaction.Update(); }
        protected virtual void OnClickRefresh() { BaseTransaction.Refresh(); }
        protected virtual void OnClickDelete() { BaseTransaction.Delete(); }
        protected virtual void OnClickClear() { BaseTransaction.ClearDataSets(); }
        protected virtual void OnClickMiscTool(string ToolKey) { }
        protected virtual void OnClickSearch(SearchOptions options) { BaseTransaction.InvokeSearch(options); }
        protected virtual void SetDisplay() { }
        protected virtual void OnFormLoad() { }
        protected virtual void OnFormLoaded() { }

        /// <summary>Sends a tool's click to what the form overrides.</summary>
        public void ClickTool(string key)
        {
            if (key == "NewTool") OnClickNew();
            else if (key.StartsWith("EpiAddNew")) OnClickNew(key.Substring("EpiAddNew".Length));
            else if (key == "SaveTool") OnClickSave();
            else if (key == "DeleteTool") OnClickDelete();
            else if (key == "UndoTool") OnClickUndo();
            else if (key == "RefreshTool") OnClickRefresh();
            else if (key == "ClearTool") OnClickClear();
            else if (key == "PrimarySearchTool") OnClickSearch(new SearchOptions(SearchMode.ShowDialog));
            else if (key == "ExitTool") Close();
            else OnClickMiscTool(key);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (BaseTransaction == null || loaded) return;
            loaded = true;
            BaseTransaction.TransactionLoad();
            AddHostTools();
            BindControls(this);
            BaseTransaction.ViewChanged += ViewChanged;
            OnFormLoad();
            SetDisplay();
            OnFormLoaded();
            BaseTransaction.NotifyAll();
        }

        /// <summary>The New menu gets a tool for each view made with a new-button name; the Edit
        /// menu gets Refresh and Clear.</summary>
        void AddHostTools()
        {
            if (ToolbarsManager == null) return;
            var tools = ToolbarsManager.Tools;
            var newTools = new List<ToolBase>();
            foreach (var view in BaseTransaction.Views.Where(v => v.AddNewName != null).OrderBy(v => v.ViewName == BaseTransaction.MainDataView?.ViewName ? 0 : 1))
            {
                string key = "EpiAddNew" + view.AddNewName;
                var tool = new ButtonTool(key);
                tool.SharedProps.Caption = view.AddNewCaption + " " + view.ViewName;
                tools.Add(tool);
                newTools.Add(new ButtonTool(key));
            }
            if (tools.Exists("NewMenuTool"))
            {
                var menu = (PopupMenuTool)tools["NewMenuTool"];
                menu.Tools.AddRange(newTools.ToArray());
                if (string.IsNullOrEmpty(menu.SharedProps.Caption)) menu.SharedProps.Caption = "New...";
            }
            var edit = new List<ToolBase>();
            foreach (var pair in new[] { new[] { "RefreshTool", "Refresh" }, new[] { "ClearTool", "Clear" } })
            {
                var tool = new ButtonTool(pair[0]);
                tool.SharedProps.Caption = pair[1];
                tools.Add(tool);
                edit.Add(new ButtonTool(pair[0]));
            }
            if (tools.Exists("EditMenu")) ((PopupMenuTool)tools["EditMenu"]).Tools.AddRange(edit.ToArray());
        }

        void BindControls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is EpiUltraComboPlus nav) BindNavigation(nav);
                else if (c is EpiTreeViewPanel tp) { tp.EpiTreeView.Trans = BaseTransaction; trees.Add(tp.EpiTreeView); }
                else if (c is EpiUltraGrid grid) BindGrid(grid);
                else if (c is IEpiBound bound && BaseTransaction.ViewOf(bound.EpiBinding) is EpiDataView view) BindField(c, view, bound.EpiBinding);
                BindControls(c);
            }
        }

        void BindNavigation(EpiUltraComboPlus nav)
        {
            var view = BaseTransaction.ViewOf(nav.EpiBinding);
            if (view == null) return;
            string column = EpiTransaction.ColumnOf(nav.EpiBinding);
            nav.EpiCombo.BindingContext = BaseTransaction.BindingContext;
            nav.EpiCombo.DisplayMember = column;
            nav.EpiCombo.DataSource = view.dataView;
        }

        void BindGrid(EpiUltraGrid grid)
        {
            var view = BaseTransaction.ViewOf(grid.EpiBinding);
            if (view == null) return;
            grids.Add(grid);
            grid.BindingContext = BaseTransaction.BindingContext;
            grid.DataMember = "";
            grid.DataSource = view.dataView;
            grid.Enter += (s, e) => Entered(grid, view);
            grid.CellBeginEdit += (s, e) =>
            {
                // The grid here is reached through DataGridView-style rows, columns, DataBoundItem
                // and the CellBeginEdit event; the library's UltraGrid uses its own row and cell
                // objects and its own edit events instead.
                var row = (grid.Rows[e.RowIndex].DataBoundItem as DataRowView)?.Row;
                string column = grid.Columns[e.ColumnIndex].DataPropertyName;
                if (row == null || !IsEditable(view, row, column)) e.Cancel = true;
            };
            grid.DataError += (s, e) =>
            {
                e.ThrowException = false;
                ExceptionBox.ShowUnlessSilent(e.Exception);
                grid.CancelEdit();
            };
        }

        void BindField(Control c, EpiDataView view, string binding)
        {
            var f = new FieldBinding { Control = c, View = view, Column = EpiTransaction.ColumnOf(binding) };
            fields.Add(f);
            c.Enter += (s, e) => Entered(c, view);
            if (c is EpiButton button) { button.Click += (s, e) => { BaseTransaction.SetLastView(view); BaseTransaction.OnButtonClick(binding); }; return; }
            if (c is EpiCombo combo)
            {
                combo.BoundView = view;
                combo.FillList();
                combo.SelectionChangeCommitted += (s, e) => { f.Dirty = true; Push(f); };
            }
            else if (c is CheckBox check) check.CheckedChanged += (s, e) => { if (!f.Reading) { f.Dirty = true; Push(f); } };
            else
            {
                c.TextChanged += (s, e) => { if (!f.Reading) f.Dirty = true; };
                if (f.Key) c.Validated += (s, e) => f.Dirty = false;
                else c.Validating += (s, e) => Push(f);
            }
        }

        Control lastEntered;
        /// <summary>Entering a control of another view moves LastView; when that is refused the
        /// user goes back to the control they came from.</summary>
        void Entered(Control c, EpiDataView view)
        {
            Control back = lastEntered;
            if (BaseTransaction.SetLastView(view)) lastEntered = c;
            else if (back != null) BeginInvoke((Action)(() => back.Focus()));
        }

        /// <summary>Writes a field's edited value into the current row; a refused value puts the
        /// row's value back in the field.</summary>
        bool Push(FieldBinding f)
        {
            if (!f.Dirty || f.Key) return true;
            f.Dirty = false;
            DataRow row = f.View.CurrentDataRow;
            if (row == null || !row.Table.Columns.Contains(f.Column)) return true;
            try
            {
                object value = ValueOf(f, row.Table.Columns[f.Column].DataType);
                if (!Equals(row[f.Column], value)) row[f.Column] = value;
            }
            catch (Exception ex)
            {
                ExceptionBox.ShowUnlessSilent(ex);
            }
            RefreshFields(f.View);
            return true;
        }

        static object ValueOf(FieldBinding f, Type type)
        {
            if (f.Control is CheckBox check) return check.Checked;
            if (f.Control is ComboBox combo) return combo.SelectedValue ?? DBNull.Value;
            string text = f.Control.Text.Trim();
            if (type == typeof(string)) return text;
            if (text == "") return DBNull.Value;
            if (type == typeof(DateTime)) return DateTime.Parse(text, CultureInfo.CurrentCulture);
            return Convert.ChangeType(decimal.Parse(text, NumberStyles.Any, CultureInfo.CurrentCulture), type);
        }

        static void Show(FieldBinding f, object value)
        {
            f.Reading = true;
            try
            {
                if (f.Control is CheckBox check) check.Checked = value is bool b && b;
                else if (f.Control is ComboBox combo) combo.SelectedValue = value is DBNull || value == null ? (object)"" : value;
                else if (!(f.Control is Button))
                    f.Control.Text = value is DateTime d ? d.ToShortDateString() : value is decimal m ? m.ToString("N2") : Convert.ToString(value);
            }
            finally { f.Reading = false; f.Dirty = false; }
        }

        /// <summary>Is this column of this row editable by the view's rules, applied in order?</summary>
        public bool IsEditable(EpiDataView view, DataRow row, string column)
        {
            if (row == null) return false;
            bool editable = true;
            foreach (var rule in view.Rules)
            {
                bool holds = rule.Holds(row);
                foreach (var action in rule.Actions.Where(a => a.ViewName == view.ViewName && a.Covers(column)))
                    editable = action.Enable ? holds : !holds;
            }
            return editable;
        }

        bool treePending;
        void ViewChanged(EpiDataView view)
        {
            RefreshFields(view);
            if (treePending || !IsHandleCreated) return;
            treePending = true;
            BeginInvoke((Action)(() => { treePending = false; foreach (var t in trees) t.Rebuild(); }));
        }

        /// <summary>Shows the current row's values and applies the view's rules to its fields.</summary>
        void RefreshFields(EpiDataView view)
        {
            DataRow row = view.CurrentDataRow;
            foreach (var f in fields.Where(x => x.View == view))
            {
                bool editable = f.Key || IsEditable(view, row, f.Column);
                if (f.Control is TextBox box) { box.ReadOnly = !editable; box.BackColor = editable ? System.Drawing.SystemColors.Window : System.Drawing.SystemColors.Control; }
                else f.Control.Enabled = editable;
                if (f.Control is Button || (f.Dirty && f.Control.Focused)) continue;
                Show(f, row == null || !row.Table.Columns.Contains(f.Column) ? null : row[f.Column]);
            }
        }

        /// <summary>Ends pending edits: pushes edited fields (a key field through ValidateKeyField)
        /// and commits grid edits.</summary>
        internal void EndEdits()
        {
            foreach (var f in fields.ToList())
            {
                if (!f.Dirty) continue;
                if (f.Key) { if (!BaseTransaction.ValidatingKey && BaseTransaction.ValidateKeyField(f.Control)) f.Dirty = false; }
                else Push(f);
            }
            foreach (var g in grids) { if (g.IsCurrentCellInEditMode) g.EndEdit(); }
            foreach (var v in BaseTransaction.Views)
                try { v.CurrencyManager.EndCurrentEdit(); } catch (Exception ex) { ExceptionBox.ShowUnlessSilent(ex); v.CurrencyManager.CancelCurrentEdit(); }
        }

        /// <summary>Drops the fields' pending edits, so that they show their rows' values again.</summary>
        internal void DropEdits() { foreach (var f in fields) f.Dirty = false; }

        /// <summary>The rows selected in the grids bound to the view.</summary>
        internal List<DataRowView> SelectedRowsOf(EpiDataView view)
        {
            return grids.Where(g => g.DataSource == view.dataView).SelectMany(g => g.SelectedRows.Cast<DataGridViewRow>())
                .Select(r => r.DataBoundItem as DataRowView).Where(r => r != null).Distinct().ToList();
        }
    }
}
