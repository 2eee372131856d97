/*
 * Tests for payment statements (the statement rows of a group) and for the screen parts that
 * depend on them: adding a statement, choosing its supplier, validating and saving its fields,
 * deleting it, the tree, the editability rules, tool enabling and the grid's code display. Each
 * test starts a fresh Screen on the shared UI thread, opens the stored group G2026-11 or creates
 * its own group, and checks the store and the transaction's views. In the stored data, suppliers
 * AOI, BENI and CHIKUMA appear as vendor numbers 101, 102 and 103. Private controls of the
 * proposal panel are reached by reflection through Field.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Erp.Server;
using Ice.Lib.Framework;
using Xunit;

public class StatementTests
{
    /// <summary>
    /// Reads a private control of the proposal panel by name; the cast to T throws if the control
    /// has a different type.
    /// </summary>
    static T Field<T>(Screen s, string name) => Screen.Get<T>(s.Main.paymentProposalPanel1, name);
    /// <summary>
    /// The current statement row, read again at each call, so it follows any change of the current
    /// row.
    /// </summary>
    static DataRow Head(Screen s) => s.Trans.PaymentStatementHeadView.CurrentDataRow;

    static void SelectHead(Screen s, string vendorID)
    {
        // Makes the first statement with the given supplier ID current; First throws if there is
        // none. Focus then goes to the statements grid and messages are pumped.
        var view = s.Trans.PaymentStatementHeadView;
        view.SetCurrent(view.Table.Rows.Cast<DataRow>().First(r => (string)r["VendorVendorID"] == vendorID));
        s.Main.detailPanel1.GrdList.Focus(); Screen.Pump();
    }

    [Fact]
    public void New_statement_from_the_menu_the_sheet_tool_and_the_grid() => Ui.Run(() =>
    {
        using (var s = new Screen())
        {
            s.Main.ActivateSheet("paymentProposal");
            // With no group open, New on the proposal sheet starts a new group (RowMod "A") rather
            // than a statement.
            s.Click("NewTool");
            Assert.Equal("A", s.Trans.PaymentStatementGrpView.CurrentDataRow["RowMod"]);
            s.Click("UndoTool");

            s.Open("G2026-11");
            // The statement count is taken before any statement is added; each Undo below drops
            // the pending statement, so before + 1 holds after every later add.
            int before = s.Trans.PaymentStatementHeadView.dataView.Count;
            s.Main.ActivateSheet("paymentProposal");
            s.Click("NewTool");
            Assert.Equal(before + 1, s.Trans.PaymentStatementHeadView.dataView.Count);
            s.Click("UndoTool");

            s.Main.ActivateSheet("detail");
            // The menu tool adds a statement to the open group and switches to the proposal sheet.
            s.Click("EpiAddNewNewJPAPPerBillStmtHead");
            Assert.Equal("A", Head(s)["RowMod"]);
            Assert.Equal("G2026-11", Head(s)["PerBillStmtGrpID"]);
            Assert.Equal("paymentProposal", s.Sheet);
            s.Click("UndoTool");

            s.Main.ActivateSheet("detail");
            // Insert in the statements grid also adds a statement.
            Screen.Key(s.Main.detailPanel1.GrdList, Keys.Insert);
            Assert.Equal(before + 1, s.Trans.PaymentStatementHeadView.dataView.Count);
        }
    });

    [Fact]
    public void Supplier_typed_or_searched_is_stored_and_an_unknown_one_is_refused() => Ui.Run(() =>
    {
        using (var s = new Screen())
        {
            s.Open("G2026-11");
            s.Click("EpiAddNewNewJPAPPerBillStmtHead");
            var supplier = Field<Control>(s, "txtSupplierID");
            // An unknown supplier raises an exception dialog naming it and leaves both the row and
            // the field empty.
            s.Type(supplier, "NOPE");
            Assert.Contains(s.Dialogs, d => d.Kind == DialogKind.Exception && d.Text.Contains("NOPE"));
            Assert.Equal("", Head(s)["VendorVendorID"]);
            Assert.Equal("", supplier.Text);

            s.Dialogs.Clear();
            // CHIKUMA is accepted and saved with no dialog, under vendor number 103.
            s.Type(supplier, "CHIKUMA");
            s.Click("SaveTool");
            Assert.Empty(s.Dialogs);
            Assert.NotNull(Store.Current.Head("G2026-11", 103));
            // Once the statement is saved, its supplier field is disabled or read-only.
            Assert.False(Field<TextBox>(s, "txtSupplierID").Enabled && !Field<TextBox>(s, "txtSupplierID").ReadOnly);

            s.Click("ClearTool");
            s.Click("NewTool");
            s.Type(s.Main.detailPanel1.txtKeyField, "G-SUP");
            s.Click("SaveTool");
            s.Click("EpiAddNewNewJPAPPerBillStmtHead");
            // The pick list is answered with the rows whose VendorID is BENI, selected through
            // DataTable.Select.
            s.Respond = r => r.Kind == DialogKind.PickList ? r.Rows.Select("VendorID = 'BENI'") : null;
            s.Main.paymentProposalPanel1.btnSupplier.PerformClick(); Screen.Pump();
            s.Click("SaveTool");
            // The supplier picked through the search is stored as vendor 102 in the new group
            // G-SUP.
            Assert.Equal("BENI", Store.Current.Head("G-SUP", 102)["VendorVendorID"]);
        }
    });

    [Fact]
    public void Statement_fields_are_validated_and_saved() => Ui.Run(() =>
    {
        using (var s = new Screen())
        {
            s.Open("G2026-11");
            SelectHead(s, "AOI");
            // A billing date of 2026-11-30 sets the due date to 2026-12-31.
            s.Type(Field<Control>(s, "dtBillingDate"), "2026-11-30");
            Assert.Equal(new DateTime(2026, 12, 31), Head(s)["DueDate"]);
            // A due date of 2026-11-01 is rejected: the due date stays 2026-12-31.
            s.Type(Field<Control>(s, "dtDuedate"), "2026-11-01");
            Assert.Equal(new DateTime(2026, 12, 31), Head(s)["DueDate"]);

            // While tax setup is incomplete, checking CalcTaxGlb is undone on the row; once setup
            // is complete, the check stays and is saved as true.
            Store.Current.Company.Rows[0]["TaxSetupComplete"] = false;
            Field<CheckBox>(s, "cbkCalcTaxGlb").Checked = true; Screen.Pump();
            Assert.Equal(false, Head(s)["CalcTaxGlb"]);
            Store.Current.Company.Rows[0]["TaxSetupComplete"] = true;
            Field<CheckBox>(s, "cbkCalcTaxGlb").Checked = true; Screen.Pump();

            var docType = Field<ComboBox>(s, "cmbTranDocType");
            Assert.Equal(2, docType.Items.Count);
            docType.SelectedValue = "PBADJ";
            // Setting SelectedValue does not raise SelectionChangeCommitted, which Windows Forms
            // raises only for changes made by the user, so the handler is called by reflection.
            docType.GetType().GetMethod("OnSelectionChangeCommitted", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(docType, new object[] { EventArgs.Empty });
            s.Click("SaveTool");
            DataRow stored = Store.Current.Head("G2026-11", 101);
            Assert.Equal(new DateTime(2026, 12, 31), stored["DueDate"]);
            Assert.Equal(true, stored["CalcTaxGlb"]);
            Assert.Equal("PBADJ", stored["TranDocTypeID"]);
            // After the save, the row shows a description for the chosen document type.
            Assert.NotEqual("", Head(s)["TranDocTypeDescription"]);
        }
    });

    [Fact]
    public void Deleting_a_statement_removes_it_and_its_lines_only() => Ui.Run(() =>
    {
        using (var s = new Screen())
        {
            s.Open("G2026-11");
            SelectHead(s, "AOI");
            // Deleting the current statement removes its head and lines from the store and its
            // lines from the detail view, and leaves supplier 102 in place.
            s.Click("DeleteTool");
            Assert.Null(Store.Current.Head("G2026-11", 101));
            Assert.Empty(Store.Current.Lines("G2026-11", 101));
            Assert.NotNull(Store.Current.Head("G2026-11", 102));
            Assert.DoesNotContain(((EpiDataView)s.Trans.EpiDataViews["JPAPPerBillStmtDtl"]).Table.Rows.Cast<DataRow>(), r => (int)r["VendorNum"] == 101);

            // AOI and BENI deleted together with BENI current: CHIKUMA, current once BENI is gone, keeps its lines
            s.Click("GetSuppliersTool");
            SelectHead(s, "BENI");
            // Selects the grid rows of vendors below 103, which are 101 and 102.
            foreach (DataGridViewRow r in s.Main.detailPanel1.GrdList.Rows) r.Selected = (int)((DataRowView)r.DataBoundItem)["VendorNum"] < 103;
            s.Click("DeleteTool");
            Assert.Null(Store.Current.Head("G2026-11", 101));
            Assert.Null(Store.Current.Head("G2026-11", 102));
            // The lines of 103 in the detail view must match the store's count exactly, none lost
            // by the deletion.
            Assert.Equal(Store.Current.Lines("G2026-11", 103).Length, ((EpiDataView)s.Trans.EpiDataViews["JPAPPerBillStmtDtl"]).Table.Rows.Cast<DataRow>().Count(r => (int)r["VendorNum"] == 103));
        }
    });

    [Fact]
    public void Tree_shows_groups_and_suppliers_and_brings_up_their_sheets() => Ui.Run(() =>
    {
        using (var s = new Screen())
        {
            s.Click("NewTool");
            s.Type(s.Main.detailPanel1.txtKeyField, "G-TREE2");
            s.Click("SaveTool");
            s.Open("G2026-11");
            // Creates a second group, G-TREE2, so the tree shows two groups.
            var tree = Screen.Get<EpiTreeViewPanel>(s.Form, "epiTreeViewPanel1").EpiTreeView;
            TreeNode group = tree.Nodes.Cast<TreeNode>().First(n => n.Text.StartsWith("Group: G2026-11"));
            // Group nodes read "Group: " plus the ID, then " - Date: " plus the date in the short
            // date format; G-TREE2 was created today.
            Assert.Equal("Group: G2026-11 - Date: " + new DateTime(2026, 11, 20).ToString("d"), group.Text);
            Assert.StartsWith("Group: G-TREE2 - Date: " + DateTime.Today.ToString("d"), tree.Nodes.Cast<TreeNode>().First(n => n.Text.Contains("G-TREE2")).Text);
            // A group's child nodes are its supplier IDs, in order.
            Assert.Equal(new[] { "AOI", "BENI" }, group.Nodes.Cast<TreeNode>().Select(n => n.Text));

            // Selecting the BENI node shows the proposal sheet with vendor 102 current; selecting
            // the group node returns to the detail sheet.
            tree.SelectedNode = group.Nodes[1]; Screen.Pump();
            Assert.Equal("paymentProposal", s.Sheet);
            Assert.Equal(102, Head(s)["VendorNum"]);
            tree.SelectedNode = group; Screen.Pump();
            Assert.Equal("detail", s.Sheet);
        }
    });

    [Fact]
    public void Field_rules_follow_the_rows() => Ui.Run(() =>
    {
        using (var s = new Screen())
        {
            // Editable means a TextBox that is not read-only; Get's cast throws if the control is
            // not a TextBox.
            Func<string, bool> editable = name => !Screen.Get<TextBox>(s.Main.detailPanel1, name).ReadOnly;
            s.Click("NewTool");
            // The summarization date can be edited on a new group, but neither date can be edited
            // on a stored group; the key field stays editable.
            Assert.True(editable("dtSummarizationDate"));
            s.Click("UndoTool");
            s.Open("G2026-11");
            Assert.False(editable("dtSummarizationDate"));
            Assert.False(editable("dtBillingDate"));
            Assert.True(editable("txtKeyField"));

            SelectHead(s, "AOI");
            var view = s.Trans.PaymentStatementHeadView;
            // On a stored statement the supplier cannot be edited, and the due date can be edited
            // only until ReadyToBill is set.
            Assert.False(s.Form.IsEditable(view, Head(s), "VendorVendorID"));
            Assert.True(s.Form.IsEditable(view, Head(s), "DueDate"));
            Head(s)["ReadyToBill"] = true;
            Assert.False(s.Form.IsEditable(view, Head(s), "DueDate"));
            SelectHead(s, "BENI");
            // On BENI's statement the billing date shown cannot be edited but the billing number
            // can; the lines' InvoiceNum cannot be edited.
            Assert.False(s.Form.IsEditable(view, Head(s), "DspBillingDate"));
            Assert.True(s.Form.IsEditable(view, Head(s), "BillingNumber"));
            Assert.False(s.Form.IsEditable(((EpiDataView)s.Trans.EpiDataViews["JPAPPerBillStmtDtl"]), ((EpiDataView)s.Trans.EpiDataViews["JPAPPerBillStmtDtl"]).CurrentDataRow, "InvoiceNum"));
        }
    });

    [Fact]
    public void Group_tools_follow_the_current_group() => Ui.Run(() =>
    {
        using (var s = new Screen())
        {
            // Every one of these tools needs an open group: all are enabled once G2026-11 is open
            // and disabled after Clear.
            string[] tools = { "EpiAddNewNewJPAPPerBillStmtHead", "GetSuppliersTool", "RegenTool", "PrintPropStmtTool", "PrintFinalStmtTool" };
            s.Open("G2026-11");
            Assert.All(tools, t => Assert.True(s.Enabled(t)));
            s.Click("ClearTool");
            Assert.All(tools, t => Assert.False(s.Enabled(t)));
        }
    });

    [Fact]
    public void Statements_grid_shows_the_due_date_criteria_by_description() => Ui.Run(() =>
    {
        using (var s = new Screen())
        {
            s.Open("G2026-11");
            var grid = s.Main.detailPanel1.GrdList;
            var column = grid.Columns.Cast<DataGridViewColumn>().First(c => c.DataPropertyName == "JPAPPerBillHeadDueDateCriteria");
            // Reads the first statement's due-date criteria code; the grid cell must show that
            // code's CodeDesc from the store, and [0] throws if the store has no such code.
            string code = (string)s.Trans.PaymentStatementHeadView.dataView[0]["JPAPPerBillHeadDueDateCriteria"];
            string shown = Convert.ToString(grid.Rows[0].Cells[column.Index].FormattedValue);
            Assert.Equal((string)Store.Current.DueDateCriteria.Select("CodeID = '" + code + "'")[0]["CodeDesc"], shown);
        }
    });
}
