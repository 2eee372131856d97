/*
 * Tests for the group-level actions: getting suppliers, regenerating statements and printing. Each
 * test runs on the shared UI thread through Ui.Run and starts a fresh Screen, which resets the
 * store and records every host dialog in Dialogs. Each test drives toolbar tools by key and then
 * checks both the store and the screen's data views. When a dialog needs an answer, the test sets
 * Respond before clicking.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Erp.Server;
using Ice.Lib.Framework;
using Xunit;

public class ActionTests
{
    [Fact]
    public void Get_suppliers_adds_the_unbilled_suppliers_and_names_those_already_there() => Ui.Run(() =>
    {
        using (var s = new Screen())
        {
            // With no group open, the tool raises no dialog at all.
            s.Click("GetSuppliersTool");
            Assert.Empty(s.Dialogs);

            s.Open("G2026-11");
            s.Click("GetSuppliersTool");
            // After the click, supplier 103 has a statement in the store.
            DataRow chikuma = Store.Current.Head("G2026-11", 103);
            Assert.NotNull(chikuma);
            DataRow[] lines = Store.Current.Lines("G2026-11", 103);
            Assert.NotEmpty(lines);
            // The statement's AmountToPay must equal the sum of its lines' APInvHedInvoiceAmt.
            Assert.Equal(lines.Sum(l => (decimal)l["APInvHedInvoiceAmt"]), (decimal)chikuma["AmountToPay"]);
            // Supplier 104 gets no statement.
            Assert.Null(Store.Current.Head("G2026-11", 104));
            // Exactly one information dialog appears, and it names AOI.
            var info = Assert.Single(s.Dialogs);
            Assert.Contains("AOI", info.Text);
            Assert.Contains(s.Trans.PaymentStatementHeadView.Table.Rows.Cast<DataRow>(), r => (int)r["VendorNum"] == 103);
        }
    });

    [Fact]
    public void Regenerate_launches_the_process_for_the_group_and_clears_the_screen() => Ui.Run(() =>
    {
        using (var s = new Screen())
        {
            s.Open("G2026-11");
            // The lines of supplier 101 are deleted and accepted, so they are gone from the store
            // before regeneration; the check below shows that the process recreates them.
            foreach (DataRow line in Store.Current.Lines("G2026-11", 101)) line.Delete();
            Store.Current.Data.AcceptChanges();
            // The launched form is shown and its accept button is clicked, so the process runs;
            // returning null leaves every other dialog unanswered.
            s.Respond = r => { if (r.Kind == DialogKind.Form) { r.Form.Show(); ((Button)r.Form.AcceptButton).PerformClick(); } return null; };
            s.Click("RegenTool");
            var launched = s.Dialogs.Single(d => d.Kind == DialogKind.Form);
            Assert.True(launched.Modal);
            Assert.False(s.Trans.paymentStatementGrpHasRow());
            Assert.NotEmpty(Store.Current.Lines("G2026-11", 101));
            // The group is reopened, because regeneration leaves the screen empty.
            s.Open("G2026-11");
            Assert.Contains(((EpiDataView)s.Trans.EpiDataViews["JPAPPerBillStmtDtl"]).Table.Rows.Cast<DataRow>(), r => (int)r["VendorNum"] == 101);
        }
    });

    [Fact]
    public void Print_lays_out_the_statements_in_the_chosen_mode_and_reloads_the_group() => Ui.Run(() =>
    {
        using (var s = new Screen())
        {
            s.Open("G2026-11");
            string text = null, title = null;
            // Captures the report form's title and the text of its txtReport control;
            // Controls.Find searches child controls, and [0] throws if the control is absent.
            s.Respond = r => { if (r.Kind == DialogKind.Form) { title = r.Form.Text; text = r.Form.Controls.Find("txtReport", true)[0].Text; } return null; };
            s.Click("PrintPropStmtTool");
            Assert.Contains("Proposal", title);
            Assert.Contains("AOI", text);
            Assert.Contains("BENI", text);
            // Printing leaves the group loaded.
            Assert.True(s.Trans.paymentStatementGrpHasRow());
            s.Click("PrintFinalStmtTool");
            // The second print overwrites title, so this checks the final report's own form.
            Assert.Contains("Final", title);
        }
    });
}
