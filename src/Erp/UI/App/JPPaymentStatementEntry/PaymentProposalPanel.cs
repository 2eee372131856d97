/*
 * Panel showing per-bill statement header fields above a detail-line grid, all built by
 * InitializeComponent.
 */
namespace Erp.UI.App.JPPaymentStatementEntry
{
    public partial class PaymentProposalPanel : Ice.Lib.Framework.EpiBasePanel
    {
        public PaymentProposalPanel()
        {
            InitializeComponent();
        }
    }
}
