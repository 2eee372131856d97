// Stand-in for the host client framework (Ice.*): transactions, data views, row rules and the
// notifications between them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Ice.Lib.Searches;
using Infragistics.Win.UltraWinStatusBar;

namespace Ice.Lib.Framework
{
    public enum TransactionEvent { None, AddRow, ViewChanging, CloseForm }
    public enum RuleCondition { Equal, NotEqual }
    public enum SettingStyle { Enable }
    public delegate void EpiViewNotification(EpiDataView view, EpiNotifyArgs args);
    public delegate void EpiViewChanging(EpiViewChangingArgs args);

    public class EpiViewChangingArgs
    {
        public EpiDataView OldView, NewView;
    }

    public class EpiNotifyArgs
    {
        public EpiNotifyArgs(object sender, int row, EpiTransaction.NotifyType type) { Sender = sender; Row = row; NotifyType = type; }
        public object Sender { get; }
        public int Row { get; }
        public EpiTransaction.NotifyType NotifyType { get; }
    }

    /// <summary>What a rule does to the fields of one view: all of them, or the named columns.</summary>
    public class RuleAction
    {
        internal string ViewName;
        internal string[] Columns;   // null: the whole row
        internal bool Enable;        // AddControlSettings Enable; otherwise DisableRow

        public static RuleAction AddControlSettings(object sender, string epiBinding, SettingStyle style)
        {
            return new RuleAction { ViewName = epiBinding.Substring(0, epiBinding.IndexOf('.')), Columns = new[] { EpiTransaction.ColumnOf(epiBinding) }, Enable = true };
        }
        public static RuleAction DisableRow(object sender, string viewName) { return DisableRow(sender, viewName, null); }
        public static RuleAction DisableRow(object sender, string viewName, string[] columns)
        {
            return new RuleAction { ViewName = viewName, Columns = columns };
        }
        internal bool Covers(string column) { return Columns == null || Columns.Contains(column); }
    }

    /// <summary>A condition on the current row ("Column" or "View.Column", or a plain value) and
    /// the actions that follow from it.</summary>
    public class RowRule
    {
        readonly object left, right;
        readonly RuleCondition condition;
        internal readonly List<RuleAction> Actions = new List<RuleAction>();

        public RowRule(object column, RuleCondition condition, object value) { left = column; this.condition = condition; right = value; }
        public void AddAction(RuleAction action) { Actions.Add(action); }

        internal bool Holds(DataRow row)
        {
            object value = left;
            if (left is string col)
            {
                col = EpiTransaction.ColumnOf(col);
                value = row.Table.Columns.Contains(col) ? row[col] : null;
            }
            bool equal = Text(value) == Text(right);
            return condition == RuleCondition.Equal ? equal : !equal;
        }
        static string Text(object v) { return v == null || v is DBNull ? "" : Convert.ToString(v); }
    }

    public class EpiDataView
    {
        public EpiDataView() { }
        public EpiDataView(bool addNew, string newName, string caption) { AddNewName = newName; AddNewCaption = caption; }

        public string AddNewName { get; }
        public string AddNewCaption { get; }
        public string ViewName { get; internal set; }
        public DataView dataView;
        public DataTable Table { get { return dataView == null ? null : dataView.Table; } }
        internal EpiTransaction Trans;
        internal EpiDataView Parent;
        internal string[] ParentColumns, ChildColumns;
        internal readonly List<EpiDataView> Children = new List<EpiDataView>();
        internal readonly List<RowRule> Rules = new List<RowRule>();
        internal List<DataRowView> selection = new List<DataRowView>();
        public event EpiViewNotification EpiViewNotification;

        public CurrencyManager CurrencyManager { get { return (CurrencyManager)Trans.BindingContext[dataView]; } }

        /// <summary>Index of the current row in dataView, or -1.</summary>
        public int Row
        {
            get { return dataView == null || dataView.Count == 0 ? -1 : CurrencyManager.Position; }
            set { if (value >= 0 && value < dataView.Count) CurrencyManager.Position = value; }
        }

        public DataRow CurrentDataRow
        {
            get { int r = Row; return r < 0 || r >= dataView.Count ? null : dataView[r].Row; }
        }

        /// <summary>The rows chosen when the current delete started (grid selection, or else the
        /// current row); a row leaves the list once it is deleted.</summary>
        public List<DataRowView> SelectedRows
        {
            get { return selection.Where(r => r.Row.RowState != DataRowState.Detached && r.Row.RowState != DataRowState.Deleted).ToList(); }
        }

