// Stand-in for the host client framework (Ice.*): the bound controls, on Windows Forms.
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinGrid;

namespace Ice.Lib.Framework
{
    /// <summary>A control the host binds to "View.Column" (or, for grids and trees, a view).</summary>
    public interface IEpiBound
    {
        string EpiBinding { get; }
        bool EpiKeyField { get; }
    }

    public class EpiTextBox : TextBox, ISupportInitialize, IEpiBound
    {
        public Infragistics.Win.Appearance Appearance { get; set; }
        public string DBColumn { get; set; }
        public string EpiBinding { get; set; }
        public string EpiGuid { get; set; }
        public bool EpiKeyField { get; set; }
        public string EpiLabel { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class EpiDateTimeEditor : EpiTextBox
    {
        public Infragistics.Win.UltraWinMaskedEdit.AutoFillDate AutoFillDate { get; set; }
        /// <summary>
        /// Setting DateTime is ignored in this stub and leaves Text unchanged, unlike the library's
        /// date editor, where setting DateTime changes the value it shows; set Value or Text to
        /// change the shown date here.
        /// </summary>
        public DateTime DateTime { get { return System.DateTime.TryParse(Text, out var d) ? d : default(DateTime); } set { } }
        public object Value
        {
            get { return System.DateTime.TryParse(Text, out var d) ? (object)d : null; }
            set { Text = value is DateTime d ? d.ToShortDateString() : ""; }
        }
    }

    public class EpiCurrencyEditor : EpiTextBox
    {
        public char PromptChar { get; set; }
    }

    public class EpiCheckBox : CheckBox, ISupportInitialize, IEpiBound
    {
        public Color BackColorInternal { get { return BackColor; } set { BackColor = value; } }
        public string DBColumn { get; set; }
        public string EpiBinding { get; set; }
        public string EpiGuid { get; set; }
        public string EpiLabel { get; set; }
        public bool EpiKeyField { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class EpiButton : Button, IEpiBound
    {
        public string DBColumn { get; set; }
        public string EpiBinding { get; set; }
        public string EpiGuid { get; set; }
        public bool EpiKeyField { get; set; }
        public Infragistics.Win.DefaultableBoolean UseOsThemes { get; set; }
    }

    public class EpiLabel : Label
    {
        public Infragistics.Win.Appearance Appearance { get; set; }
        public string EpiGuid { get; set; }
    }

    public class EpiGroupBox : GroupBox, ISupportInitialize
    {
        public string EpiGuid { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A drop-down list; with EpiTableName and EpiFieldName it lists the server's codes.</summary>
    public class EpiCombo : UltraCombo, IEpiBound
    {
        public string DBColumn { get; set; }
        public string EpiBinding { get; set; }
        public string EpiGuid { get; set; }
        public string EpiLabel { get; set; }
        public string EpiTableName { get; set; }
        public string EpiFieldName { get; set; }
        public object EpiAltSearchMethod { get; set; }
        public bool RetrieveOnActivate { get; set; }
        public bool EpiKeyField { get; set; }
        public string[] ColumnFilter { get; private set; }
        public EpiDataView BoundView { get; internal set; }
        public EpiCombo() { DropDownStyle = ComboBoxStyle.DropDownList; }
        public void SetColumnFilter(string[] columns) { ColumnFilter = columns; }

        protected internal virtual void FillList()
        {
            if (string.IsNullOrEmpty(EpiTableName)) return;
            var source = ProcessCaller.Find<ICodeSource>();
            if (source == null) return;
            ValueMember = "CodeID";
            DisplayMember = "CodeDesc";
            DataSource = source.GetCodes(EpiTableName, EpiFieldName);
        }
    }

    /// <summary>The navigation combo: lists a view's rows and moves its current row.</summary>
    public class EpiUltraComboPlus : UserControl
    {
        public EpiUltraComboPlus() { EpiCombo = new EpiCombo { Dock = DockStyle.Fill }; Controls.Add(EpiCombo); Height = 24; }
        public EpiCombo EpiCombo { get; }
        public override Size GetPreferredSize(Size proposedSize) { return new Size(200, 24); }
        public bool ChangesRows { get; set; }
        public string EpiGuid { get; set; }
        public string EpiBinding { get; set; }
        public EpiStyleSettings EpiStyleSettings { get; set; }
    }

    public class EpiUltraGrid : UltraGrid, IEpiBound
    {
        public string[] BaseCurrencyCols { get; set; }
        public string[] DisabledColumns { get; set; }
        public string[] DocCurrencyCols { get; set; }
        public string[] PreserveColSettings { get; set; }
        public string EpiBinding { get; set; }
        public string EpiGuid { get; set; }
        public bool EpiKeyField { get { return false; } }
    }

    public class EpiTreeBinding
    {
        public EpiTreeBinding(string[] bindings, string[] labels, int imageIndex) { Bindings = bindings; Labels = labels; }
        public EpiTreeBinding(string binding, int imageIndex) : this(new[] { binding }, new[] { "" }, imageIndex) { }
        public string[] Bindings { get; }
        public string[] Labels { get; }
        public string[] DateTimeFormats { get; set; }
    }

    public delegate void EpiNodeChanged(EpiNodeChangedArgs args);

    public class EpiNodeChangedArgs
    {
        public EpiDataView CurrentView { get; set; }
        public DataRow Row { get; set; }
    }

    /// <summary>Shows the rows of its bindings' views as levels of a tree.</summary>
    public class EpiTreeView : TreeView
    {
        public EpiTreeBinding[] EpiTreeBindings { get; set; }
        public event EpiNodeChanged EpiNodeChanged;
        internal EpiTransaction Trans;
        bool building;

        string Label(EpiTreeBinding b, EpiDataView nodeView, DataRow row)
        {
            string text = "";
            for (int i = 0; i < b.Bindings.Length; i++)
            {
                EpiDataView v = Trans.ViewOf(b.Bindings[i]);
                DataRow source = row;
                if (v != nodeView)   // a column of another view: its first row under this node's row
                    source = v == null ? null : v.Table.Rows.Cast<DataRow>().FirstOrDefault(r => r.RowState != DataRowState.Deleted && v.Parent == nodeView && v.IsChildOf(r, row));
                object value = source == null ? null : source[EpiTransaction.ColumnOf(b.Bindings[i])];
                string format = b.DateTimeFormats != null && i < b.DateTimeFormats.Length ? b.DateTimeFormats[i] : "";
                string shown = value is DateTime d && format != "" ? d.ToString(format) : Convert.ToString(value);
                text += (b.Labels != null && i < b.Labels.Length ? b.Labels[i] : "") + shown;
            }
            return text;
        }

        /// <summary>Rebuilds the nodes from the views' rows and selects the current ones.</summary>
        public void Rebuild()
        {
            if (Trans == null || EpiTreeBindings == null || EpiTreeBindings.Length == 0) return;
            building = true;
            BeginUpdate();
            try
            {
                Nodes.Clear();
                EpiDataView top = Trans.ViewOf(EpiTreeBindings[0].Bindings[0]);
                EpiDataView second = EpiTreeBindings.Length > 1 ? Trans.ViewOf(EpiTreeBindings[1].Bindings[0]) : null;
                TreeNode selected = null;
                foreach (DataRow row in top.Table.Rows)
                {
                    if (row.RowState == DataRowState.Deleted) continue;
                    var node = new TreeNode(Label(EpiTreeBindings[0], top, row)) { Tag = new EpiNodeChangedArgs { CurrentView = top, Row = row } };
                    Nodes.Add(node);
                    if (row == top.CurrentDataRow) selected = node;
                    if (second == null) continue;
                    foreach (DataRow child in second.Table.Rows)
                    {
                        if (child.RowState == DataRowState.Deleted || second.Parent != top || !second.IsChildOf(child, row)) continue;
                        var cn = new TreeNode(Label(EpiTreeBindings[1], second, child)) { Tag = new EpiNodeChangedArgs { CurrentView = second, Row = child } };
                        node.Nodes.Add(cn);
                        if (child == second.CurrentDataRow && selected == node && Trans.LastView == second) selected = cn;
                    }
                    node.Expand();
                }
                SelectedNode = selected;
            }
            finally { EndUpdate(); building = false; }
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            if (building || !(e.Node?.Tag is EpiNodeChangedArgs args)) return;
            if (args.CurrentView.Parent != null && e.Node.Parent?.Tag is EpiNodeChangedArgs p) p.CurrentView.SetCurrent(p.Row);
            args.CurrentView.SetCurrent(args.Row);
            if (!Trans.SetLastView(args.CurrentView)) return;
            EpiNodeChanged?.Invoke(args);
        }
    }

    public class EpiTreeViewPanel : UserControl
    {
        public EpiTreeViewPanel() { EpiTreeView = new EpiTreeView { Dock = DockStyle.Fill, HideSelection = false }; Controls.Add(EpiTreeView); }
        public EpiTreeView EpiTreeView { get; }
        public string EpiGuid { get; set; }
        public EpiTreeBinding[] EpiTreeBindings { get; set; }
        public bool HasSingleAttachNode { get; set; }
        public ImageList TreeImages { get { return EpiTreeView.ImageList; } set { EpiTreeView.ImageList = value; } }
    }

    public class EpiBasePanel : UserControl
    {
        public string EpiGuid { get; set; }
        public UltraDockManager TabDockManager { get; set; }
    }

    /// <summary>A panel whose sheets are the panes of its dock manager.</summary>
    public class EpiDockManagerPanel : UserControl
    {
        public UltraDockManager baseDockManager;
        public EpiDockManagerPanel() { baseDockManager = new UltraDockManager(new Container()) { HostControl = this }; }
        public string EpiGuid { get; set; }
        public object EpiSelectedSheet { get; set; }
        public void ActivateSheet(string key) { baseDockManager.ControlPanes[key].Activate(); }
    }

    public static class FormFunctions
    {
        public static string GetActiveSheetKey(Control panel)
        {
            var pane = (panel as EpiDockManagerPanel)?.baseDockManager.ActivePane;
            return pane == null ? "" : pane.Key ?? "";
        }
    }
}
