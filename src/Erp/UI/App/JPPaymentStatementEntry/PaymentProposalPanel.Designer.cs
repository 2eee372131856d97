namespace Erp.UI.App.JPPaymentStatementEntry
{
    partial class PaymentProposalPanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaymentProposalPanel));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("JPAPPerBillStmtDtl", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Company");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PerBillStmtGrpID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("VendorNum");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InvoiceNum");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BillingNumber");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SysRevID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SysRowID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BitFlag");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("APInvHedInvoiceDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("APInvHedInvoiceAmt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RowMod");
            this.grpSupplier = new Ice.Lib.Framework.EpiGroupBox();
            this.cmbTranDocType = new Erp.UI.Controls.Combos.TranDocTypeCombo();
            this.lblTranDocType = new Ice.Lib.Framework.EpiLabel();
            this.lblAmountToPay = new Ice.Lib.Framework.EpiLabel();
            this.curAmountToPay = new Ice.Lib.Framework.EpiCurrencyEditor();
            this.dtStartDate = new Ice.Lib.Framework.EpiDateTimeEditor();
            this.lblStartDate = new Ice.Lib.Framework.EpiLabel();
            this.dtEndDate = new Ice.Lib.Framework.EpiDateTimeEditor();
            this.lblEndDate = new Ice.Lib.Framework.EpiLabel();
            this.dtBillingDate = new Ice.Lib.Framework.EpiDateTimeEditor();
            this.lblBillingDate = new Ice.Lib.Framework.EpiLabel();
            this.cbkCalcTaxGlb = new Ice.Lib.Framework.EpiCheckBox();
            this.lblCalcTaxGlb = new Ice.Lib.Framework.EpiLabel();
            this.dtDuedate = new Ice.Lib.Framework.EpiDateTimeEditor();
            this.lblDueDate = new Ice.Lib.Framework.EpiLabel();
            this.ckbRadyTobill = new Ice.Lib.Framework.EpiCheckBox();
            this.lblReadyToBill = new Ice.Lib.Framework.EpiLabel();
            this.txtSupplierID = new Ice.Lib.Framework.EpiTextBox();
            this.btnSupplier = new Ice.Lib.Framework.EpiButton();
            this.grdList = new Ice.Lib.Framework.EpiUltraGrid();
            this.JPPaymentStatementDataSet1 = new Erp.BO.JPAPPerBillStmtDataSet();
            ((System.ComponentModel.ISupportInitialize)(this.grpSupplier)).BeginInit();
            this.grpSupplier.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTranDocType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.curAmountToPay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtStartDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEndDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtBillingDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbkCalcTaxGlb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDuedate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckbRadyTobill)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupplierID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.JPPaymentStatementDataSet1)).BeginInit();
            this.SuspendLayout();
            // 
            // grpSupplier
            // 
            this.grpSupplier.Controls.Add(this.cmbTranDocType);
            this.grpSupplier.Controls.Add(this.lblTranDocType);
            this.grpSupplier.Controls.Add(this.lblAmountToPay);
            this.grpSupplier.Controls.Add(this.curAmountToPay);
            this.grpSupplier.Controls.Add(this.dtStartDate);
            this.grpSupplier.Controls.Add(this.lblStartDate);
            this.grpSupplier.Controls.Add(this.dtEndDate);
            this.grpSupplier.Controls.Add(this.lblEndDate);
            this.grpSupplier.Controls.Add(this.dtBillingDate);
            this.grpSupplier.Controls.Add(this.lblBillingDate);
            this.grpSupplier.Controls.Add(this.cbkCalcTaxGlb);
            this.grpSupplier.Controls.Add(this.lblCalcTaxGlb);
            this.grpSupplier.Controls.Add(this.dtDuedate);
            this.grpSupplier.Controls.Add(this.lblDueDate);
            this.grpSupplier.Controls.Add(this.ckbRadyTobill);
            this.grpSupplier.Controls.Add(this.lblReadyToBill);
            this.grpSupplier.Controls.Add(this.txtSupplierID);
            this.grpSupplier.Controls.Add(this.btnSupplier);
            this.grpSupplier.EpiGuid = "1cc1d4d5-0a12-4c23-b0f6-08f69ce43db6";
            this.grpSupplier.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.grpSupplier.Location = new System.Drawing.Point(4, 6);
            this.grpSupplier.Name = "grpSupplier";
            this.grpSupplier.Size = new System.Drawing.Size(547, 166);
            this.grpSupplier.TabIndex = 0;
            resources.ApplyResources(this.grpSupplier, "grpSupplier");
            // 
            // cmbTranDocType
            // 
            this.cmbTranDocType.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cmbTranDocType.DBColumn = "TranDocTypeID";
            this.cmbTranDocType.DescColumnName = "TranDocTypeDescription";
            ultraGridBand1.ColHeadersVisible = false;
            ultraGridBand1.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            ultraGridBand1.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.cmbTranDocType.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.cmbTranDocType.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this.cmbTranDocType.EpiAltSearchMethod = null;
            this.cmbTranDocType.EpiBinding = "JPAPPerBillStmtHead.TranDocTypeID";
            this.cmbTranDocType.EpiFiltersAppend = new string[] {
        "SystemTranID = \'JPAPPB\'"};
            this.cmbTranDocType.EpiFiltersParams = new string[] {
        "TranDocID="};
            this.cmbTranDocType.EpiGuid = "802ea2d6-86f1-4984-a34b-a4bd32176e1a";
            this.cmbTranDocType.EpiLabel = "lblTranDocType";
            this.cmbTranDocType.Location = new System.Drawing.Point(199, 103);
            this.cmbTranDocType.Name = "cmbTranDocType";
            this.cmbTranDocType.Size = new System.Drawing.Size(103, 22);
            this.cmbTranDocType.TabIndex = 11;
            // 
            // lblTranDocType
            // 
            resources.ApplyResources(appearance1, "appearance1");
            this.lblTranDocType.Appearance = appearance1;
            this.lblTranDocType.EpiGuid = "11da61dc-56fd-4ea2-9583-038a0b5034f6";
            this.lblTranDocType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblTranDocType.Location = new System.Drawing.Point(6, 105);
            this.lblTranDocType.Name = "lblTranDocType";
            this.lblTranDocType.Size = new System.Drawing.Size(187, 20);
            this.lblTranDocType.TabIndex = 10;
            resources.ApplyResources(this.lblTranDocType, "lblTranDocType");
            // 
            // lblAmountToPay
            // 
            resources.ApplyResources(appearance2, "appearance2");
            this.lblAmountToPay.Appearance = appearance2;
            this.lblAmountToPay.EpiGuid = "efd6141c-8bcd-4db9-80cc-bd87e4c244b1";
            this.lblAmountToPay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblAmountToPay.Location = new System.Drawing.Point(6, 131);
            this.lblAmountToPay.Name = "lblAmountToPay";
            this.lblAmountToPay.Size = new System.Drawing.Size(187, 20);
            this.lblAmountToPay.TabIndex = 15;
            resources.ApplyResources(this.lblAmountToPay, "lblAmountToPay");
            // 
            // curAmountToPay
            // 
            appearance3.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.curAmountToPay.Appearance = appearance3;
            this.curAmountToPay.DBColumn = "AmountToPay";
            this.curAmountToPay.EpiBinding = "JPAPPerBillStmtHead.AmountToPay";
            this.curAmountToPay.EpiGuid = "114f47b6-d3e4-40a1-b823-3cbdade28aee";
            this.curAmountToPay.EpiLabel = "lblAmountToPay";
            this.curAmountToPay.Location = new System.Drawing.Point(199, 130);
            this.curAmountToPay.Name = "curAmountToPay";
            this.curAmountToPay.PromptChar = ' ';
            this.curAmountToPay.Size = new System.Drawing.Size(103, 21);
            this.curAmountToPay.TabIndex = 16;
            // 
            // dtStartDate
            // 
            appearance4.ForeColorDisabled = System.Drawing.SystemColors.WindowText;
            this.dtStartDate.Appearance = appearance4;
            this.dtStartDate.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.Month;
            this.dtStartDate.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.dtStartDate.DBColumn = "StartSumDate";
            this.dtStartDate.EpiBinding = "JPAPPerBillStmtHead.StartSumDate";
            this.dtStartDate.EpiGuid = "877eeb3d-028f-4d2c-a9b9-3fe70cf0e460";
            this.dtStartDate.EpiLabel = "lblStartDate";
            this.dtStartDate.Location = new System.Drawing.Point(199, 51);
            this.dtStartDate.Name = "dtStartDate";
            this.dtStartDate.Size = new System.Drawing.Size(103, 21);
            this.dtStartDate.TabIndex = 3;
            this.dtStartDate.Value = null;
            // 
            // lblStartDate
            // 
            resources.ApplyResources(appearance5, "appearance5");
            this.lblStartDate.Appearance = appearance5;
            this.lblStartDate.EpiGuid = "35c3ab5e-9da8-4008-b637-96fadbbe90b4";
            this.lblStartDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblStartDate.Location = new System.Drawing.Point(6, 53);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new System.Drawing.Size(187, 20);
            this.lblStartDate.TabIndex = 2;
            resources.ApplyResources(this.lblStartDate, "lblStartDate");
            // 
            // dtEndDate
            // 
            appearance6.ForeColorDisabled = System.Drawing.SystemColors.WindowText;
            this.dtEndDate.Appearance = appearance6;
            this.dtEndDate.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.Month;
            this.dtEndDate.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.dtEndDate.DBColumn = "EndSumDate";
            this.dtEndDate.EpiBinding = "JPAPPerBillStmtHead.EndSumDate";
            this.dtEndDate.EpiGuid = "65d0d70a-5799-425b-824d-9684ebab1489";
            this.dtEndDate.EpiLabel = "lblEndDate";
            this.dtEndDate.Location = new System.Drawing.Point(426, 52);
            this.dtEndDate.Name = "dtEndDate";
            this.dtEndDate.Size = new System.Drawing.Size(108, 21);
            this.dtEndDate.TabIndex = 5;
            this.dtEndDate.Value = null;
            // 
            // lblEndDate
            // 
            resources.ApplyResources(appearance7, "appearance7");
            this.lblEndDate.Appearance = appearance7;
            this.lblEndDate.EpiGuid = "ebdb2d79-5f17-4bd4-9507-44c6aa17c8f5";
            this.lblEndDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblEndDate.Location = new System.Drawing.Point(308, 51);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(112, 20);
            this.lblEndDate.TabIndex = 4;
            resources.ApplyResources(this.lblEndDate, "lblEndDate");
            // 
            // dtBillingDate
            // 
            appearance8.ForeColorDisabled = System.Drawing.SystemColors.WindowText;
            this.dtBillingDate.Appearance = appearance8;
            this.dtBillingDate.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.Month;
            this.dtBillingDate.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.dtBillingDate.DBColumn = "DspBillingDate";
            this.dtBillingDate.EpiBinding = "JPAPPerBillStmtHead.DspBillingDate";
            this.dtBillingDate.EpiGuid = "eb24ac4e-f4fe-4c7b-9196-a196385bcef4";
            this.dtBillingDate.EpiLabel = "lblBillingDate";
            this.dtBillingDate.Location = new System.Drawing.Point(199, 79);
            this.dtBillingDate.Name = "dtBillingDate";
            this.dtBillingDate.Size = new System.Drawing.Size(103, 21);
            this.dtBillingDate.TabIndex = 7;
            this.dtBillingDate.Value = null;
            // 
            // lblBillingDate
            // 
            resources.ApplyResources(appearance9, "appearance9");
            this.lblBillingDate.Appearance = appearance9;
            this.lblBillingDate.EpiGuid = "08b1d17e-2f91-497d-a577-2f570c0c3d9e";
            this.lblBillingDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblBillingDate.Location = new System.Drawing.Point(6, 81);
            this.lblBillingDate.Name = "lblBillingDate";
            this.lblBillingDate.Size = new System.Drawing.Size(187, 20);
            this.lblBillingDate.TabIndex = 6;
            resources.ApplyResources(this.lblBillingDate, "lblBillingDate");
            // 
            // cbkCalcTaxGlb
            // 
            this.cbkCalcTaxGlb.BackColorInternal = System.Drawing.Color.Transparent;
            this.cbkCalcTaxGlb.DBColumn = "CalcTaxGlb";
            this.cbkCalcTaxGlb.EpiBinding = "JPAPPerBillStmtHead.CalcTaxGlb";
            this.cbkCalcTaxGlb.EpiGuid = "ce47e20a-6cc4-455a-b6b8-4cf8fcbdc36c";
            this.cbkCalcTaxGlb.EpiLabel = "lblCalcTaxGlb";
            this.cbkCalcTaxGlb.Location = new System.Drawing.Point(518, 134);
            this.cbkCalcTaxGlb.Name = "cbkCalcTaxGlb";
            this.cbkCalcTaxGlb.Size = new System.Drawing.Size(16, 17);
            this.cbkCalcTaxGlb.TabIndex = 18;
            // 
            // lblCalcTaxGlb
            // 
            resources.ApplyResources(appearance10, "appearance10");
            this.lblCalcTaxGlb.Appearance = appearance10;
            this.lblCalcTaxGlb.EpiGuid = "9d113b57-3623-4ed6-9c60-f3f4e8ae0f51";
            this.lblCalcTaxGlb.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblCalcTaxGlb.Location = new System.Drawing.Point(308, 131);
            this.lblCalcTaxGlb.Name = "lblCalcTaxGlb";
            this.lblCalcTaxGlb.Size = new System.Drawing.Size(204, 20);
            this.lblCalcTaxGlb.TabIndex = 17;
            resources.ApplyResources(this.lblCalcTaxGlb, "lblCalcTaxGlb");
            // 
            // dtDuedate
            // 
            appearance11.ForeColorDisabled = System.Drawing.SystemColors.WindowText;
            this.dtDuedate.Appearance = appearance11;
            this.dtDuedate.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.Month;
            this.dtDuedate.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.dtDuedate.DBColumn = "DueDate";
            this.dtDuedate.EpiBinding = "JPAPPerBillStmtHead.DueDate";
            this.dtDuedate.EpiGuid = "0a7a9d69-ba8d-437e-b0c7-a2daa8323063";
            this.dtDuedate.EpiLabel = "lblDueDate";
            this.dtDuedate.Location = new System.Drawing.Point(426, 79);
            this.dtDuedate.Name = "dtDuedate";
            this.dtDuedate.Size = new System.Drawing.Size(108, 21);
            this.dtDuedate.TabIndex = 9;
            this.dtDuedate.Value = null;
            // 
            // lblDueDate
            // 
            resources.ApplyResources(appearance12, "appearance12");
            this.lblDueDate.Appearance = appearance12;
            this.lblDueDate.EpiGuid = "3c813c27-29e3-48b7-9bfb-f83a030826c5";
            this.lblDueDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblDueDate.Location = new System.Drawing.Point(308, 79);
            this.lblDueDate.Name = "lblDueDate";
            this.lblDueDate.Size = new System.Drawing.Size(112, 20);
            this.lblDueDate.TabIndex = 8;
            resources.ApplyResources(this.lblDueDate, "lblDueDate");
            // 
            // ckbRadyTobill
            // 
            this.ckbRadyTobill.BackColorInternal = System.Drawing.Color.Transparent;
            this.ckbRadyTobill.DBColumn = "ReadyToBill";
            this.ckbRadyTobill.EpiBinding = "JPAPPerBillStmtHead.ReadyToBill";
            this.ckbRadyTobill.EpiGuid = "8505559b-8437-4378-92ac-7b1d3d84a62f";
            this.ckbRadyTobill.EpiLabel = "lblReadyToBill";
            this.ckbRadyTobill.Location = new System.Drawing.Point(518, 106);
            this.ckbRadyTobill.Name = "ckbRadyTobill";
            this.ckbRadyTobill.Size = new System.Drawing.Size(16, 17);
            this.ckbRadyTobill.TabIndex = 14;
            // 
            // lblReadyToBill
            // 
            resources.ApplyResources(appearance13, "appearance13");
            this.lblReadyToBill.Appearance = appearance13;
            this.lblReadyToBill.EpiGuid = "5190434b-ae4c-4063-a9df-cbc2d239fd0f";
            this.lblReadyToBill.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblReadyToBill.Location = new System.Drawing.Point(308, 106);
            this.lblReadyToBill.Name = "lblReadyToBill";
            this.lblReadyToBill.Size = new System.Drawing.Size(204, 20);
            this.lblReadyToBill.TabIndex = 12;
            resources.ApplyResources(this.lblReadyToBill, "lblReadyToBill");
            // 
            // txtSupplierID
            // 
            resources.ApplyResources(appearance14, "appearance14");
            this.txtSupplierID.Appearance = appearance14;
            this.txtSupplierID.AutoSize = false;
            this.txtSupplierID.DBColumn = "VendorVendorID";
            this.txtSupplierID.EpiBinding = "JPAPPerBillStmtHead.VendorVendorID";
            this.txtSupplierID.EpiGuid = "067d428e-3b54-42c4-aa27-ff8d030e7ec5";
            this.txtSupplierID.EpiLabel = "btnSupplier";
            this.txtSupplierID.Location = new System.Drawing.Point(199, 24);
            this.txtSupplierID.Name = "txtSupplierID";
            this.txtSupplierID.Size = new System.Drawing.Size(103, 21);
            this.txtSupplierID.TabIndex = 1;
            // 
            // btnSupplier
            // 
            this.btnSupplier.DBColumn = "SearchVendorID";
            this.btnSupplier.EpiBinding = "JPAPPerBillStmtHead.SearchVendorID";
            this.btnSupplier.EpiGuid = "8830cb03-a343-4808-b711-68a9e639afa1";
            this.btnSupplier.Location = new System.Drawing.Point(6, 23);
            this.btnSupplier.Name = "btnSupplier";
            this.btnSupplier.Size = new System.Drawing.Size(187, 22);
            this.btnSupplier.TabIndex = 0;
            resources.ApplyResources(this.btnSupplier, "btnSupplier");
            // 
            // grdList
            // 
            this.grdList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdList.BaseCurrencyCols = new string[0];
            this.grdList.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.grdList.DataMember = "JPAPPerBillStmtDtl";
            this.grdList.DataSource = this.JPPaymentStatementDataSet1;
            this.grdList.DisabledColumns = new string[0];
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn5.Header.VisiblePosition = 3;
            resources.ApplyResources(ultraGridColumn5.Header, "ultraGridColumn5.Header");
            ultraGridColumn5.ForceApplyResources = "Header";
            ultraGridColumn9.Header.VisiblePosition = 4;
            resources.ApplyResources(ultraGridColumn9.Header, "ultraGridColumn9.Header");
            ultraGridColumn9.ForceApplyResources = "Header";
            ultraGridColumn15.Header.VisiblePosition = 6;
            ultraGridColumn15.Hidden = true;
            ultraGridColumn16.Header.VisiblePosition = 5;
            ultraGridColumn16.Hidden = true;
            ultraGridColumn17.Header.VisiblePosition = 8;
            ultraGridColumn17.Hidden = true;
            ultraGridColumn6.Header.VisiblePosition = 7;
            ultraGridColumn10.Header.VisiblePosition = 9;
            ultraGridColumn11.Header.VisiblePosition = 10;
            ultraGridColumn11.Hidden = true;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn5,
            ultraGridColumn9,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn6,
            ultraGridColumn10,
            ultraGridColumn11});
            this.grdList.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.grdList.DisplayLayout.MaxBandDepth = 1;
            this.grdList.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.grdList.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grdList.DocCurrencyCols = new string[0];
            this.grdList.EpiBinding = "JPAPPerBillStmtDtl";
            this.grdList.EpiGuid = "3c923e96-f8ac-4ab8-94cc-8ce86008798e";
            this.grdList.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grdList.Location = new System.Drawing.Point(5, 178);
            this.grdList.Name = "grdList";
            this.grdList.PreserveColSettings = new string[0];
            this.grdList.Size = new System.Drawing.Size(546, 278);
            this.grdList.TabIndex = 10001;
            resources.ApplyResources(this.grdList, "grdList");
            this.grdList.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnUpdate;
            // 
            // JPPaymentStatementDataSet1
            // 
            this.JPPaymentStatementDataSet1.DataSetName = "JPPaymentStatementDataSet";
            this.JPPaymentStatementDataSet1.Locale = new System.Globalization.CultureInfo("en-US");
            this.JPPaymentStatementDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // PaymentProposalPanel
            // 
            this.Controls.Add(this.grdList);
            this.Controls.Add(this.grpSupplier);
            this.Name = "PaymentProposalPanel";
            this.Size = new System.Drawing.Size(556, 463);
            this.Controls.SetChildIndex(this.grpSupplier, 0);
            this.Controls.SetChildIndex(this.grdList, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grpSupplier)).EndInit();
            this.grpSupplier.ResumeLayout(false);
            this.grpSupplier.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTranDocType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.curAmountToPay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEndDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtBillingDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbkCalcTaxGlb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDuedate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckbRadyTobill)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupplierID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.JPPaymentStatementDataSet1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private Ice.Lib.Framework.EpiGroupBox grpSupplier;
        public Ice.Lib.Framework.EpiButton btnSupplier;
        private Ice.Lib.Framework.EpiCheckBox ckbRadyTobill;
        private Ice.Lib.Framework.EpiLabel lblReadyToBill;
        private Ice.Lib.Framework.EpiTextBox txtSupplierID;
        public Ice.Lib.Framework.EpiUltraGrid grdList;
        private Erp.BO.JPAPPerBillStmtDataSet JPPaymentStatementDataSet1;
        private Ice.Lib.Framework.EpiDateTimeEditor dtDuedate;
        private Ice.Lib.Framework.EpiLabel lblDueDate;
        private Ice.Lib.Framework.EpiCheckBox cbkCalcTaxGlb;
        private Ice.Lib.Framework.EpiLabel lblCalcTaxGlb;
        private Ice.Lib.Framework.EpiDateTimeEditor dtBillingDate;
        private Ice.Lib.Framework.EpiLabel lblBillingDate;
        private Ice.Lib.Framework.EpiDateTimeEditor dtStartDate;
        private Ice.Lib.Framework.EpiLabel lblStartDate;
        private Ice.Lib.Framework.EpiDateTimeEditor dtEndDate;
        private Ice.Lib.Framework.EpiLabel lblEndDate;
        private Ice.Lib.Framework.EpiLabel lblAmountToPay;
        private Ice.Lib.Framework.EpiCurrencyEditor curAmountToPay;
        private Ice.Lib.Framework.EpiLabel lblTranDocType;
        private Controls.Combos.TranDocTypeCombo cmbTranDocType;
    }
}
