/*
 * Supplies a launcher whose setup creates a JPPaymentStatementEntry transaction tied to itself,
 * then a form built on that transaction.
 */
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;

using Ice.Lib;
using Ice.Lib.App;
using Ice.Lib.Framework;

using Erp.UI.App.JPPaymentStatementEntry;

namespace Ice.Lib.App
{
    public class Launch : EpiBaseLaunch
    {
        protected override void InitializeLaunch()
        {
            this.lTrans = new Erp.UI.App.JPPaymentStatementEntry.Transaction(this);
            // The transaction is created first because the form's constructor takes it.
            this.lForm = new Erp.UI.App.JPPaymentStatementEntry.JPPerBillStmtEntryForm(this.lTrans);
        }
    }
}
