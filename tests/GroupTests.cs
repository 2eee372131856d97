/*
 * Tests for creating, opening, searching, undoing, refreshing, clearing, deleting and closing
 * payment statement groups. Each test drives a fresh Screen on the shared UI thread and checks the
 * store through Store.Current and the screen through the transaction's views. Typing goes through
 * Screen.Type, which also leaves the field, so each field's validation and leave handling run
 * before the next step. The NewGroup helper creates a group with fixed dates and leaves it
 * unsaved.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Erp.Server;
using Ice.Lib.Framework;
using Xunit;

public class GroupTests
{
    /// <summary>
    /// Reads a field of the detail panel by reflection; a wrong name fails inside Screen.Get.
    /// </summary>
    static Control Field(Screen s, string name) => Screen.Get<Control>(s.Main.detailPanel1, name);

    /// <summary>
    /// Starts a new group, then types its ID and both dates; nothing is saved until the caller
    /// clicks Save.
    /// </summary>
    static void NewGroup(Screen s, string id)
    {
        s.Click("NewTool");
        s.Type(s.Main.detailPanel1.txtKeyField, id);
        s.Type(Field(s, "dtSummarizationDate"), "2026-12-10");
        s.Type(Field(s, "dtBillingDate"), "2026-12-20");
    }

    [Fact]
    public void New_group_is_stored_by_save_and_refused_without_an_id() => Ui.Run(() =>
    {
        using (var s = new Screen())
        {
            NewGroup(s, "G-NEW");
            s.Click("SaveTool");
            DataRow g = Store.Current.Group("G-NEW");
            Assert.Equal(new DateTime(2026, 12, 10), g["SummarizationDate"]);
            Assert.Equal(new DateTime(2026, 12, 20), g["BillingDate"]);
            // After the save, the current row's RowMod is empty, while a pending new row carries
            // "A" (see the undo test).
            Assert.Equal("", s.Trans.PaymentStatementGrpView.CurrentDataRow["RowMod"]);

            // Saving a new group with no ID must raise an exception dialog and must not add a
            // stored group row.
            int stored = Store.Current.Data.JPAPPerBillStmtGrp.Rows.Count;
            s.Click("NewTool");
            s.Click("SaveTool");
            Assert.Contains(s.Dialogs, d => d.Kind == DialogKind.Exception);
            Assert.Equal(stored, Store.Current.Data.JPAPPerBillStmtGrp.Rows.Count);
        }
    });

    [Fact]
    public void Typed_id_opens_the_group_and_an_unknown_one_is_refused() => Ui.Run(() =>
    {
        using (var s = new Screen())
        {
            var key = s.Main.detailPanel1.txtKeyField;
            s.Type(key, "G2026-11");
            // Typing a known ID loads the group, its statements and their lines.
            Assert.Equal("G2026-11", s.Trans.PaymentStatementGrpView.CurrentDataRow["PerBillStmtGrpID"]);
            Assert.True(s.Trans.PaymentStatementHeadView.dataView.Count > 0);
            Assert.True(s.Trans.paymentStatementDtlHasRow());

            // An unknown ID raises a dialog that names it, and the focus goes back to the key
            // field.
            s.Type(key, "NO-SUCH");
            Assert.Contains(s.Dialogs, d => d.Text.Contains("NO-SUCH"));
            Assert.True(key.Focused);
        }
    });

    [Fact]
    public void Searches_load_the_chosen_groups_and_the_navigation_moves_between_them() => Ui.Run(() =>
    {
        using (var s = new Screen())
        {
            // A second stored group is created, so the searches below find two groups.
            NewGroup(s, "G-SECOND");
            s.Click("SaveTool");
            s.Click("ClearTool");
            // Answers the pick list by choosing all of its rows.
            s.Respond = r => r.Kind == DialogKind.PickList ? r.Rows.Rows.Cast<DataRow>().ToArray() : null;
            // The search button is clicked directly, so Pump runs the resulting messages before
            // the list grid is checked.
            s.Main.detailPanel1.btnKeyField.PerformClick();
            Screen.Pump();
            Assert.Equal(2, s.Main.listPanel1.grdList.Rows.Count);

            s.Click("ClearTool");
            // The primary search tool must load the same two groups into the group view.
            s.Click("PrimarySearchTool");
            Assert.Equal(2, s.Trans.PaymentStatementGrpView.dataView.Count);
            // The navigation combo moves the current group; two different IDs at index 0 and index
            // 1 show that it moved.
            var nav = Screen.Get<EpiUltraComboPlus>(s.Form, "navControl").EpiCombo;
            nav.SelectedIndex = 0; Screen.Pump();
            string first = (string)s.Trans.PaymentStatementGrpView.CurrentDataRow["PerBillStmtGrpID"];
            nav.SelectedIndex = 1; Screen.Pump();
            Assert.NotEqual(first, s.Trans.PaymentStatementGrpView.CurrentDataRow["PerBillStmtGrpID"]);
        }
    });

    [Fact]
    public void Undo_refresh_and_clear() => Ui.Run(() =>
    {
        using (var s = new Screen())
        {
            s.Main.ActivateSheet("list");
            // Insert in the list grid adds a pending group row (RowMod "A"), and Escape discards
            // it, leaving no group row.
            Screen.Key(s.Main.listPanel1.grdList, Keys.Insert);
            Assert.Equal("A", s.Trans.PaymentStatementGrpView.CurrentDataRow["RowMod"]);
            Screen.Key(s.Main.listPanel1.grdList, Keys.Escape);
            Assert.False(s.Trans.paymentStatementGrpHasRow());

            s.Open("G2026-11");
            // The store is changed behind the screen, so only a reload can show the new billing
            // date.
            Store.Current.Group("G2026-11")["BillingDate"] = new DateTime(2027, 1, 5);
            s.Click("RefreshTool");
            Assert.Equal(new DateTime(2027, 1, 5), s.Trans.PaymentStatementGrpView.CurrentDataRow["BillingDate"]);

            // Undo drops a typed value not yet left.
            s.Main.ActivateSheet("paymentProposal");
            // The shown text and the stored due date are recorded before editing, so both can be
            // compared after the undo.
            var due = Screen.Get<Control>(s.Main.paymentProposalPanel1, "dtDuedate");
            var head = s.Trans.PaymentStatementHeadView.CurrentDataRow;
            object dueDate = head["DueDate"];
            string shown = due.Text;
            due.Focus(); Screen.Pump();
            due.Text = "01/20/2027";
            s.Click("UndoTool");
            Assert.Equal(shown, due.Text);
            // Leaving the field after the undo must not write the discarded text back to the row.
            s.Form.SelectNextControl(due, true, true, true, true); Screen.Pump();
            Assert.Equal(dueDate, head["DueDate"]);

            // A cell committed with Enter stays unsaved, with the focus in the grid, and Esc undoes it.
            s.Main.ActivateSheet("detail");
            var grid = s.Main.detailPanel1.GrdList;
            grid.Focus(); Screen.Pump();
            grid.CurrentCell = grid.Rows[1].Cells["BillingNumber"];
            grid.BeginEdit(true); Screen.Pump();
            grid.EditingControl.Text = "PB-0002";
            // Builds a WM_KEYDOWN message (0x100) for Enter and passes it through the editing
            // control's PreProcessMessage, as a real key press would; setting Text alone would not
            // commit the cell.
            var enter = Message.Create(grid.EditingControl.Handle, 0x100, (IntPtr)Keys.Enter, IntPtr.Zero);
            grid.EditingControl.PreProcessMessage(ref enter); Screen.Pump();
            Assert.True(grid.ContainsFocus);
            // The committed cell is not yet saved, so the second stored statement still has an
            // empty billing number.
            Assert.Equal("", Convert.ToString(Store.Current.Heads("G2026-11")[1]["BillingNumber"]));
            Screen.Key(grid, Keys.Escape);
            Assert.Equal("", Convert.ToString(grid.Rows[1].Cells["BillingNumber"].Value));

            // Clear empties both views and puts the focus in the key field.
            s.Click("ClearTool");
            Assert.False(s.Trans.paymentStatementGrpHasRow());
            Assert.Empty(s.Trans.PaymentStatementHeadView.dataView.Cast<DataRowView>());
            Assert.True(s.Main.detailPanel1.txtKeyField.Focused);
        }
    });

    [Fact]
    public void Delete_removes_the_group_with_its_statements() => Ui.Run(() =>
    {
        using (var s = new Screen())
        {
            s.Open("G2026-11");
            s.Main.ActivateSheet("list");
            // Delete in the list grid removes the current group and every statement stored under
            // it.
            Screen.Key(s.Main.listPanel1.grdList, Keys.Delete);
            Assert.Null(Store.Current.Group("G2026-11"));
            Assert.Empty(Store.Current.Heads("G2026-11"));
            Assert.False(s.Trans.paymentStatementGrpHasRow());
        }
    });

    [Fact]
    public void Closing_saves_first_and_a_refused_save_keeps_the_form_open() => Ui.Run(() =>
    {
        using (var s = new Screen())
        {
            // A new group with no ID cannot be saved, so closing the form is cancelled and the
            // form stays undisposed and visible.
            s.Click("NewTool");
            s.Form.Close(); Screen.Pump();
            Assert.False(s.Form.IsDisposed);
            Assert.True(s.Form.Visible);

            s.Type(s.Main.detailPanel1.txtKeyField, "G-CLOSE");
            // Once the group has an ID, closing saves it before the form closes.
            s.Form.Close(); Screen.Pump();
            Assert.NotNull(Store.Current.Group("G-CLOSE"));
        }
    });

    [Fact]
    public void Moving_to_another_view_saves_and_a_refused_save_keeps_the_user_there() => Ui.Run(() =>
    {
        using (var s = new Screen())
        {
            s.Click("NewTool");
            // Moving from a header field to the statements grid triggers a save; because the ID is
            // missing, the save is refused and both the last view and the focus stay on the group.
            Field(s, "dtBillingDate").Focus(); Screen.Pump();
            s.Main.detailPanel1.GrdList.Focus(); Screen.Pump();
            Assert.Equal("JPAPPerBillStmtGrp", s.Trans.LastView.ViewName);
            Assert.True(Field(s, "dtBillingDate").Focused);

            s.Type(s.Main.detailPanel1.txtKeyField, "G-VIEW");
            // With an ID, the same move saves the group and the last view becomes the statement
            // view.
            s.Main.detailPanel1.GrdList.Focus(); Screen.Pump();
            Assert.NotNull(Store.Current.Group("G-VIEW"));
            Assert.Equal("JPAPPerBillStmtHead", s.Trans.LastView.ViewName);
        }
    });
}