        public void SetParentView(EpiDataView parent, string parentColumn, string childColumn)
        {
            SetParentView(parent, new[] { parentColumn }, new[] { childColumn });
        }
        public void SetParentView(EpiDataView parent, string[] parentColumns, string[] childColumns)
        {
            Parent = parent; ParentColumns = parentColumns; ChildColumns = childColumns;
            parent.Children.Add(this);
            ApplyFilter();
        }

        public void AddRowRule(RowRule rule) { Rules.Add(rule); }

        /// <summary>Does this row belong under the parent row?</summary>
        internal bool IsChildOf(DataRow child, DataRow parentRow)
        {
            for (int i = 0; i < ParentColumns.Length; i++)
                if (!Equals(Convert.ToString(child[ChildColumns[i]]), Convert.ToString(parentRow[ParentColumns[i]]))) return false;
            return true;
        }

        internal void ApplyFilter()
        {
            if (Parent == null || dataView == null) return;
            DataRow p = Parent.CurrentDataRow;
            string filter = "1 = 0";
            if (p != null)
                filter = string.Join(" AND ", ParentColumns.Select((c, i) =>
                    ChildColumns[i] + " = " + (p[c] is string ? "'" + ((string)p[c]).Replace("'", "''") + "'" : Convert.ToString(p[c], System.Globalization.CultureInfo.InvariantCulture))));
            if (dataView.RowFilter != filter) dataView.RowFilter = filter;
        }

        /// <summary>Makes the row current, or the one at its position in dataView.</summary>
        public bool SetCurrent(DataRow row)
        {
            for (int i = 0; i < dataView.Count; i++)
                if (dataView[i].Row == row) { Row = i; return true; }
            return false;
        }

        public void Notify(EpiNotifyArgs args)
        {
            if (args.NotifyType == EpiTransaction.NotifyType.AddRow)
            {
                Row = args.Row;
                Trans.LastView = this;
            }
            Trans.Changed(this);
            RaiseNotification(args);
        }

        internal void RaiseNotification(EpiNotifyArgs args) { EpiViewNotification?.Invoke(this, args); }
    }

    /// <summary>The scope of a status text: shown in the status panel until disposed.</summary>
    class StatusText : IDisposable
    {
        readonly EpiTransaction trans; readonly string before;
        public StatusText(EpiTransaction t, string text)
        {
            trans = t;
            before = t.StatusPanel?.Text;
            if (t.StatusPanel != null) t.StatusPanel.Text = text;
        }
        public void Dispose() { if (trans.StatusPanel != null) trans.StatusPanel.Text = before ?? ""; }
    }

    public class EpiTransaction : IDisposable
    {
        public enum NotifyType { Initialize, AddRow, DeleteRow, UpdateRow }

        public EpiTransaction(object sender) { Sender = sender; }
        public object Sender { get; }
        public string Name { get; set; } = "Transaction";
        public BindingContext BindingContext { get; } = new BindingContext();
        /// <summary>The data views by name.</summary>
        public Hashtable EpiDataViews { get; } = new Hashtable();
        internal IEnumerable<EpiDataView> Views { get { return EpiDataViews.Values.Cast<EpiDataView>(); } }
        public string KeyFieldName { get; set; }
        public EpiDataView MainDataView { get; set; }
        public bool ForceFilterOntoGrandchildViews { get; set; }
        public bool ViewChangeAsRowChange { get; set; }
        public UltraStatusPanel StatusPanel { get; set; }
        public object SearchResult { get; set; }
        public TransactionEvent CurrentEvent { get; private set; }
        public PrimaryAdapterInfo PrimaryAdapter { get; set; }
        public event EpiViewChanging EpiViewChanging;
        /// <summary>Raised after a view's current row or data changed (the host's form re-applies
        /// rules and refreshes its fields).</summary>
        public event Action<EpiDataView> ViewChanged;
        internal EpiBaseForm Form;

        EpiDataView lastView;
        /// <summary>The view of the control or grid last entered, of the tree node last chosen, or
        /// of a row just added.</summary>
        public EpiDataView LastView
        {
            get { return lastView ?? MainDataView; }
            set { lastView = value; }
        }

        /// <summary>The view a binding names ("View" or "View.Column"), or null.</summary>
        internal EpiDataView ViewOf(string binding)
        {
            if (string.IsNullOrEmpty(binding)) return null;
            int dot = binding.IndexOf('.');
            return EpiDataViews[dot < 0 ? binding : binding.Substring(0, dot)] as EpiDataView;
        }

        /// <summary>The column of a "View.Column" binding.</summary>
        internal static string ColumnOf(string binding) { return binding.Substring(binding.IndexOf('.') + 1); }

