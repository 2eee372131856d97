/*
 * Lays out three child panels (detail, list and payment proposal) as tabs in one left-docked tab
 * group of the inherited baseDockManager, with tabs at the bottom and pane captions hidden. Each
 * panel sits in its own dockable window inside a docking area that fills this panel. The pane keys
 * detail, list and paymentProposal identify them. Only the detail window is placed on screen at
 * start, and the list and payment proposal windows start at x = -10000.
 */
using System;
using Erp.UI.App;
using Erp.UI.Controls;
using Ice.Lib.CustomizationExtensions;
using Ice.Lib.ExtendedProps;
using System.Collections.Generic;
using System.Windows.Forms;
using Ice.UI.FormFunctions;
using Infragistics.Win.UltraWinToolbars;
using System.ComponentModel;

namespace Erp.UI.App.JPPaymentStatementEntry
{
    /// <summary>
    /// Desc: MainPanel Class
    /// </summary>
    public class MainPanel : Ice.Lib.Framework.EpiDockManagerPanel
    {
        /// <summary>
        /// Public so that owning code can reach the child panels and their controls directly.
        /// </summary>
        public ListPanel listPanel1;
        public DetailPanel detailPanel1;
        public PaymentProposalPanel paymentProposalPanel1;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow2;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow3;
        private System.ComponentModel.IContainer components;	// Required by the WinForms designer 

