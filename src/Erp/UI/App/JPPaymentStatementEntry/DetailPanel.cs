using System.Collections.Generic;

namespace Erp.UI.App.JPPaymentStatementEntry
{
	public class DetailPanel : Ice.Lib.Framework.EpiBasePanel
	{
		public Ice.Lib.Framework.EpiButton btnKeyField;
		public Ice.Lib.Framework.EpiTextBox txtKeyField;
		private Ice.Lib.Framework.EpiGroupBox groupBox1;
		private Erp.BO.JPAPPerBillStmtDataSet JPPaymentStatementDataSet1;
		public Ice.Lib.Framework.EpiUltraGrid GrdList;
		public Ice.Lib.Framework.EpiCombo cmbDueDateCriteria;
		private Ice.Lib.Framework.EpiDateTimeEditor dtSummarizationDate;
		private Ice.Lib.Framework.EpiLabel lblSummarizationDate;
		private Ice.Lib.Framework.EpiDateTimeEditor dtBillingDate;
		private Ice.Lib.Framework.EpiLabel lblBillingDate;
		private System.ComponentModel.IContainer components;

		public DetailPanel()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Designer generated code
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailPanel));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("JPAPPerBillStmtHead", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Company");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PerBillStmtGrpID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("VendorNum");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BillingDate");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SummarizationDate");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BillingNumber");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ReadyToBill");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SummarizationDay");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DueDate");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StartSumDate");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EndSumDate");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AmountToPay");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CalcTaxGlb");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AdjInvoiceNum");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TranDocTypeID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SysRevID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SysRowID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DspBillingDate");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TermsDescription");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BitFlag");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("JPAPPerBillHeadDueDateCriteria");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SummDayTermsCode");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TranDocTypeDescription");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("VendorVendorID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RowMod");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("HeadDtl");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("HeadPay");
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
			this.btnKeyField = new Ice.Lib.Framework.EpiButton();
			this.txtKeyField = new Ice.Lib.Framework.EpiTextBox();
			this.groupBox1 = new Ice.Lib.Framework.EpiGroupBox();
			this.dtSummarizationDate = new Ice.Lib.Framework.EpiDateTimeEditor();
			this.lblSummarizationDate = new Ice.Lib.Framework.EpiLabel();
			this.dtBillingDate = new Ice.Lib.Framework.EpiDateTimeEditor();
			this.lblBillingDate = new Ice.Lib.Framework.EpiLabel();
			this.JPPaymentStatementDataSet1 = new Erp.BO.JPAPPerBillStmtDataSet();
			this.GrdList = new Ice.Lib.Framework.EpiUltraGrid();
			this.cmbDueDateCriteria = new Ice.Lib.Framework.EpiCombo();
			((System.ComponentModel.ISupportInitialize)(this.txtKeyField)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dtSummarizationDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtBillingDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.JPPaymentStatementDataSet1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.GrdList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbDueDateCriteria)).BeginInit();
			this.SuspendLayout();
			// 
			// btnKeyField
			// 
			this.btnKeyField.DBColumn = "SearchScreen";
			this.btnKeyField.EpiBinding = "JPAPPerBillStmtGrp.SearchScreen";
			this.btnKeyField.EpiGuid = "9d23bb59-ae37-4fca-9a3a-bd97b548cc98";
			this.btnKeyField.EpiKeyField = true;
			this.btnKeyField.Location = new System.Drawing.Point(123, 16);
			this.btnKeyField.Name = "btnKeyField";
			this.btnKeyField.Size = new System.Drawing.Size(96, 22);
			this.btnKeyField.TabIndex = 0;
			this.btnKeyField.TabStop = false;
			resources.ApplyResources(this.btnKeyField, "btnKeyField");
			this.btnKeyField.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
			// 
			// txtKeyField
			// 
			resources.ApplyResources(appearance1, "appearance1");
			this.txtKeyField.Appearance = appearance1;
			this.txtKeyField.AutoSize = false;
			this.txtKeyField.DBColumn = "PerBillStmtGrpID";
			this.txtKeyField.EpiBinding = "JPAPPerBillStmtGrp.PerBillStmtGrpID";
			this.txtKeyField.EpiGuid = "46567b2e-6bc0-4967-be35-a0ec6843838f";
			this.txtKeyField.EpiKeyField = true;
			this.txtKeyField.EpiLabel = "btnKeyField";
			this.txtKeyField.Location = new System.Drawing.Point(225, 17);
			this.txtKeyField.Name = "txtKeyField";
			this.txtKeyField.Size = new System.Drawing.Size(144, 20);
			this.txtKeyField.TabIndex = 1;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.dtSummarizationDate);
			this.groupBox1.Controls.Add(this.lblSummarizationDate);
			this.groupBox1.Controls.Add(this.dtBillingDate);
			this.groupBox1.Controls.Add(this.lblBillingDate);
			this.groupBox1.Controls.Add(this.btnKeyField);
			this.groupBox1.Controls.Add(this.txtKeyField);
			this.groupBox1.EpiGuid = "810241f6-e91e-4112-be62-f77982737f3c";
			this.groupBox1.Location = new System.Drawing.Point(6, 6);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(456, 104);
			this.groupBox1.TabIndex = 0;
			// 
			// dtSummarizationDate
			// 
			appearance2.ForeColorDisabled = System.Drawing.SystemColors.WindowText;
			resources.ApplyResources(appearance2, "appearance2");
			this.dtSummarizationDate.Appearance = appearance2;
			this.dtSummarizationDate.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.Year;
			this.dtSummarizationDate.DBColumn = "SummarizationDate";
			this.dtSummarizationDate.EpiBinding = "JPAPPerBillStmtGrp.SummarizationDate";
			this.dtSummarizationDate.EpiGuid = "2a033d4f-009d-4198-9d4a-72e7d58fda73";
			this.dtSummarizationDate.EpiLabel = "lblSummarizationDate";
			this.dtSummarizationDate.Location = new System.Drawing.Point(225, 43);
			this.dtSummarizationDate.Name = "dtSummarizationDate";
			this.dtSummarizationDate.TabIndex = 3;
			this.dtSummarizationDate.Value = null;
			// 
			// lblSummarizationDate
			// 
			resources.ApplyResources(appearance3, "appearance3");
			this.lblSummarizationDate.Appearance = appearance3;
			this.lblSummarizationDate.EpiGuid = "83cc229d-34dd-4255-8807-359870ce0819";
			this.lblSummarizationDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.lblSummarizationDate.Location = new System.Drawing.Point(12, 44);
			this.lblSummarizationDate.Name = "lblSummarizationDate";
			this.lblSummarizationDate.Size = new System.Drawing.Size(207, 20);
			this.lblSummarizationDate.TabIndex = 2;
			resources.ApplyResources(this.lblSummarizationDate, "lblSummarizationDate");
			// 
			// dtBillingDate
			// 
			appearance4.ForeColorDisabled = System.Drawing.SystemColors.WindowText;
			this.dtBillingDate.Appearance = appearance4;
			this.dtBillingDate.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.Year;
			this.dtBillingDate.DBColumn = "BillingDate";
			this.dtBillingDate.EpiBinding = "JPAPPerBillStmtGrp.BillingDate";
			this.dtBillingDate.EpiGuid = "77f757c9-cdad-4468-9421-5bbdb2c70b84";
			this.dtBillingDate.EpiLabel = "lblBillingDate";
			this.dtBillingDate.Location = new System.Drawing.Point(225, 70);
			this.dtBillingDate.Name = "dtBillingDate";
			this.dtBillingDate.TabIndex = 5;
			this.dtBillingDate.Value = null;
			// 
			// lblBillingDate
			// 
			resources.ApplyResources(appearance5, "appearance5");
			this.lblBillingDate.Appearance = appearance5;
			this.lblBillingDate.EpiGuid = "1830713a-6734-47fe-9150-e117ac3892d8";
			this.lblBillingDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.lblBillingDate.Location = new System.Drawing.Point(12, 70);
			this.lblBillingDate.Name = "lblBillingDate";
			this.lblBillingDate.Size = new System.Drawing.Size(207, 20);
			this.lblBillingDate.TabIndex = 4;
			resources.ApplyResources(this.lblBillingDate, "lblBillingDate");
			// 
			// JPPaymentStatementDataSet1
			// 
			this.JPPaymentStatementDataSet1.DataSetName = "JPPaymentStatementDataSet";
			this.JPPaymentStatementDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// GrdList
			// 
			this.GrdList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.GrdList.BaseCurrencyCols = new string[0];
			this.GrdList.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.GrdList.DataMember = "JPAPPerBillStmtHead";
			this.GrdList.DataSource = this.JPPaymentStatementDataSet1;
			this.GrdList.DisabledColumns = new string[0];
			ultraGridColumn1.Header.VisiblePosition = 12;
			ultraGridColumn1.Hidden = true;
			ultraGridColumn2.Header.VisiblePosition = 13;
			ultraGridColumn2.Hidden = true;
			ultraGridColumn3.Header.VisiblePosition = 15;
			ultraGridColumn3.Hidden = true;
			ultraGridColumn4.Header.VisiblePosition = 16;
			ultraGridColumn4.Hidden = true;
			ultraGridColumn5.Header.VisiblePosition = 14;
			ultraGridColumn5.Hidden = true;
			resources.ApplyResources(ultraGridColumn6.Header, "ultraGridColumn6.Header");
			ultraGridColumn6.Header.VisiblePosition = 6;
			ultraGridColumn6.ForceApplyResources = "Header";
			ultraGridColumn7.Header.VisiblePosition = 0;
			ultraGridColumn8.Header.VisiblePosition = 18;
			ultraGridColumn8.Hidden = true;
			resources.ApplyResources(ultraGridColumn9.Header, "ultraGridColumn52.Header");
			ultraGridColumn9.Header.VisiblePosition = 5;
			ultraGridColumn9.ForceApplyResources = "Header";
			ultraGridColumn10.Header.VisiblePosition = 7;
			resources.ApplyResources(ultraGridColumn10.Header, "ultraGridColumn9.Header");
			ultraGridColumn10.ForceApplyResources = "Header";
			ultraGridColumn11.Header.VisiblePosition = 8;
			resources.ApplyResources(ultraGridColumn11.Header, "ultraGridColumn10.Header");
			ultraGridColumn11.ForceApplyResources = "Header";
			resources.ApplyResources(ultraGridColumn12.Header, "ultraGridColumn11.Header");
			ultraGridColumn12.Header.VisiblePosition = 10;
			ultraGridColumn12.ForceApplyResources = "Header";
			ultraGridColumn13.Header.VisiblePosition = 9;
			resources.ApplyResources(ultraGridColumn13.Header, "ultraGridColumn54.Header");
			ultraGridColumn13.ForceApplyResources = "Header";
			resources.ApplyResources(ultraGridColumn14.Header, "ultraGridColumn12.Header");
			ultraGridColumn14.Header.VisiblePosition = 11;
			ultraGridColumn14.ForceApplyResources = "Header";
			ultraGridColumn15.Header.VisiblePosition = 17;
			ultraGridColumn15.Hidden = true;
			ultraGridColumn16.Header.VisiblePosition = 20;
			ultraGridColumn16.Hidden = true;
			ultraGridColumn17.Header.VisiblePosition = 19;
			ultraGridColumn17.Hidden = true;
			ultraGridColumn18.Header.VisiblePosition = 2;
			resources.ApplyResources(ultraGridColumn18.Header, "ultraGridColumn15.Header");
			ultraGridColumn18.ForceApplyResources = "Header";
			ultraGridColumn19.Header.VisiblePosition = 4;
			ultraGridColumn20.Header.VisiblePosition = 22;
			ultraGridColumn20.Hidden = true;
			ultraGridColumn21.Header.VisiblePosition = 3;
			resources.ApplyResources(ultraGridColumn21.Header, "ultraGridColumn18.Header");
			ultraGridColumn21.ForceApplyResources = "Header";
			ultraGridColumn22.Header.VisiblePosition = 21;
			ultraGridColumn22.Hidden = true;
			ultraGridColumn23.Header.VisiblePosition = 23;
			ultraGridColumn23.Hidden = true;
			ultraGridColumn24.Header.VisiblePosition = 1;
			ultraGridColumn25.Header.VisiblePosition = 24;
			ultraGridColumn25.Hidden = true;
			ultraGridColumn26.Header.VisiblePosition = 25;
			ultraGridColumn27.Header.VisiblePosition = 26;
			ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn22,
            ultraGridColumn23,
            ultraGridColumn24,
            ultraGridColumn25,
            ultraGridColumn26,
            ultraGridColumn27});
			this.GrdList.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.GrdList.DisplayLayout.MaxBandDepth = 1;
			this.GrdList.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
			this.GrdList.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.GrdList.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.Horizontal;
			this.GrdList.DocCurrencyCols = new string[0];
			this.GrdList.EpiBinding = "JPAPPerBillStmtHead";
			this.GrdList.EpiGuid = "4d5c9039-1f01-431d-8578-2a6d1b30e1cc";
			this.GrdList.Location = new System.Drawing.Point(6, 116);
			this.GrdList.Name = "GrdList";
			this.GrdList.PreserveColSettings = new string[0];
			this.GrdList.Size = new System.Drawing.Size(456, 280);
			this.GrdList.TabIndex = 1;
			resources.ApplyResources(this.GrdList, "GrdList");
			this.GrdList.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnUpdate;
			// 
			// cmbDueDateCriteria
			// 
			this.cmbDueDateCriteria.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			this.cmbDueDateCriteria.DBColumn = "JPAPPerBillHeadDueDateCriteria";
			ultraGridBand2.ColHeadersVisible = false;
			ultraGridBand2.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
			ultraGridBand2.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
			this.cmbDueDateCriteria.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
			this.cmbDueDateCriteria.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
			this.cmbDueDateCriteria.EpiAltSearchMethod = null;
			this.cmbDueDateCriteria.EpiBinding = "JPAPPerBillStmtHead.JPAPPerBillHeadDueDateCriteria";
			this.cmbDueDateCriteria.EpiFieldName = "DueDateCriteria";
			this.cmbDueDateCriteria.EpiGuid = "497670db-fb24-4224-8420-817c4503f069";
			this.cmbDueDateCriteria.EpiTableName = "JPAPPerBillHead";
			this.cmbDueDateCriteria.Location = new System.Drawing.Point(130, 187);
			this.cmbDueDateCriteria.Name = "cmbDueDateCriteria";
			this.cmbDueDateCriteria.RetrieveOnActivate = false;
			this.cmbDueDateCriteria.Size = new System.Drawing.Size(208, 22);
			this.cmbDueDateCriteria.TabIndex = 1;
			this.cmbDueDateCriteria.TabStop = false;
			// 
			// DetailPanel
			// 
			this.Controls.Add(this.GrdList);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.cmbDueDateCriteria);
			this.Name = "DetailPanel";
			this.Size = new System.Drawing.Size(468, 396);
			this.Controls.SetChildIndex(this.cmbDueDateCriteria, 0);
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.GrdList, 0);
			((System.ComponentModel.ISupportInitialize)(this.txtKeyField)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dtSummarizationDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtBillingDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.JPPaymentStatementDataSet1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.GrdList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbDueDateCriteria)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		
		#endregion
	}
}