        public virtual void TransactionLoad() { }
        protected virtual bool adapterGetByID(string id) { return false; }
        protected virtual void adapterGetRows(SearchOptions o, ref bool morePages) { }
        protected virtual bool adapterUpdate() { return true; }
        protected virtual bool adapterDelete(DataRow dr) { return false; }
        protected virtual void adapterInvokeSearch(SearchOptions o) { }
        protected virtual bool adapterGetNew() { return false; }
        protected virtual void adapterClearDataSets() { }
        protected internal virtual void OnButtonClick(string EpiBinding) { }

        protected void loadEpiDataView(EpiDataView view, string name, DataTable table, bool addNew)
        {
            view.ViewName = name;
            view.Trans = this;
            view.dataView = new DataView(table);
            EpiDataViews[name] = view;
            var cm = view.CurrencyManager;
            cm.PositionChanged += (s, e) => Changed(view);
            cm.ListChanged += (s, e) => { if (e.ListChangedType == System.ComponentModel.ListChangedType.Reset || e.ListChangedType == System.ComponentModel.ListChangedType.ItemAdded || e.ListChangedType == System.ComponentModel.ListChangedType.ItemDeleted) Changed(view); };
            table.ColumnChanged += (s, e) =>
            {
                // A change to a field marks a saved row as updated.
                if (e.Column.ColumnName != "RowMod" && e.Row.RowState != DataRowState.Detached && e.Row.Table.Columns.Contains("RowMod")
                    && Convert.ToString(e.Row["RowMod"]) == "")
                    e.Row["RowMod"] = "U";
            };
        }

        int changing;
        /// <summary>The view's current row or rows changed: filter its children, tell listeners.</summary>
        internal void Changed(EpiDataView view)
        {
            if (changing > 4) return;
            changing++;
            try
            {
                foreach (var c in view.Children) c.ApplyFilter();
                ViewChanged?.Invoke(view);
                foreach (var c in view.Children) Changed(c);
            }
            finally { changing--; }
        }

        public void SetCurrentEvent(TransactionEvent e) { CurrentEvent = e; }

        /// <summary>Moves LastView; a handler of EpiViewChanging that throws keeps it where it was.</summary>
        public bool SetLastView(EpiDataView view)
        {
            if (view == null || view == LastView) return true;
            try
            {
                EpiViewChanging?.Invoke(new EpiViewChangingArgs { OldView = LastView, NewView = view });
            }
            catch (UIException ex)
            {
                ExceptionBox.ShowUnlessSilent(ex);
                return false;
            }
            lastView = view;
            return true;
        }

        public IDisposable PushDisposableStatusText(string text, bool wait) { return new StatusText(this, text); }

        IEnumerable<DataRow> Pending()
        {
            return Views.Select(v => v.Table).Distinct().SelectMany(t => t.Rows.Cast<DataRow>())
                .Where(r => r.RowState != DataRowState.Deleted && r.RowState != DataRowState.Detached && r.Table.Columns.Contains("RowMod")
                    && (Convert.ToString(r["RowMod"]) == "A" || Convert.ToString(r["RowMod"]) == "U"));
        }

        int updating;
        /// <summary>Ends pending edits and saves rows marked "A" or "U"; false when the server refuses.</summary>
        public bool Update()
        {
            if (updating == 0 && Form != null) Form.EndEdits();
            if (!Pending().Any()) return true;
            updating++;
            try
            {
                bool ok = adapterUpdate();
                NotifyAll();
                return ok;
            }
            catch (Exception ex)
            {
                ExceptionBox.ShowUnlessSilent(ex);
                return false;
            }
            finally { updating--; }
        }

        public bool GetNew()
        {
            if (!Update()) return false;
            try
            {
                if (!adapterGetNew()) return false;
            }
            catch (Exception ex) { ExceptionBox.Show(ex); return false; }
            var view = MainDataView;
            view.Notify(new EpiNotifyArgs(this, view.dataView.Count - 1, NotifyType.AddRow));
            return true;
        }

        /// <summary>Deletes LastView's current row (and its selected rows) through adapterDelete.</summary>
        public bool Delete()
        {
            var view = LastView;
            DataRow row = view.CurrentDataRow;
            if (row == null) return false;
            view.selection = Form == null ? new List<DataRowView>() : Form.SelectedRowsOf(view);
            if (view.selection.Count == 0) view.selection = new List<DataRowView> { view.dataView[view.Row] };
            bool ok;
            try { ok = adapterDelete(row); }
            catch (Exception ex) { ExceptionBox.Show(ex); ok = false; }
            view.selection = new List<DataRowView>();
            NotifyAll();
            return ok;
        }

        public void Undo()
        {
            Form?.DropEdits();
            foreach (var t in Views.Select(v => v.Table).Distinct())
            {
                t.RejectChanges();
                foreach (DataRow r in t.Rows) if (t.Columns.Contains("RowMod") && Convert.ToString(r["RowMod"]) != "") { r["RowMod"] = ""; r.AcceptChanges(); }
            }
            NotifyAll();
        }

