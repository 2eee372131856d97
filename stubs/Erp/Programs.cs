// Stands in for other parts of the ERP client that the screen uses: the document-type combo, the
// statement regeneration program, the statement report renderer, and two namespaces it imports.
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Erp.Server;
using Ice.Lib.Framework;

namespace Erp.UI.Controls.Combos
{
    /// <summary>Lists the store's document types that EpiFiltersAppend selects; picking one also writes its
    /// description into the bound row's DescColumnName.</summary>
    public class TranDocTypeCombo : EpiCombo
    {
        public string DescColumnName { get; set; }
        public string[] EpiFiltersAppend { get; set; }
        public string[] EpiFiltersParams { get; set; }

        protected override void FillList()
        {
            DataTable all = Store.Current.TranDocType, list = all.Clone();
            string f = string.Join(" AND ", (EpiFiltersAppend ?? new string[0]).Where(s => !string.IsNullOrWhiteSpace(s)).Select(s => "(" + s + ")"));
            foreach (DataRow r in all.Select(f, "TranDocTypeID")) list.ImportRow(r);
            ValueMember = "TranDocTypeID";
            DisplayMember = "Description";
            DataSource = list;
        }

        protected override void OnSelectionChangeCommitted(EventArgs e)
        {
            base.OnSelectionChangeCommitted(e);
            DataRow row = BoundView?.CurrentDataRow;
            if (row != null && !string.IsNullOrEmpty(DescColumnName) && row.Table.Columns.Contains(DescColumnName) && SelectedItem is DataRowView item
                && !Equals(row[DescColumnName], item["Description"]))
                row[DescColumnName] = item["Description"];
        }
    }
}

namespace Erp.UIProc
{
    /// <summary>Regenerates a group's statements (ValueIn: the group ID): rebuilds their lines and amounts from
    /// the suppliers' unbilled invoices, by the rule of Get Suppliers.</summary>
    public class JPAPPerBillRegenProcess : Form
    {
        /// <summary>
        /// Only ValueIn is read from the options.
        /// </summary>
        public JPAPPerBillRegenProcess(LaunchFormOptions options)
        {
            string grp = GroupID = options?.ValueIn as string ?? "";
            Text = "Regenerate Statements";
            ClientSize = new Size(320, 90);
            StartPosition = FormStartPosition.CenterParent;
            var label = new Label { Name = "lblGroup", Text = "Group: " + grp, Location = new Point(12, 15), AutoSize = true };
            var process = new Button { Name = "btnProcess", Text = "Process", Location = new Point(12, 50) };
            process.Click += (s, e) => Process();
            Controls.Add(label);
            Controls.Add(process);
            AcceptButton = process;
        }

        public string GroupID { get; }

        /// <summary>What the Process button does.</summary>
        public void Process()
        {
            if (!Store.Current.Regenerate(GroupID)) ExceptionBox.Show(new UIException("Group " + GroupID + " is not found."));
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}

namespace Erp.UIRpt
{
    /// <summary>Renders a group's statements as text (ValueIn: Hashtable GrpID, ReportMode 2 proposal / 1 final).</summary>
    public class JPAPPerBillStmtReport : Form
    {
        /// <summary>
        /// This stub renders plain text into a text box. The ERP's report programs submit the
        /// report to the task agent for printing or preview.
        /// </summary>
        public JPAPPerBillStmtReport(LaunchFormOptions options)
        {
            var args = options?.ValueIn as Hashtable ?? new Hashtable();
            string grp = Convert.ToString(args["GrpID"]);
            Text = Convert.ToInt32(args["ReportMode"] ?? 2) == 1 ? "Final Statement" : "Proposal Statement";
            ClientSize = new Size(560, 400);
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(new TextBox
            {
                Name = "txtReport", Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false,
                Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericMonospace, 9f), Text = Render(Text, grp)
            });
            Shown += (s, e) => ((TextBox)Controls[0]).Select(0, 0);
        }

        static string Date(object d) => d is DateTime t ? t.ToString("yyyy-MM-dd") : "";

        static string Render(string title, string grp)
        {
            Store s = Store.Current;
            DataRow g = s.Group(grp);
            var b = new StringBuilder(title + "\r\n");
            if (g == null) return b.Append("Group " + grp + " is not found.").ToString();
            b.AppendFormat("Group {0}   Summarization date {1}   Billing date {2}\r\n", g["PerBillStmtGrpID"], Date(g["SummarizationDate"]), Date(g["BillingDate"]));
            foreach (DataRow h in s.Heads((string)g["PerBillStmtGrpID"]))
            {
                DataRow v = s.VendorByNum((int)h["VendorNum"]);
                b.AppendFormat("\r\nSupplier {0}  {1}\r\n", h["VendorVendorID"], v?["Name"]);
                b.AppendFormat("  Billing number {0}   Due date {1}   Amount to pay {2:N0}\r\n", h["BillingNumber"], Date(h["DueDate"]), h["AmountToPay"]);
                foreach (DataRow l in s.Lines((string)g["PerBillStmtGrpID"], (int)h["VendorNum"]))
                    b.AppendFormat("    {0,-14}{1,-12}{2,14:N0}\r\n", l["InvoiceNum"], Date(l["APInvHedInvoiceDate"]), l["APInvHedInvoiceAmt"]);
            }
            return b.ToString();
        }
    }
}

// Namespaces the screen imports and uses nothing from.
namespace Erp.Shared { class Placeholder { } }
namespace Erp.Contracts { class Placeholder { } }