        ///<summary>
        /// MainPanel Constructor
        ///</summary>
        public MainPanel()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are freed only on an explicit Dispose call, then the base dock
            // manager panel cleans up.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane1 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedLeft, new System.Guid("05ddd860-feac-46cd-82fd-9ef39c944981"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane1 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("f1eb6bab-4c94-4e14-b6d2-c92f11333d34"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("05ddd860-feac-46cd-82fd-9ef39c944981"), -1);

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainPanel));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane2 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("d22aee88-9a2f-4949-ab65-fa1738b49218"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("05ddd860-feac-46cd-82fd-9ef39c944981"), -1);
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane3 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("781d56d6-a338-4e3b-8e9e-7f94b7f1648f"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("05ddd860-feac-46cd-82fd-9ef39c944981"), -1);
            this.detailPanel1 = new Erp.UI.App.JPPaymentStatementEntry.DetailPanel();
            this.listPanel1 = new Erp.UI.App.JPPaymentStatementEntry.ListPanel();
            this.paymentProposalPanel1 = new Erp.UI.App.JPPaymentStatementEntry.PaymentProposalPanel();
            this.windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.dockableWindow2 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.dockableWindow3 = new Infragistics.Win.UltraWinDock.DockableWindow();
            ((System.ComponentModel.ISupportInitialize)(this.baseDockManager)).BeginInit();
            this.windowDockingArea1.SuspendLayout();
            this.dockableWindow1.SuspendLayout();
            this.dockableWindow2.SuspendLayout();
            this.dockableWindow3.SuspendLayout();
            this.SuspendLayout();
            // 
            // baseDockManager
            // 
            this.baseDockManager.DefaultGroupSettings.TabLocation = Infragistics.Win.UltraWinDock.Location.Bottom;
            this.baseDockManager.DefaultGroupSettings.TabStyle = Infragistics.Win.UltraWinTabs.TabStyle.Office2007Ribbon;
            this.baseDockManager.DefaultPaneSettings.ShowCaption = Infragistics.Win.DefaultableBoolean.False;
            dockAreaPane1.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.TabGroup;
            dockableControlPane1.Control = this.detailPanel1;
            dockableControlPane1.Key = "detail";
            dockableControlPane1.OriginalControlBounds = new System.Drawing.Rectangle(-65, 120, 488, 192);
            dockableControlPane1.Size = new System.Drawing.Size(100, 100);
            resources.ApplyResources(dockableControlPane1, "dockableControlPane1");
            dockableControlPane2.Control = this.listPanel1;
            dockableControlPane2.Key = "list";
            dockableControlPane2.OriginalControlBounds = new System.Drawing.Rectangle(15, 0, 520, 352);
            dockableControlPane2.Size = new System.Drawing.Size(100, 100);
            resources.ApplyResources(dockableControlPane2, "dockableControlPane2");
            dockableControlPane3.Control = this.paymentProposalPanel1;
            dockableControlPane3.Key = "paymentProposal";
            dockableControlPane3.OriginalControlBounds = new System.Drawing.Rectangle(198, 150, 544, 248);
            dockableControlPane3.Size = new System.Drawing.Size(100, 100);
            resources.ApplyResources(dockableControlPane3, "dockableControlPane3");
            dockAreaPane1.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane1,
            dockableControlPane2,
            dockableControlPane3});
            dockAreaPane1.Size = new System.Drawing.Size(552, 312);
            dockAreaPane1.UnfilledSize = new System.Drawing.Size(100, 100);
            this.baseDockManager.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            dockAreaPane1});
            // 
            // detailPanel1
            // 
            this.detailPanel1.EpiGuid = "81f63481-ed59-4b8d-ad5c-d83041a9d62f";
            this.detailPanel1.Location = new System.Drawing.Point(0, 2);
            this.detailPanel1.Name = "detailPanel1";
            this.detailPanel1.Size = new System.Drawing.Size(624, 302);
            this.detailPanel1.TabDockManager = this.baseDockManager;
            this.detailPanel1.TabIndex = 1;
            // 
            // listPanel1
            // 
            this.listPanel1.EpiGuid = "4e13803c-917e-42eb-811f-999607d26fe2";
            this.listPanel1.Location = new System.Drawing.Point(15, 0);
            this.listPanel1.Name = "listPanel1";
            this.listPanel1.Size = new System.Drawing.Size(520, 352);
            this.listPanel1.TabDockManager = this.baseDockManager;
            this.listPanel1.TabIndex = 0;
            // 
            // paymentProposalPanel1
            // 
            this.paymentProposalPanel1.EpiGuid = "23ecc397-a09a-435e-b12b-489ee27c201c";
            this.paymentProposalPanel1.Location = new System.Drawing.Point(219, 174);
            this.paymentProposalPanel1.Name = "paymentProposalPanel1";
            this.paymentProposalPanel1.Size = new System.Drawing.Size(544, 248);
            this.paymentProposalPanel1.TabIndex = 16;
            // 
            // windowDockingArea1
            // 
            this.windowDockingArea1.Controls.Add(this.dockableWindow1);
            this.windowDockingArea1.Controls.Add(this.dockableWindow2);
            this.windowDockingArea1.Controls.Add(this.dockableWindow3);
            this.windowDockingArea1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.windowDockingArea1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.windowDockingArea1.Location = new System.Drawing.Point(0, 0);
            this.windowDockingArea1.Name = "windowDockingArea1";
            this.windowDockingArea1.Owner = this.baseDockManager;
            this.windowDockingArea1.Size = new System.Drawing.Size(624, 328);
            this.windowDockingArea1.TabIndex = 17;
            // 
            // dockableWindow1
            // 
            this.dockableWindow1.Controls.Add(this.detailPanel1);
            this.dockableWindow1.Location = new System.Drawing.Point(0, 24);
            this.dockableWindow1.Name = "dockableWindow1";
            this.dockableWindow1.Owner = this.baseDockManager;
            this.dockableWindow1.Size = new System.Drawing.Size(624, 304);
            this.dockableWindow1.TabIndex = 18;
            // 
            // dockableWindow2
            // 
            this.dockableWindow2.Controls.Add(this.listPanel1);
            this.dockableWindow2.Location = new System.Drawing.Point(-10000, 0);
            this.dockableWindow2.Name = "dockableWindow2";
            this.dockableWindow2.Owner = this.baseDockManager;
            this.dockableWindow2.TabIndex = 19;
            // 
            // dockableWindow3
            // 
            this.dockableWindow3.Controls.Add(this.paymentProposalPanel1);
            this.dockableWindow3.Location = new System.Drawing.Point(-10000, 0);
            this.dockableWindow3.Name = "dockableWindow3";
            this.dockableWindow3.Owner = this.baseDockManager;
            this.dockableWindow3.TabIndex = 20;
            // 
            // MainPanel
            // 
            this.Controls.Add(this.windowDockingArea1);
            this.Name = "MainPanel";
            this.Controls.SetChildIndex(this.windowDockingArea1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.baseDockManager)).EndInit();
            this.windowDockingArea1.ResumeLayout(false);
            this.dockableWindow1.ResumeLayout(false);
            this.dockableWindow2.ResumeLayout(false);
            this.dockableWindow3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