        string CurrentKey()
        {
            DataRow row = MainDataView?.CurrentDataRow;
            return row == null || KeyFieldName == null ? null : Convert.ToString(row[KeyFieldName]);
        }

        /// <summary>Reloads the current record from the server.</summary>
        public void Refresh()
        {
            string key = CurrentKey();
            if (string.IsNullOrEmpty(key)) return;
            // The current rows of the child views, by the columns that tie them to their
            // parents and children, are current again after the reload.
            var keep = Views.Where(v => v.Parent != null && v.CurrentDataRow != null).OrderBy(Depth).Select(v =>
            {
                var cols = v.ChildColumns.Concat(v.Children.SelectMany(c => c.ParentColumns)).Distinct().ToArray();
                return new { View = v, Cols = cols, Values = cols.Select(c => Convert.ToString(v.CurrentDataRow[c])).ToArray() };
            }).ToList();
            Load(key);
            foreach (var k in keep)
            {
                DataRowView found = k.View.dataView.Cast<DataRowView>().FirstOrDefault(r => k.Cols.Select(c => Convert.ToString(r[c])).SequenceEqual(k.Values));
                if (found != null) k.View.SetCurrent(found.Row);
            }
        }

        static int Depth(EpiDataView v) { int d = 0; for (var p = v.Parent; p != null; p = p.Parent) d++; return d; }

        bool Load(string key)
        {
            bool ok;
            try { ok = adapterGetByID(key); }
            catch (Exception ex) { ExceptionBox.Show(ex); ok = false; }
            if (ok)
            {
                DataRow row = MainDataView.Table.Rows.Cast<DataRow>().FirstOrDefault(r => r.RowState != DataRowState.Deleted && Convert.ToString(r[KeyFieldName]) == key);
                if (row != null) MainDataView.SetCurrent(row);
            }
            NotifyAll();
            return ok;
        }

        public void ClearDataSets()
        {
            adapterClearDataSets();
            lastView = null;
            NotifyAll();
        }

        /// <summary>Offers the search's rows in a pick list and loads each chosen key.</summary>
        public void InvokeSearch(SearchOptions options)
        {
            if (!Update()) return;
            try { adapterInvokeSearch(options); }
            catch (Exception ex) { ExceptionBox.Show(ex); return; }
            if (!(SearchResult is DataSet all) || all.Tables.Count == 0) return;
            DataSet chosen = ProcessCaller.PickInto(all, options);
            foreach (DataRow r in chosen.Tables[0].Rows) Load(Convert.ToString(r[KeyFieldName]));
        }

        /// <summary>The key typed into the key field: a new row takes it, otherwise that record is
        /// loaded; an unknown key is refused.</summary>
        internal bool ValidatingKey;
        public bool ValidateKeyField(Control keyField)
        {
            if (ValidatingKey) return true;
            ValidatingKey = true;
            try { return ValidateKey(keyField.Text.Trim()); }
            finally { ValidatingKey = false; }
        }

        bool ValidateKey(string key)
        {
            DataRow row = MainDataView.CurrentDataRow;
            if (row != null && Convert.ToString(row[KeyFieldName]) == key) return true;
            if (row != null && Convert.ToString(row["RowMod"]) == "A")
            {
                row[KeyFieldName] = key;
                return true;
            }
            if (key == "") return true;
            if (!Update()) return false;
            if (Load(key)) return true;
            EpiMessageBox.Show("Record not found: " + key);
            return false;
        }

        public bool isNewRow(EpiDataView view)
        {
            DataRow row = view.CurrentDataRow;
            return row != null && Convert.ToString(row["RowMod"]) == "A";
        }

        public bool ConfirmAddNew(bool ask) { return true; }
        public void OnDataChanged() { NotifyAll(); }

        public void NotifyAll() { NotifyAll(NotifyType.Initialize, MainDataView); }
        public void NotifyAll(NotifyType type, EpiDataView view)
        {
            // Changed on a view filters and refreshes its children in turn, so the top views suffice.
            foreach (var v in Views.Where(x => x.Parent == null).ToList()) Changed(v);
            foreach (var v in Views.ToList()) v.RaiseNotification(new EpiNotifyArgs(this, v.Row, type));
        }

        public void Dispose() { Dispose(true); }
        public virtual void Dispose(bool disposing) { }
    }

    public class PrimaryAdapterInfo
    {
        public string PrimarySearchForm { get; set; }
    }

    public class EpiMultiViewTransaction : EpiTransaction
    {
        public EpiMultiViewTransaction(object sender) : base(sender) { }
    }
}
