/*
 * Runs an entry form for per-bill payment statement groups and the statement heads under each
 * group, passing all data work to the Transaction held in trans. The constructor binds a two-level
 * tree (group nodes, then heads labelled by vendor ID) and hooks the grids on the list, detail and
 * payment-proposal panels. Grid row inserts and deletes are cancelled and turned into transaction
 * calls, and Escape in any grid undoes. Toolbar actions such as new, save, delete, clear, search
 * and the misc tools map to transaction methods. Closing the form first tries an update and stays
 * open if that update returns false.
 */
namespace Erp.UI.App.JPPaymentStatementEntry
{
   using System;
   using System.Collections.Generic;
   using System.Data;
   using System.Drawing;
   using System.Windows.Forms;
   using Ice.Lib;
   using Ice.Lib.Framework;
   using Ice.Lib.Customization;
   using Ice.Lib.Searches;
   using Erp.Adapters;
   using Erp.Contracts;
   using Erp.UI;
   using Ice.Lib.ExtendedProps;

    public class JPPerBillStmtEntryForm : EpiBaseForm {
        #region Designer Code

        private Infragistics.Win.UltraWinStatusBar.UltraStatusBar baseStatusBar;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager baseToolbarsManager;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _VelvoraForm_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _VelvoraForm_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _VelvoraForm_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _VelvoraForm_Toolbars_Dock_Area_Bottom;
		private Ice.Lib.Framework.EpiTreeViewPanel epiTreeViewPanel1;
		private Infragistics.Win.UltraWinDock.UltraDockManager baseDockManager;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _VelvoraFormUnpinnedTabAreaLeft;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _VelvoraFormUnpinnedTabAreaRight;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _VelvoraFormUnpinnedTabAreaTop;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _VelvoraFormUnpinnedTabAreaBottom;
		private Infragistics.Win.UltraWinDock.AutoHideControl _VelvoraFormAutoHideControl;
        private System.ComponentModel.IContainer components;
		private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;
		private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow3;
		private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;
		private System.Data.DataTable dtWorkflowType;
		private MainPanel mainPanel1;
		private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea2;
		private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow4;
		private Ice.Lib.Framework.EpiUltraComboPlus navControl;

        /// <summary>
        /// Set only by the constructor that takes a transaction; every handler below reaches its
        /// data through it.
        /// </summary>
        private Transaction trans;

		            /**  The constructor */
            public JPPerBillStmtEntryForm(Ice.Lib.Framework.Win2WebArgs args) {
                InitializeComponent();           
            }

        
        /// <summary>
        /// InitializeComponent has to run first because the lines after it read the status bar,
        /// toolbars, tree and panels it creates. The cast throws if iTrans is not a Transaction.
        /// </summary>
        public JPPerBillStmtEntryForm(Ice.Lib.Framework.EpiTransaction iTrans) : base(iTrans) {
            InitializeComponent();
            trans = (Transaction)iTrans;
            
            if (trans.PrimaryAdapter != null) {
                // The search name is left unchanged when there is no primary adapter.
                this.SearchName = trans.PrimaryAdapter.PrimarySearchForm;
            }
            // "sbpStatus" is the spring-sized panel added to the status bar in
            // InitializeComponent, and it becomes the transaction's status panel.
            trans.StatusPanel = baseStatusBar.Panels["sbpStatus"];
			
            base.SetupToolbarImages(baseToolbarsManager);

            // The group node label joins the group ID and the group's summarization date. The
            // second format entry "d" shows that date as a short date, while the ID keeps the
            // default format.
            string[] groupIds = new string[] { "JPAPPerBillStmtGrp.PerBillStmtGrpID","JPAPPerBillStmtGrp.SummarizationDate" };
            string[] labels = new string[] { EpiString.GetString("Group") + ": ",  " - " + EpiString.GetString("Date") + ": " };
            // Binding 0 gives the group level and binding 1 the statement-head level under it, and
            // both levels use the same node image.
            epiTreeViewPanel1.EpiTreeView.EpiTreeBindings = new EpiTreeBinding[] { 
                new EpiTreeBinding(groupIds, labels, EpiUIImages.IndexOf("TreeViewNode")),
                new EpiTreeBinding("JPAPPerBillStmtHead.VendorVendorID", EpiUIImages.IndexOf("TreeViewNode"))
                };

            // Each entry lines up with the field of the same index in groupIds, so "" leaves the
            // ID as it is.
            epiTreeViewPanel1.EpiTreeView.EpiTreeBindings[0].DateTimeFormats = new string[] { "", "d" };

			epiTreeViewPanel1.TreeImages = EpiUIImages.SmallEnabledImages;
            epiTreeViewPanel1.AllowDrop = true;

             
            // navControl is hidden and placed off-screen in InitializeComponent. It appears
            // through the NavigationTool container on the navigation toolbar, and the filter
            // leaves only the group ID column in its list.
            this.navControl.EpiBinding = "JPAPPerBillStmtGrp.PerBillStmtGrpID";
            this.navControl.EpiCombo.SetColumnFilter(new string[] { "PerBillStmtGrpID" });
            
            
            // The list and detail grids share the KeyDown and delete handlers but differ on
            // insert: the list grid goes through OnClickNew(""), while the detail grid always adds
            // a statement head.
            mainPanel1.listPanel1.GrdList.BeforeRowInsert += new Infragistics.Win.UltraWinGrid.BeforeRowInsertEventHandler(this.beforeRowInsert);
            mainPanel1.listPanel1.GrdList.KeyDown += new KeyEventHandler(this.grid_KeyDown);
            mainPanel1.listPanel1.GrdList.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.grid_BeforeRowsDeleted);
            
            
            mainPanel1.detailPanel1.GrdList.BeforeRowInsert += new Infragistics.Win.UltraWinGrid.BeforeRowInsertEventHandler(this.beforeRowHeadInsert);
            mainPanel1.detailPanel1.GrdList.KeyDown += new KeyEventHandler(this.grid_KeyDown);
            mainPanel1.detailPanel1.GrdList.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.grid_BeforeRowsDeleted);
            
            
            
            // On the payment-proposal grid both inserting and deleting rows are blocked outright;
            // Escape still undoes.
            mainPanel1.paymentProposalPanel1.grdList.BeforeRowInsert += new Infragistics.Win.UltraWinGrid.BeforeRowInsertEventHandler(grdList_BeforeRowInsert);
            mainPanel1.paymentProposalPanel1.grdList.KeyDown += new KeyEventHandler(grid_KeyDown);
            mainPanel1.paymentProposalPanel1.grdList.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(grdList_BeforeRowsDeleted);
            
            // The key field can only lose focus after the transaction accepts its value (see
            // keyFieldValidating).
            mainPanel1.detailPanel1.txtKeyField.Validating += new System.ComponentModel.CancelEventHandler(keyFieldValidating);


            dtWorkflowType = new System.Data.DataTable();
            
            epiTreeViewPanel1.EpiTreeView.EpiNodeChanged += new EpiNodeChanged(this.EpiTreeView_EpiNodeChanged);           
        }

        /// <summary>
        /// Moves to the sheet that fits the selected node. A group node opens the detail sheet
        /// unless detail or list is already showing, and a head node opens the payment-proposal
        /// sheet. Views with any other name change nothing. Sheet keys are compared without regard
        /// to case.
        /// </summary>
        private void EpiTreeView_EpiNodeChanged(EpiNodeChangedArgs args) 
        {
            //If the tree changes, activate the child sheets, and ensure they use the current parent data.
            string key = FormFunctions.GetActiveSheetKey(this.mainPanel1);

            switch (args.CurrentView.ViewName)
            {
                case "JPAPPerBillStmtGrp":
                    if (!key.Equals("detail", StringComparison.InvariantCultureIgnoreCase) && 
                        !key.Equals("list", StringComparison.InvariantCultureIgnoreCase))
                    {
                        this.mainPanel1.baseDockManager.PaneFromControl(this.mainPanel1.detailPanel1).Activate();
                    }
                    break;
                case "JPAPPerBillStmtHead":
                    if (!key.Equals("paymentProposal", StringComparison.InvariantCultureIgnoreCase))
                    {
                        this.mainPanel1.baseDockManager.PaneFromControl(this.mainPanel1.paymentProposalPanel1).Activate();
                    }
                    break;


            }
        }

        /// <summary>
        /// Cancels every grid deletion on the payment-proposal panel, so rows there can only be
        /// removed through the form's delete action.
        /// </summary>
        private void grdList_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e) {
            e.Cancel = true;
        }

        private void grdList_KeyDown(object sender, KeyEventArgs e) {
        }

        /// <summary>
        /// Stops the grid from adding its own row, and no transaction call is made in its place.
        /// </summary>
        private void grdList_BeforeRowInsert(object sender, Infragistics.Win.UltraWinGrid.BeforeRowInsertEventArgs e) {
            e.Cancel = true;
        }

        /// <summary>
        /// Each removal builds a new delegate for the same target and method, which is enough to
        /// remove the handler added in the constructor. The two try blocks are separate so that a
        /// failure in the first group still lets the second group run. Each failure shows a message
        /// naming the form.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                try {
                    mainPanel1.detailPanel1.GrdList.BeforeRowsDeleted -= new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.grid_BeforeRowsDeleted);
                    mainPanel1.detailPanel1.GrdList.KeyDown -= new KeyEventHandler(this.grid_KeyDown);
                    mainPanel1.detailPanel1.GrdList.BeforeRowInsert -= new Infragistics.Win.UltraWinGrid.BeforeRowInsertEventHandler(this.beforeRowHeadInsert);
                    epiTreeViewPanel1.EpiTreeView.EpiNodeChanged -= new EpiNodeChanged(this.EpiTreeView_EpiNodeChanged);
                    mainPanel1.paymentProposalPanel1.grdList.BeforeRowsDeleted -= new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(grdList_BeforeRowsDeleted);
                    mainPanel1.paymentProposalPanel1.grdList.KeyDown -= new KeyEventHandler(grid_KeyDown);
                    mainPanel1.paymentProposalPanel1.grdList.BeforeRowInsert -= new Infragistics.Win.UltraWinGrid.BeforeRowInsertEventHandler(grdList_BeforeRowInsert);
                }
                catch {
                    EpiMessageBox.Show(EpiString.GetString("EventDeregError") + this.Name);
                }

                try {
                    mainPanel1.detailPanel1.txtKeyField.Validating -= new System.ComponentModel.CancelEventHandler(keyFieldValidating);
                    mainPanel1.listPanel1.GrdList.BeforeRowsDeleted -= new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.grid_BeforeRowsDeleted);
                    mainPanel1.listPanel1.GrdList.KeyDown -= new KeyEventHandler(this.grid_KeyDown);
                    mainPanel1.listPanel1.GrdList.BeforeRowInsert -= new Infragistics.Win.UltraWinGrid.BeforeRowInsertEventHandler(this.beforeRowInsert);
                }
                catch {
                    EpiMessageBox.Show(EpiString.GetString("EventDeregError") + this.Name);
                }
                
                // components holds the toolbars and dock managers created with it in
                // InitializeComponent.
                if (components!=null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Erp.UI.App.JPPaymentStatementEntry.JPPerBillStmtEntryForm));
            Ice.Lib.Framework.EpiStyleSettings epiStyleSettings1 = new Ice.Lib.Framework.EpiStyleSettings();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel2 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel3 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel4 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool10 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("FileMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool11 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("EditMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool12 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ViewMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool13 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("FavoritesMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool14 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ToolsMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool15 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ActionsMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool16 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("HelpMenu");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Standard Tools");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewTool");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool17 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("NewMenuTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveTool");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool18 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("SaveMenuTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DeleteTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool25 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool26 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintPreviewTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool27 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CutTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool28 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CopyTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool29 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PasteTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool30 = new Infragistics.Win.UltraWinToolbars.ButtonTool("UndoTool");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar3 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Navigation Toolbar");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool31 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrimarySearchTool");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool1 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("NavigationTool");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool fileMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("FileMenu");
            Infragistics.Win.UltraWinToolbars.ButtonTool newToolButton1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool saveToolButton1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool deleteToolButton1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DeleteTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool printToolButton1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool printPreviewToolButton1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintPreviewTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool exitToolButton1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExitTool");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool editMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("EditMenu");
            Infragistics.Win.UltraWinToolbars.ButtonTool undoToolButton1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("UndoTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool cutToolButton1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CutTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool copyToolButton1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CopyTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool pasteToolButton1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PasteTool");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool helpMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("HelpMenu");
            Infragistics.Win.UltraWinToolbars.ButtonTool aboutToolButton1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AboutTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool newTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewTool");
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool saveTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveTool");
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool deleteTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("DeleteTool");
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool exitTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExitTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool cutTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("CutTool");
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool copyTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("CopyTool");
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool pasteTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("PasteTool");
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool aboutTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("AboutTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool printTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintTool");
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool printPreviewTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintPreviewTool");
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool toolsMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ToolsMenu");
            Infragistics.Win.UltraWinToolbars.StateButtonTool customizeToolButton1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("CustomizeTool", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool saveCustomToolButton1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveCustomTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool transUIUtilToolButton1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TransUIUtilTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool refreshTranslationToolButton1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RefreshTranslationTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool optionsToolButton1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("OptionsTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool resetLayoutsToolButton1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ResetLayoutsTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool saveCustomTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveCustomTool");
            Infragistics.Win.UltraWinToolbars.StateButtonTool customizeTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool("CustomizeTool", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool logoTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("logoTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool transUIUtilTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("TransUIUtilTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool refreshTranslationTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("RefreshTranslationTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool optionsTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("OptionsTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool primarySearchTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrimarySearchTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool resetLayoutsTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("ResetLayoutsTool");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool newMenuTool = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("NewMenuTool");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool navigationTool = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("NavigationTool");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool viewMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ViewMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool favoritesMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("FavoritesMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool actionsMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ActionsMenu");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool2 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("FontListTool1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool44 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GetSuppliersTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool45 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RegenTool");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool19 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("StatementTool");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool saveMenuTool = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("SaveMenuTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool undoTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("UndoTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool getSuppliersTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("GetSuppliersTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool regenTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("RegenTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool dueDateShiftTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("DueDateShiftTool");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool1 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("ComboBoxTool1");
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(0);
            Infragistics.Win.UltraWinToolbars.ControlContainerTool fontListTool1 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("FontListTool1");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool groupTool = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("GroupTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool synchronizeGrpTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("SynchronizeGrpTool");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool supplierTool = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("SupplierTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool synchronizeCustTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("SynchronizeCustTool");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool statementTool = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("StatementTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool printPropStmtTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintPropStmtTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool printFinalStmtTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintFinalStmtTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool printPropStmtToolButton1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintPropStmtTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool printFinalStmtToolButton1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintFinalStmtTool");
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane3 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedLeft, new System.Guid("380ff2ce-a7b3-4107-8cea-14f6e3ff5466"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane1 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("fed00ec8-6d11-4d4d-b994-660551080333"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("380ff2ce-a7b3-4107-8cea-14f6e3ff5466"), -1);
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane4 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedRight, new System.Guid("c0742d08-5664-4b80-b450-b4574f087704"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane2 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("0b375a9b-b4ba-4b67-b83b-7018f3e0ac1a"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("c0742d08-5664-4b80-b450-b4574f087704"), -1);
            this.epiTreeViewPanel1 = new Ice.Lib.Framework.EpiTreeViewPanel();
            this.mainPanel1 = new Erp.UI.App.JPPaymentStatementEntry.MainPanel();
            this.navControl = new Ice.Lib.Framework.EpiUltraComboPlus();
            this.baseStatusBar = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
            this._VelvoraForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.baseToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._VelvoraForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._VelvoraForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._VelvoraForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.baseDockManager = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
            this._VelvoraFormUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._VelvoraFormUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._VelvoraFormUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._VelvoraFormUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._VelvoraFormAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
            this.dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.dockableWindow4 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.dockableWindow3 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.windowDockingArea2 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            ((System.ComponentModel.ISupportInitialize)(this.baseStatusBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.baseToolbarsManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.baseDockManager)).BeginInit();
            this.windowDockingArea1.SuspendLayout();
            this.dockableWindow4.SuspendLayout();
            this.dockableWindow3.SuspendLayout();
            this.windowDockingArea2.SuspendLayout();
            this.SuspendLayout();
            // 
            // epiTreeViewPanel1
            // 
            this.epiTreeViewPanel1.EpiGuid = "4ab72b4b-88d2-4565-ad70-8e65c513bb5c";
            this.epiTreeViewPanel1.EpiTreeBindings = null;
            this.epiTreeViewPanel1.HasSingleAttachNode = false;
            this.epiTreeViewPanel1.Location = new System.Drawing.Point(0, 18);
            this.epiTreeViewPanel1.Name = "epiTreeViewPanel1";
            resources.ApplyResources(this.epiTreeViewPanel1, "epiTreeViewPanel1");
            this.epiTreeViewPanel1.Size = new System.Drawing.Size(227, 424);
            this.epiTreeViewPanel1.TabIndex = 0;
            this.epiTreeViewPanel1.TabStop = false;
            // 
            // mainPanel1
            // 
            this.mainPanel1.AutoScroll = true;
            this.mainPanel1.EpiGuid = "65ad0f2d-e5e4-4f95-b7cf-52342f6058f6";
            this.mainPanel1.EpiSelectedSheet = null;
            this.mainPanel1.Location = new System.Drawing.Point(0, 18);
            this.mainPanel1.Name = "mainPanel1";
            this.mainPanel1.Size = new System.Drawing.Size(560, 424);
            this.mainPanel1.TabIndex = 1;
            // 
            // navControl
            // 
            this.navControl.ChangesRows = true;
            this.navControl.EpiGuid = "cb27bd11-f6d2-44a0-8686-16db4b4cd048";
            epiStyleSettings1.ApplyToChildren = true;
            epiStyleSettings1.StyleSetCategory = "EpiUltraComboPlus";
            this.navControl.EpiStyleSettings = epiStyleSettings1;
            this.navControl.Location = new System.Drawing.Point(-10000, -10000);
            this.navControl.Name = "navControl";
            this.navControl.Size = new System.Drawing.Size(304, 24);
            this.navControl.TabIndex = 37;
            this.navControl.TabStop = false;
            this.navControl.Visible = false;
            // 
            // baseStatusBar
            // 
            this.baseStatusBar.Location = new System.Drawing.Point(0, 546);
            this.baseStatusBar.Name = "baseStatusBar";
            ultraStatusPanel1.Key = "sbpStatus";
            ultraStatusPanel1.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
            resources.ApplyResources(ultraStatusPanel1, "ultraStatusPanel1");
            ultraStatusPanel2.Key = "sbpCompany";
            ultraStatusPanel2.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
            resources.ApplyResources(ultraStatusPanel2, "ultraStatusPanel2");
            ultraStatusPanel3.Key = "sbpDate";
            ultraStatusPanel3.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
            ultraStatusPanel3.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Date;
            resources.ApplyResources(ultraStatusPanel3, "ultraStatusPanel3");
            ultraStatusPanel4.Key = "sbpTime";
            ultraStatusPanel4.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
            ultraStatusPanel4.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Time;
            resources.ApplyResources(ultraStatusPanel4, "ultraStatusPanel4");
            this.baseStatusBar.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
            ultraStatusPanel1,
            ultraStatusPanel2,
            ultraStatusPanel3,
            ultraStatusPanel4});
            this.baseStatusBar.Size = new System.Drawing.Size(792, 20);
            this.baseStatusBar.TabIndex = 0;
            // 
            // _VelvoraForm_Toolbars_Dock_Area_Left
            // 
            this._VelvoraForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._VelvoraForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._VelvoraForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._VelvoraForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._VelvoraForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 104);
            this._VelvoraForm_Toolbars_Dock_Area_Left.Name = "_VelvoraForm_Toolbars_Dock_Area_Left";
            this._VelvoraForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 442);
            this._VelvoraForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.baseToolbarsManager;
            // 
            // baseToolbarsManager
            // 
            this.baseToolbarsManager.DesignerFlags = 1;
            this.baseToolbarsManager.DockWithinContainer = this;
            this.baseToolbarsManager.DockWithinContainerBaseType = typeof(Ice.Lib.Framework.EpiBaseForm);
            this.baseToolbarsManager.ShowFullMenusDelay = 500;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool10,
            popupMenuTool11,
            popupMenuTool12,
            popupMenuTool13,
            popupMenuTool14,
            popupMenuTool15,
            popupMenuTool16});
            resources.ApplyResources(ultraToolbar1, "ultraToolbar1");
            ultraToolbar2.DockedColumn = 0;
            ultraToolbar2.DockedRow = 1;
            ultraToolbar2.FloatingSize = new System.Drawing.Size(210, 22);
            buttonTool25.InstanceProps.IsFirstInGroup = true;
            buttonTool27.InstanceProps.IsFirstInGroup = true;
            ultraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool22,
            popupMenuTool17,
            buttonTool23,
            popupMenuTool18,
            buttonTool24,
            buttonTool25,
            buttonTool26,
            buttonTool27,
            buttonTool28,
            buttonTool29,
            buttonTool30});
            resources.ApplyResources(ultraToolbar2, "ultraToolbar2");
            ultraToolbar3.DockedColumn = 0;
            ultraToolbar3.DockedRow = 2;
            controlContainerTool1.ControlName = "navControl";
            ultraToolbar3.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool31,
            controlContainerTool1});
            resources.ApplyResources(ultraToolbar3, "ultraToolbar3");
            this.baseToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1,
            ultraToolbar2,
            ultraToolbar3});
            fileMenu.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Standard;
            resources.ApplyResources(fileMenu.SharedPropsInternal, "popupMenuTool10.SharedPropsInternal");
            fileMenu.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            newToolButton1,
            saveToolButton1,
            deleteToolButton1,
            printToolButton1,
            printPreviewToolButton1,
            exitToolButton1});
            fileMenu.ForceApplyResources = "SharedPropsInternal";
            editMenu.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Standard;
            resources.ApplyResources(editMenu.SharedPropsInternal, "popupMenuTool11.SharedPropsInternal");
            cutToolButton1.InstanceProps.IsFirstInGroup = true;
            editMenu.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            undoToolButton1,
            cutToolButton1,
            copyToolButton1,
            pasteToolButton1});
            editMenu.ForceApplyResources = "SharedPropsInternal";
            helpMenu.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Standard;
            resources.ApplyResources(helpMenu.SharedPropsInternal, "popupMenuTool12.SharedPropsInternal");
            helpMenu.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            aboutToolButton1});
            helpMenu.ForceApplyResources = "SharedPropsInternal";
            appearance21.Image = 0;
            newTool.SharedPropsInternal.AppearancesLarge.Appearance = appearance21;
            appearance22.Image = 0;
            newTool.SharedPropsInternal.AppearancesSmall.Appearance = appearance22;
            resources.ApplyResources(newTool.SharedPropsInternal, "buttonTool22.SharedPropsInternal");
            newTool.ForceApplyResources = "SharedPropsInternal";
            appearance23.Image = 2;
            saveTool.SharedPropsInternal.AppearancesLarge.Appearance = appearance23;
            appearance24.Image = 2;
            saveTool.SharedPropsInternal.AppearancesSmall.Appearance = appearance24;
            resources.ApplyResources(saveTool.SharedPropsInternal, "buttonTool23.SharedPropsInternal");
            saveTool.ForceApplyResources = "SharedPropsInternal";
            appearance25.Image = 3;
            deleteTool.SharedPropsInternal.AppearancesLarge.Appearance = appearance25;
            appearance26.Image = 3;
            deleteTool.SharedPropsInternal.AppearancesSmall.Appearance = appearance26;
            resources.ApplyResources(deleteTool.SharedPropsInternal, "buttonTool24.SharedPropsInternal");
            deleteTool.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlDel;
            deleteTool.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(exitTool.SharedPropsInternal, "buttonTool25.SharedPropsInternal");
            exitTool.ForceApplyResources = "SharedPropsInternal";
            appearance27.Image = 4;
            cutTool.SharedPropsInternal.AppearancesLarge.Appearance = appearance27;
            appearance28.Image = 4;
            cutTool.SharedPropsInternal.AppearancesSmall.Appearance = appearance28;
            resources.ApplyResources(cutTool.SharedPropsInternal, "buttonTool26.SharedPropsInternal");
            cutTool.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlX;
            cutTool.ForceApplyResources = "SharedPropsInternal";
            appearance29.Image = 5;
            copyTool.SharedPropsInternal.AppearancesLarge.Appearance = appearance29;
            appearance30.Image = 5;
            copyTool.SharedPropsInternal.AppearancesSmall.Appearance = appearance30;
            resources.ApplyResources(copyTool.SharedPropsInternal, "buttonTool27.SharedPropsInternal");
            copyTool.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
            copyTool.ForceApplyResources = "SharedPropsInternal";
            appearance31.Image = 6;
            pasteTool.SharedPropsInternal.AppearancesLarge.Appearance = appearance31;
            appearance32.Image = 6;
            pasteTool.SharedPropsInternal.AppearancesSmall.Appearance = appearance32;
            resources.ApplyResources(pasteTool.SharedPropsInternal, "buttonTool28.SharedPropsInternal");
            pasteTool.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlV;
            pasteTool.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(aboutTool.SharedPropsInternal, "buttonTool29.SharedPropsInternal");
            aboutTool.ForceApplyResources = "SharedPropsInternal";
            appearance33.Image = 8;
            printTool.SharedPropsInternal.AppearancesLarge.Appearance = appearance33;
            appearance34.Image = 8;
            printTool.SharedPropsInternal.AppearancesSmall.Appearance = appearance34;
            resources.ApplyResources(printTool.SharedPropsInternal, "buttonTool30.SharedPropsInternal");
            printTool.ForceApplyResources = "SharedPropsInternal";
            appearance35.Image = 7;
            printPreviewTool.SharedPropsInternal.AppearancesLarge.Appearance = appearance35;
            appearance36.Image = 7;
            printPreviewTool.SharedPropsInternal.AppearancesSmall.Appearance = appearance36;
            resources.ApplyResources(printPreviewTool.SharedPropsInternal, "buttonTool31.SharedPropsInternal");
            printPreviewTool.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftP;
            printPreviewTool.ForceApplyResources = "SharedPropsInternal";
            toolsMenu.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Standard;
            resources.ApplyResources(toolsMenu.SharedPropsInternal, "popupMenuTool13.SharedPropsInternal");
            customizeToolButton1.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            toolsMenu.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            customizeToolButton1,
            saveCustomToolButton1,
            transUIUtilToolButton1,
            refreshTranslationToolButton1,
            optionsToolButton1,
            resetLayoutsToolButton1});
            toolsMenu.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(saveCustomTool.SharedPropsInternal, "buttonTool37.SharedPropsInternal");
            saveCustomTool.ForceApplyResources = "SharedPropsInternal";
            customizeTool.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            resources.ApplyResources(customizeTool.SharedPropsInternal, "stateButtonTool2.SharedPropsInternal");
            customizeTool.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(logoTool.SharedPropsInternal, "buttonTool38.SharedPropsInternal");
            logoTool.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(transUIUtilTool.SharedPropsInternal, "buttonTool39.SharedPropsInternal");
            transUIUtilTool.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(refreshTranslationTool.SharedPropsInternal, "buttonTool40.SharedPropsInternal");
            refreshTranslationTool.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(optionsTool.SharedPropsInternal, "buttonTool41.SharedPropsInternal");
            optionsTool.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(primarySearchTool.SharedPropsInternal, "buttonTool42.SharedPropsInternal");
            primarySearchTool.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(resetLayoutsTool.SharedPropsInternal, "buttonTool43.SharedPropsInternal");
            resetLayoutsTool.ForceApplyResources = "SharedPropsInternal";
            newMenuTool.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Segmented;
            navigationTool.ControlName = "navControl";
            resources.ApplyResources(navigationTool.SharedPropsInternal, "controlContainerTool2.SharedPropsInternal");
            navigationTool.ForceApplyResources = "SharedPropsInternal";
            viewMenu.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Standard;
            resources.ApplyResources(viewMenu.SharedPropsInternal, "popupMenuTool15.SharedPropsInternal");
            viewMenu.SharedPropsInternal.Visible = false;
            viewMenu.ForceApplyResources = "SharedPropsInternal";
            favoritesMenu.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Standard;
            resources.ApplyResources(favoritesMenu.SharedPropsInternal, "popupMenuTool16.SharedPropsInternal");
            favoritesMenu.SharedPropsInternal.Visible = false;
            favoritesMenu.ForceApplyResources = "SharedPropsInternal";
            actionsMenu.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Standard;
            resources.ApplyResources(actionsMenu.SharedPropsInternal, "popupMenuTool17.SharedPropsInternal");
            actionsMenu.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            controlContainerTool2,
            buttonTool44,
            buttonTool45,
            popupMenuTool19});
            actionsMenu.ForceApplyResources = "SharedPropsInternal";
            saveMenuTool.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Segmented;
            saveMenuTool.SharedPropsInternal.Visible = false;
            resources.ApplyResources(undoTool.SharedPropsInternal, "buttonTool44.SharedPropsInternal");
            undoTool.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlZ;
            undoTool.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(getSuppliersTool.SharedPropsInternal, "buttonTool46.SharedPropsInternal");
            getSuppliersTool.SharedPropsInternal.Enabled = false;
            getSuppliersTool.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(regenTool.SharedPropsInternal, "buttonTool50.SharedPropsInternal");
            regenTool.SharedPropsInternal.Enabled = false;
            regenTool.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(dueDateShiftTool.SharedPropsInternal, "buttonTool51.SharedPropsInternal");
            dueDateShiftTool.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(comboBoxTool1.SharedPropsInternal, "comboBoxTool2.SharedPropsInternal");
            comboBoxTool1.ValueList = valueList1;
            comboBoxTool1.ForceApplyResources = "SharedPropsInternal";
            fontListTool1.SharedPropsInternal.AllowMultipleInstances = true;
            resources.ApplyResources(fontListTool1.SharedPropsInternal, "controlContainerTool4.SharedPropsInternal");
            fontListTool1.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(groupTool.SharedPropsInternal, "popupMenuTool20.SharedPropsInternal");
            groupTool.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(synchronizeGrpTool.SharedPropsInternal, "buttonTool53.SharedPropsInternal");
            synchronizeGrpTool.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(supplierTool.SharedPropsInternal, "popupMenuTool22.SharedPropsInternal");
            supplierTool.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(synchronizeCustTool.SharedPropsInternal, "buttonTool56.SharedPropsInternal");
            synchronizeCustTool.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(statementTool.SharedPropsInternal, "popupMenuTool24.SharedPropsInternal");
            statementTool.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            printPropStmtToolButton1,
            printFinalStmtToolButton1});
            statementTool.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(printPropStmtTool.SharedPropsInternal, "buttonTool55.SharedPropsInternal");
            printPropStmtTool.SharedPropsInternal.Enabled = false;
            printPropStmtTool.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(printFinalStmtTool.SharedPropsInternal, "buttonTool60.SharedPropsInternal");
            printFinalStmtTool.SharedPropsInternal.Enabled = false;
            printFinalStmtTool.ForceApplyResources = "SharedPropsInternal";
            this.baseToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            fileMenu,
            editMenu,
            helpMenu,
            newTool,
            saveTool,
            deleteTool,
            exitTool,
            cutTool,
            copyTool,
            pasteTool,
            aboutTool,
            printTool,
            printPreviewTool,
            toolsMenu,
            saveCustomTool,
            customizeTool,
            logoTool,
            transUIUtilTool,
            refreshTranslationTool,
            optionsTool,
            primarySearchTool,
            resetLayoutsTool,
            newMenuTool,
            navigationTool,
            viewMenu,
            favoritesMenu,
            actionsMenu,
            saveMenuTool,
            undoTool,
            getSuppliersTool,
            regenTool,
            dueDateShiftTool,
            comboBoxTool1,
            fontListTool1,
            groupTool,
            synchronizeGrpTool,
            supplierTool,
            synchronizeCustTool,
            statementTool,
            printPropStmtTool,
            printFinalStmtTool});
            // 
            // _VelvoraForm_Toolbars_Dock_Area_Right
            // 
            this._VelvoraForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._VelvoraForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._VelvoraForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._VelvoraForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._VelvoraForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(792, 104);
            this._VelvoraForm_Toolbars_Dock_Area_Right.Name = "_VelvoraForm_Toolbars_Dock_Area_Right";
            this._VelvoraForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 442);
            this._VelvoraForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.baseToolbarsManager;
            // 
            // _VelvoraForm_Toolbars_Dock_Area_Top
            // 
            this._VelvoraForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._VelvoraForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._VelvoraForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._VelvoraForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._VelvoraForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._VelvoraForm_Toolbars_Dock_Area_Top.Name = "_VelvoraForm_Toolbars_Dock_Area_Top";
            this._VelvoraForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(792, 104);
            this._VelvoraForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.baseToolbarsManager;
            // 
            // _VelvoraForm_Toolbars_Dock_Area_Bottom
            // 
            this._VelvoraForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._VelvoraForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._VelvoraForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._VelvoraForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._VelvoraForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 546);
            this._VelvoraForm_Toolbars_Dock_Area_Bottom.Name = "_VelvoraForm_Toolbars_Dock_Area_Bottom";
            this._VelvoraForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(792, 0);
            this._VelvoraForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.baseToolbarsManager;
            // 
            // baseDockManager
            // 
            dockAreaPane3.DockedBefore = new System.Guid("c0742d08-5664-4b80-b450-b4574f087704");
            dockableControlPane1.Control = this.epiTreeViewPanel1;
            dockableControlPane1.Key = "TreeView";
            dockableControlPane1.OriginalControlBounds = new System.Drawing.Rectangle(168, 64, 150, 150);
            dockableControlPane1.Size = new System.Drawing.Size(100, 100);
            resources.ApplyResources(dockableControlPane1, "dockableControlPane1");
            dockAreaPane3.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane1});
            dockAreaPane3.Size = new System.Drawing.Size(227, 442);
            dockAreaPane4.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.TabGroup;
            dockableControlPane2.Control = this.mainPanel1;
            dockableControlPane2.OriginalControlBounds = new System.Drawing.Rectangle(72, 40, 552, 312);
            dockableControlPane2.Size = new System.Drawing.Size(560, 486);
            resources.ApplyResources(dockableControlPane2, "dockableControlPane2");
            dockAreaPane4.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane2});
            dockAreaPane4.Size = new System.Drawing.Size(560, 442);
            dockAreaPane4.UnfilledSize = new System.Drawing.Size(560, 497);
            this.baseDockManager.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            dockAreaPane3,
            dockAreaPane4});
            this.baseDockManager.HostControl = this;
            this.baseDockManager.LayoutStyle = Infragistics.Win.UltraWinDock.DockAreaLayoutStyle.SimpleSplitPanes;
            this.baseDockManager.ShowCloseButton = false;
            // 
            // _VelvoraFormUnpinnedTabAreaLeft
            // 
            this._VelvoraFormUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this._VelvoraFormUnpinnedTabAreaLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this._VelvoraFormUnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 104);
            this._VelvoraFormUnpinnedTabAreaLeft.Name = "_VelvoraFormUnpinnedTabAreaLeft";
            this._VelvoraFormUnpinnedTabAreaLeft.Owner = this.baseDockManager;
            this._VelvoraFormUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 442);
            this._VelvoraFormUnpinnedTabAreaLeft.TabIndex = 6;
            // 
            // _VelvoraFormUnpinnedTabAreaRight
            // 
            this._VelvoraFormUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
            this._VelvoraFormUnpinnedTabAreaRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this._VelvoraFormUnpinnedTabAreaRight.Location = new System.Drawing.Point(792, 104);
            this._VelvoraFormUnpinnedTabAreaRight.Name = "_VelvoraFormUnpinnedTabAreaRight";
            this._VelvoraFormUnpinnedTabAreaRight.Owner = this.baseDockManager;
            this._VelvoraFormUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 442);
            this._VelvoraFormUnpinnedTabAreaRight.TabIndex = 7;
            // 
            // _VelvoraFormUnpinnedTabAreaTop
            // 
            this._VelvoraFormUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._VelvoraFormUnpinnedTabAreaTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this._VelvoraFormUnpinnedTabAreaTop.Location = new System.Drawing.Point(0, 104);
            this._VelvoraFormUnpinnedTabAreaTop.Name = "_VelvoraFormUnpinnedTabAreaTop";
            this._VelvoraFormUnpinnedTabAreaTop.Owner = this.baseDockManager;
            this._VelvoraFormUnpinnedTabAreaTop.Size = new System.Drawing.Size(792, 0);
            this._VelvoraFormUnpinnedTabAreaTop.TabIndex = 8;
            // 
            // _VelvoraFormUnpinnedTabAreaBottom
            // 
            this._VelvoraFormUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._VelvoraFormUnpinnedTabAreaBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this._VelvoraFormUnpinnedTabAreaBottom.Location = new System.Drawing.Point(0, 546);
            this._VelvoraFormUnpinnedTabAreaBottom.Name = "_VelvoraFormUnpinnedTabAreaBottom";
            this._VelvoraFormUnpinnedTabAreaBottom.Owner = this.baseDockManager;
            this._VelvoraFormUnpinnedTabAreaBottom.Size = new System.Drawing.Size(792, 0);
            this._VelvoraFormUnpinnedTabAreaBottom.TabIndex = 9;
            // 
            // _VelvoraFormAutoHideControl
            // 
            this._VelvoraFormAutoHideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this._VelvoraFormAutoHideControl.Location = new System.Drawing.Point(0, 0);
            this._VelvoraFormAutoHideControl.Name = "_VelvoraFormAutoHideControl";
            this._VelvoraFormAutoHideControl.Owner = this.baseDockManager;
            this._VelvoraFormAutoHideControl.TabIndex = 10;
            // 
            // dockableWindow1
            // 
            this.dockableWindow1.Location = new System.Drawing.Point(0, 0);
            this.dockableWindow1.Name = "dockableWindow1";
            this.dockableWindow1.TabIndex = 0;
            // 
            // windowDockingArea1
            // 
            this.windowDockingArea1.Controls.Add(this.dockableWindow4);
            this.windowDockingArea1.Dock = System.Windows.Forms.DockStyle.Left;
            this.windowDockingArea1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.windowDockingArea1.Location = new System.Drawing.Point(0, 104);
            this.windowDockingArea1.Name = "windowDockingArea1";
            this.windowDockingArea1.Owner = this.baseDockManager;
            this.windowDockingArea1.Size = new System.Drawing.Size(232, 442);
            this.windowDockingArea1.TabIndex = 31;
            // 
            // dockableWindow4
            // 
            this.dockableWindow4.Controls.Add(this.epiTreeViewPanel1);
            this.dockableWindow4.Location = new System.Drawing.Point(0, 0);
            this.dockableWindow4.Name = "dockableWindow4";
            this.dockableWindow4.Owner = this.baseDockManager;
            this.dockableWindow4.Size = new System.Drawing.Size(227, 442);
            this.dockableWindow4.TabIndex = 42;
            // 
            // dockableWindow3
            // 
            this.dockableWindow3.Controls.Add(this.mainPanel1);
            this.dockableWindow3.Location = new System.Drawing.Point(0, 0);
            this.dockableWindow3.Name = "dockableWindow3";
            this.dockableWindow3.Owner = this.baseDockManager;
            this.dockableWindow3.Size = new System.Drawing.Size(560, 442);
            this.dockableWindow3.TabIndex = 43;
            // 
            // windowDockingArea2
            // 
            this.windowDockingArea2.Controls.Add(this.dockableWindow3);
            this.windowDockingArea2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.windowDockingArea2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.windowDockingArea2.Location = new System.Drawing.Point(232, 104);
            this.windowDockingArea2.Name = "windowDockingArea2";
            this.windowDockingArea2.Owner = this.baseDockManager;
            this.windowDockingArea2.Size = new System.Drawing.Size(560, 442);
            this.windowDockingArea2.TabIndex = 36;
            // 
            // JPPerBillStmtEntryForm
            // 
            this.ClientSize = new System.Drawing.Size(792, 566);
            this.Controls.Add(this._VelvoraFormAutoHideControl);
            this.Controls.Add(this.navControl);
            this.Controls.Add(this.dockableWindow1);
            this.Controls.Add(this.windowDockingArea2);
            this.Controls.Add(this.windowDockingArea1);
            this.Controls.Add(this._VelvoraFormUnpinnedTabAreaTop);
            this.Controls.Add(this._VelvoraFormUnpinnedTabAreaBottom);
            this.Controls.Add(this._VelvoraFormUnpinnedTabAreaLeft);
            this.Controls.Add(this._VelvoraFormUnpinnedTabAreaRight);
            this.Controls.Add(this._VelvoraForm_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._VelvoraForm_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._VelvoraForm_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this.baseStatusBar);
            this.Controls.Add(this._VelvoraForm_Toolbars_Dock_Area_Top);
            this.EpiGuid = "2dcd1674-5e34-4d98-b493-c75747027376";
            this.Name = "JPPerBillStmtEntryForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.baseStatusBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.baseToolbarsManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.baseDockManager)).EndInit();
            this.windowDockingArea1.ResumeLayout(false);
            this.dockableWindow4.ResumeLayout(false);
            this.dockableWindow3.ResumeLayout(false);
            this.windowDockingArea2.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
		
		[STAThread]
		private static void Main() {
		}

        protected override void OnClickNew()
        {
            // The empty string makes the overload below choose the record type from the active
            // sheet.
            this.OnClickNew(string.Empty);
        }

		protected override void OnClickNew(string newButtonText) {
			// The && means trans.GetNew() is called only for this exact text. If the call returns
			// false, control falls to the final else branch, which acts only on "", so nothing
			// happens.
			if (newButtonText == "NewJPAPPerBillStmtGrp" && trans.GetNew())
			{    
				// From the list sheet the new row is entered in the list grid. From any other
				// sheet the form switches to detail and focuses the key button.
				if (!(FormFunctions.GetActiveSheetKey(this.mainPanel1).Equals("list", StringComparison.InvariantCultureIgnoreCase)))
				{
					mainPanel1.ActivateSheet("detail");
					mainPanel1.detailPanel1.btnKeyField.Focus();
				}
				else {
					mainPanel1.listPanel1.grdList.Focus();
				}
			} else if (newButtonText == "NewJPAPPerBillStmtHead" && trans.GetNewJPAPPerBillStmtHead()) {
				// When the payment-proposal sheet is already active, the new head is created but
				// the sheet and focus stay as they are.
				if (!(FormFunctions.GetActiveSheetKey(this.mainPanel1).Equals("paymentProposal", StringComparison.InvariantCultureIgnoreCase))) {
					mainPanel1.ActivateSheet("paymentProposal");
					mainPanel1.paymentProposalPanel1.btnSupplier.Focus();
				}
			} else {
				// Any text other than the two record names and "" is ignored.
				switch (newButtonText) {
					case "":
                        string key = FormFunctions.GetActiveSheetKey(this.mainPanel1);
                        switch (key)
                        {
                            case "detail":
                                this.OnClickNew("NewJPAPPerBillStmtGrp");
                                break;
                            case "list":
                                this.OnClickNew("NewJPAPPerBillStmtGrp");
                                break;
                            case "paymentProposal":
                                // A head needs a group row to belong to. For example, pressing New
                                // on the payment-proposal sheet with no group loaded recurses with
                                // "NewJPAPPerBillStmtGrp", and that path then switches to the
                                // detail sheet.
                                if (trans.paymentStatementGrpHasRow())
                                {
                                    this.OnClickNew("NewJPAPPerBillStmtHead");
                                }
                                else
                                {
                                    this.OnClickNew("NewJPAPPerBillStmtGrp");
                                }
                                break;
                        }
						break;
				}
			}
		}

        /// <summary>
        /// Saves through the transaction and reloads only when the last view used was the
        /// statement-head view. Any exception from the update reaches the caller, OnClickSave.
        /// </summary>
        private void UpdateData() {
            trans.Update();
			if (this.trans.LastView.ViewName.Equals("JPAPPerBillStmtHead", StringComparison.InvariantCultureIgnoreCase)) {
				trans.Refresh();
			}
        }

        //Listpanel Grid event
        private void beforeRowInsert(object sender, Infragistics.Win.UltraWinGrid.BeforeRowInsertEventArgs e) {
            // The grid's own new row is cancelled so that the row comes from the transaction. The
            // AddRow event is set before OnClickNew so that it is in place when the new row is
            // created.
            e.Cancel = true;
            this.trans.SetCurrentEvent(TransactionEvent.AddRow); //Define the save behavior
            OnClickNew("");
        }

        //Detailpanel Grid event
        private void beforeRowHeadInsert(object sender, Infragistics.Win.UltraWinGrid.BeforeRowInsertEventArgs e) {
            // Same pattern as beforeRowInsert, but the detail grid always adds a statement head,
            // whichever sheet is active.
            e.Cancel = true;
            this.trans.SetCurrentEvent(TransactionEvent.AddRow); //Define the save behavior
            // Adds a statement to the current group, as New > statement does.
            this.OnClickNew("NewJPAPPerBillStmtHead");
        }

        /// <summary>
        /// Shared by all three grids, so Escape in any of them undoes through the transaction.
        /// </summary>
        private void grid_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Escape)
            Undo();
        }
        
        private void Undo()
        {
            trans.Undo();
        }

        protected override void OnClickUndo()
        {
            // The toolbar Undo and the grid Escape key both end in the same trans.Undo call.
            this.Undo();
        }
        
        //*  FORM BUTTONS
        protected override void OnClickSave() {
            // Errors from the save are shown here, so the form stays open and its data stays
            // as it was after a failed save.
            try {
                UpdateData();
            }
            catch (Exception ex) {
                ExceptionBox.Show(ex);
            }
        }

        protected override void OnClickRefresh() {
            // Reloads from the transaction without saving first.
            trans.Refresh();
        }

        protected override void OnClickDelete() {
            this.trans.Delete();
        }

        protected override void OnClickClear() {
            // After the data sets are cleared, the focus goes back to the group key field so that
            // a new key can be entered.
            this.trans.ClearDataSets();
            mainPanel1.detailPanel1.txtKeyField.Focus();
        }
        
        protected override void OnClickMiscTool(string ToolKey) {
            // The proposal print tool passes 2 and the final print tool passes 1. Keys not listed
            // here do nothing in this switch.
            switch (ToolKey)
            {
                case "GetSuppliersTool":
                    this.trans.GetSuppliers();
                    break;
                case "RegenTool":
                    this.trans.RegenProcess();
                    break;
                case "PrintPropStmtTool":
                    this.trans.PrintStmt(2);
                    break;
                case "PrintFinalStmtTool":
                    this.trans.PrintStmt(1);
                    break;
            }

            // Runs for every tool key, including those handled above.
            base.OnClickMiscTool(ToolKey);
        }

        protected override void OnClickSearch(SearchOptions options) {
            // Search results come back as a rows data set, and the refresh afterwards reloads the
            // transaction so the form shows them.
            options.DataSetMode = DataSetMode.RowsDataSet;
            trans.InvokeSearch(options);
            trans.Refresh();
        }
		
		//*  FORM VALIDATION
        private void keyFieldValidating(object sender, System.ComponentModel.CancelEventArgs e) {
            // When the transaction rejects the value, cancelling keeps the focus in the key field.
            e.Cancel = !trans.ValidateKeyField(this.mainPanel1.detailPanel1.txtKeyField);
        }


        private void grid_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e) {
            // The grid's own removal is cancelled and the transaction deletes instead, so deleting
            // a row behaves like the toolbar Delete.
            e.Cancel = true;
            this.trans.Delete();
        }

        /// <summary>
        /// The due-date combo is hidden on the detail panel and used only as the value list for the
        /// grid's due-date column, so the grid cells show the combo's items.
        /// </summary>
        private void SetupCombos() {
            mainPanel1.detailPanel1.cmbDueDateCriteria.Visible = false;
            mainPanel1.detailPanel1.GrdList.DisplayLayout.Bands[0].Columns["JPAPPerBillHeadDueDateCriteria"].ValueList = mainPanel1.detailPanel1.cmbDueDateCriteria;
        }

        protected override void SetDisplay() {
            // SetupCombos runs after the base display setup.
            base.SetDisplay();
            
            this.SetupCombos();
        }
        
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e) {
            // we need to intercept the close and see if there are any changes.	

            this.trans.SetCurrentEvent(TransactionEvent.CloseForm);

            // When Update returns true the base close goes ahead. When it returns false the close
            // is cancelled and the form stays open with its data.
            if (trans.Update()) {				
                base.OnClosing(e);  // we had nothing to do, proceed with close. 
            } else {
                e.Cancel = true;
		    }
        }

        protected override void OnFormLoad()
        {
            // One Appearance object is shared by the large and small images of each tool. Get
            // suppliers uses the internal-action image, while regeneration and both print tools
            // use the external-process image.
            Infragistics.Win.Appearance internalActionAppearance = new Infragistics.Win.Appearance();
            internalActionAppearance.Image = EpiUIImages.GetImage("InternalAction");

            Infragistics.Win.Appearance externalProcessAppearance = new Infragistics.Win.Appearance();
            externalProcessAppearance.Image = EpiUIImages.GetImage("ExternalProcess");

            baseToolbarsManager.Tools["GetSuppliersTool"].SharedProps.AppearancesLarge.Appearance = internalActionAppearance;
            baseToolbarsManager.Tools["GetSuppliersTool"].SharedProps.AppearancesSmall.Appearance = internalActionAppearance;
            baseToolbarsManager.Tools["RegenTool"].SharedProps.AppearancesLarge.Appearance = externalProcessAppearance;
            baseToolbarsManager.Tools["RegenTool"].SharedProps.AppearancesSmall.Appearance = externalProcessAppearance;

            baseToolbarsManager.Tools["PrintPropStmtTool"].SharedProps.AppearancesLarge.Appearance = externalProcessAppearance;
            baseToolbarsManager.Tools["PrintPropStmtTool"].SharedProps.AppearancesSmall.Appearance = externalProcessAppearance;
            baseToolbarsManager.Tools["PrintFinalStmtTool"].SharedProps.AppearancesLarge.Appearance = externalProcessAppearance;
            baseToolbarsManager.Tools["PrintFinalStmtTool"].SharedProps.AppearancesSmall.Appearance = externalProcessAppearance;

            // The images are assigned before the base load runs.
            base.OnFormLoad();
        }
       
		protected override void OnFormLoaded() {
			// The base load runs first. The lookup below needs a tool keyed
			// "EpiAddNewNewJPAPPerBillStmtHead" to exist by then, and that key is not one of the
			// tools added in InitializeComponent.
			base.OnFormLoaded();

            // Hands the toolbar's tool collection to the transaction. The add-head, get-suppliers,
            // regeneration and both print tools then start disabled.
            trans.TC = this.baseToolbarsManager.Tools;
            this.baseToolbarsManager.Tools["EpiAddNewNewJPAPPerBillStmtHead"].SharedProps.Enabled = false;
            this.baseToolbarsManager.Tools["GetSuppliersTool"].SharedProps.Enabled = false;
            this.baseToolbarsManager.Tools["RegenTool"].SharedProps.Enabled = false;
            this.baseToolbarsManager.Tools["PrintPropStmtTool"].SharedProps.Enabled = false;
            this.baseToolbarsManager.Tools["PrintFinalStmtTool"].SharedProps.Enabled = false;
        }
    }
}
