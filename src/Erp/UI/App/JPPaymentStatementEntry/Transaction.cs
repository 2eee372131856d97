/*
 * Runs a payment-statement entry screen over three linked tables: groups, headers under a group,
 * and detail lines under a header, all held in one adapter dataset. TransactionLoad must run
 * first, since it creates the adapter, binds the views, links them parent to child and installs
 * the row rules that every other member relies on. Edits to header columns pass through a
 * ColumnChanging handler that asks the adapter to validate the proposed value, and a failed check
 * throws UIException to reject it. Tool buttons are enabled from a group-view notification that is
 * hooked up when TC is assigned. Save, reload and launch actions run against the current group.
 */
#region

using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using Ice.Lib;
using Ice.Lib.ExtendedProps;
using Ice.Lib.Framework;
using Ice.Lib.Searches;
using Infragistics.Win.UltraWinToolbars;
using Erp.Shared;
using Erp.Adapters;
using Erp.BO;

#endregion

namespace Erp.UI.App.JPPaymentStatementEntry
{
	public class Transaction : EpiMultiViewTransaction
	{
		/// <summary />
		public RootToolsCollection TC
		{
			// Assigning the toolbar collection also subscribes the group-view notification
			// handler, which indexes into TC, so tool states track the current group only after
			// this setter has run.
			set
			{
				tc = value;
				PaymentStatementGrpView.EpiViewNotification += paymentStatementGrpView_EpiViewNotification;
			}
			get { return tc; }
		}
		#region constructor
		public Transaction(System.Object Sender) : base(Sender) { }
		#endregion constructor

		#region Properties and Class Members
		/// <summary>
		/// Created and connected in TransactionLoad; every member that touches the adapter depends
		/// on that having run.
		/// </summary>
		Erp.Adapters.JPAPPerBillStmtAdapter adapter;
		Infragistics.Win.UltraWinToolbars.RootToolsCollection tc;
		public Ice.Lib.Framework.EpiDataView PaymentStatementGrpView = new Ice.Lib.Framework.EpiDataView(true, "NewJPAPPerBillStmtGrp", "New");
		public Ice.Lib.Framework.EpiDataView PaymentStatementHeadView = new Ice.Lib.Framework.EpiDataView(true, "NewJPAPPerBillStmtHead", "New");
		/// <summary>
		/// Unlike the two views above, this one is built empty and only gets its table and parent
		/// link in TransactionLoad.
		/// </summary>
		private Ice.Lib.Framework.EpiDataView PaymentStatementDtlView = new Ice.Lib.Framework.EpiDataView();

		/// <summary>
		/// Casts the view's current row; a null here is what the HasRow checks below treat as "no
		/// current row".
		/// </summary>
		private BO.JPAPPerBillStmtDataSet.JPAPPerBillStmtGrpRow paymentStatementGrp
		{
			get { return (Erp.BO.JPAPPerBillStmtDataSet.JPAPPerBillStmtGrpRow)this.PaymentStatementGrpView.CurrentDataRow; }
		}
		private BO.JPAPPerBillStmtDataSet.JPAPPerBillStmtHeadRow paymentStatementHead
		{
			get { return (Erp.BO.JPAPPerBillStmtDataSet.JPAPPerBillStmtHeadRow)this.PaymentStatementHeadView.CurrentDataRow; }
		}
		private BO.JPAPPerBillStmtDataSet.JPAPPerBillStmtDtlRow paymentStatementDtl
		{
			get { return (Erp.BO.JPAPPerBillStmtDataSet.JPAPPerBillStmtDtlRow)this.PaymentStatementDtlView.CurrentDataRow; }
		}
		public bool paymentStatementGrpHasRow()
		{
			return (this.paymentStatementGrp != null);
		}
		public bool paymentStatementHeadHasRow()
		{
			return (this.paymentStatementHead != null);
		}
		public bool paymentStatementDtlHasRow()
		{
			return (this.paymentStatementDtl != null);
		}
		/// <summary>
		/// Returns an empty string when there is no current group, and callers use IsNullOrEmpty on
		/// this to mean "nothing selected".
		/// </summary>
		private string currentGrpID()
		{
			string sId = string.Empty;
			if (this.paymentStatementGrpHasRow())
			{
				sId = this.paymentStatementGrp.PerBillStmtGrpID;
			}

			return sId;
		}
		/// <summary>
		/// Returns 0 when no header row is current.
		/// </summary>
		public int currentVendorNum()
		{
			int vendorNum = 0;
			if (this.paymentStatementHeadHasRow())
			{
				vendorNum = this.paymentStatementHead.VendorNum;
			}

			return vendorNum;
		}
		#endregion

		#region Transaction members
		/// <summary>
		/// Order matters here: the adapter must be connected before its tables are bound to views,
		/// the views must be bound before SetParentView links them, and the links come before the
		/// row rules that act on them.
		/// </summary>
		public override void TransactionLoad()
		{
			adapter = new Erp.Adapters.JPAPPerBillStmtAdapter(this);
			adapter.BOConnect();
			KeyFieldName = "PerBillStmtGrpID";
			MainDataView = PaymentStatementGrpView;
			ForceFilterOntoGrandchildViews = true;
			// Load the form each EpiDataView component with the applicable dataset table.
			loadEpiDataView(PaymentStatementGrpView, "JPAPPerBillStmtGrp", adapter.JPPaymentStatementData.JPAPPerBillStmtGrp, true);
			loadEpiDataView(PaymentStatementHeadView, "JPAPPerBillStmtHead", adapter.JPPaymentStatementData.JPAPPerBillStmtHead, true);
			loadEpiDataView(PaymentStatementDtlView, "JPAPPerBillStmtDtl", adapter.JPPaymentStatementData.JPAPPerBillStmtDtl, true);
			// With ADO.NET constraint checking off, the dataset accepts rows that break its keys
			// or relations, so child rows can sit in the tables without their keys being enforced.
			adapter.JPPaymentStatementData.EnforceConstraints = false;
			//  Create Relations on the rowset objects in each EpiDataView to define parent/child relationship
			PaymentStatementHeadView.SetParentView(PaymentStatementGrpView, "PerBillStmtGrpID", "PerBillStmtGrpID");
			// Detail rows are matched on both group ID and vendor number, so a detail line shows
			// only under the header with the same group and vendor.
			PaymentStatementDtlView.SetParentView(PaymentStatementHeadView, new String[] { "PerBillStmtGrpID", "VendorNum" }, new String[] { "PerBillStmtGrpID", "VendorNum" });
			// ColumnChanging fires before a proposed value is stored, so an exception thrown from
			// the handler stops the assignment and the old value stays.
			adapter.JPPaymentStatementData.JPAPPerBillStmtHead.ColumnChanging += new DataColumnChangeEventHandler(JPAPPerBillStmtHead_ColumnChanging);
			ViewChangeAsRowChange = false;
			EpiViewChanging += new EpiViewChanging(Transaction_EpiViewChanging);

			setupRowRules();
		}
		#region Post-Row Validation

		/// <summary>
		/// Saves pending edits whenever the view changes; if the save fails, the failure is raised
		/// as UIException instead of carrying on with unsaved changes.
		/// </summary>
		private void Transaction_EpiViewChanging(EpiViewChangingArgs args)
		{
			// This here with make sure we do an update upon a change to the view.
			SetCurrentEvent(TransactionEvent.ViewChanging);
			if (!this.Update())
			{
				throw new UIException();
			}
		}

		/// <summary>
		/// RowMod "A" marks an added row, so the "A" rules below make key and vendor fields
		/// editable only on rows that have not been saved yet.
		/// </summary>
		private void setupRowRules()
		{
			RowRule newPaymentStatementGrpRule = new RowRule("RowMod", RuleCondition.Equal, "A");
			newPaymentStatementGrpRule.AddAction(RuleAction.AddControlSettings(this, "JPAPPerBillStmtGrp.PerBillStmtGrpID", SettingStyle.Enable));
			newPaymentStatementGrpRule.AddAction(RuleAction.AddControlSettings(this, "JPAPPerBillStmtGrp.BillingDate", SettingStyle.Enable));
			PaymentStatementGrpView.AddRowRule(newPaymentStatementGrpRule);
			// Repeats the enable on PerBillStmtGrpID and adds SummarizationDate under the same
			// added-row condition.
			RowRule newPaymentStatementGrpRule2 = new RowRule("RowMod", RuleCondition.Equal, "A");
			newPaymentStatementGrpRule2.AddAction(RuleAction.AddControlSettings(this, "JPAPPerBillStmtGrp.PerBillStmtGrpID", SettingStyle.Enable));
			newPaymentStatementGrpRule2.AddAction(RuleAction.AddControlSettings(this, "JPAPPerBillStmtGrp.SummarizationDate", SettingStyle.Enable));
			PaymentStatementGrpView.AddRowRule(newPaymentStatementGrpRule2);
			RowRule newPaymentStatementHeadRule = new RowRule("RowMod", RuleCondition.Equal, "A");
			newPaymentStatementHeadRule.AddAction(RuleAction.AddControlSettings(this, "JPAPPerBillStmtHead.VendorVendorID", SettingStyle.Enable));
			newPaymentStatementHeadRule.AddAction(RuleAction.AddControlSettings(this, "JPAPPerBillStmtHead.SearchVendorID", SettingStyle.Enable));
			PaymentStatementHeadView.AddRowRule(newPaymentStatementHeadRule);
			// A condition of true Equal true always holds, so its actions apply to every row.
			// This makes detail lines always read-only.
			RowRule RO1 = new RowRule(true, RuleCondition.Equal, true);
			RO1.AddAction(RuleAction.DisableRow(this, "JPAPPerBillStmtDtl"));
			PaymentStatementDtlView.AddRowRule(RO1);
			RowRule RO2 = new RowRule("JPAPPerBillStmtHead.BillingNumber", RuleCondition.Equal, string.Empty);
			RO2.AddAction(RuleAction.DisableRow(this, "JPAPPerBillStmtHead"));
			PaymentStatementHeadView.AddRowRule(RO2);
			// Paired with the header rule above: vendor fields open on added headers and are
			// disabled on every other header, so a saved header's vendor cannot be changed.
			RowRule RO3 = new RowRule("RowMod", RuleCondition.NotEqual, "A");
			RO3.AddAction(RuleAction.DisableRow(this, PaymentStatementHeadView.ViewName, new String[] { "VendorVendorID", "SearchVendorID" }));
			PaymentStatementHeadView.AddRowRule(RO3);
			// DueDate stays editable only while ReadyToBill is anything other than true.
			RowRule notReadyToBillRule = new RowRule("JPAPPerBillStmtHead.ReadyToBill", RuleCondition.NotEqual, true);
			notReadyToBillRule.AddAction(RuleAction.AddControlSettings(this, "JPAPPerBillStmtHead.DueDate", SettingStyle.Enable));
			PaymentStatementHeadView.AddRowRule(notReadyToBillRule);
			// As with RO1, this condition always holds, so its actions apply to every header row.
			RowRule rowRuleSummarizationDate = new RowRule(true, RuleCondition.Equal, true);
			rowRuleSummarizationDate.AddAction(RuleAction.AddControlSettings(this, "JPAPPerBillStmtHead.StartSumDate", SettingStyle.Enable));
			rowRuleSummarizationDate.AddAction(RuleAction.AddControlSettings(this, "JPAPPerBillStmtHead.EndSumDate", SettingStyle.Enable));
			rowRuleSummarizationDate.AddAction(RuleAction.AddControlSettings(this, "JPAPPerBillStmtHead.AmountToPay", SettingStyle.Enable));
			rowRuleSummarizationDate.AddAction(RuleAction.AddControlSettings(this, "JPAPPerBillStmtHead.AdjInvoiceNum", SettingStyle.Enable));
			rowRuleSummarizationDate.AddAction(RuleAction.AddControlSettings(this, "JPAPPerBillStmtHead.BillingNumber", SettingStyle.Enable));
			rowRuleSummarizationDate.AddAction(RuleAction.AddControlSettings(this, "JPAPPerBillStmtHead.TermsDescription", SettingStyle.Enable));
			PaymentStatementHeadView.AddRowRule(rowRuleSummarizationDate);
		}
		#endregion
		#endregion

		#region Adapter members

		/// <summary>
		/// Each case first marks the row as modified through setRowMod and then validates the
		/// proposed value through the adapter. A failed check throws UIException, which rejects the
		/// new value.
		/// </summary>
		private void JPAPPerBillStmtHead_ColumnChanging(object sender, DataColumnChangeEventArgs e)
		{
			// Filled only by ValidateBillingDate through its ref parameter.
			DateTime? dueDate = null;
			switch (e.Column.ColumnName)
			{
				#region VendorVendorID
				case "VendorVendorID":
					{
						// Once the vendor passes validation, the row is saved and every view is
						// re-initialised from the group down, so the grid shows what the server
						// returned.
						this.setRowMod(e.Row);
						using (this.PushDisposableStatusText(EpiString.GetString("retrievingData"), true))
						{
							// Shouldn't ever be null, as user has to pick something.
							if (!adapter.ValidateVendorID(e.ProposedValue.ToString()))
							{
								throw new UIException();
							}
							// Force an update of the Grid. 
							this.Update();
							this.NotifyAll(NotifyType.Initialize, PaymentStatementGrpView);
						}
						break;
					}
				#endregion

				case "VendorNum":
					{
						this.setRowMod(e.Row);
						using (this.PushDisposableStatusText(EpiString.GetString("retrievingData"), true))
						{
							int vendorNum = 0;
							// A value that is not numeric, such as an empty string, returns at
							// once, and the value is accepted without validation.
							if (!int.TryParse(e.ProposedValue.ToString(), out vendorNum))
							{
								return;
							}

							if (!adapter.ValidateVendorNum(vendorNum))
							{
								throw new UIException();
							}
							// Force an update of the Grid. 
							this.Update();
							this.NotifyAll(NotifyType.Initialize, PaymentStatementGrpView);
						}
						break;
					}

				#region DueDate
				case "DueDate":
					{
						this.setRowMod(e.Row);
						using (this.PushDisposableStatusText(EpiString.GetString("retrievingData"), true))
						{
							// The value goes through its string form; text that does not parse as
							// a date throws FormatException here, not UIException.
							DateTime dueDateVal = Convert.ToDateTime(e.ProposedValue.ToString());
							if (!adapter.ValidateDueDate(dueDateVal))
							{
								throw new UIException();
							}
						}
						break;
					}
				#endregion
				#region ReadyToBill
				case "ReadyToBill":
					{
						this.setRowMod(e.Row);
						using (this.PushDisposableStatusText(EpiString.GetString("retrievingData"), true))
						{
							bool readyToBill = Convert.ToBoolean(e.ProposedValue.ToString());
							if (!adapter.ValidateReadyToBill(readyToBill))
							{
								throw new UIException();
							}
						}
						break;
					}
				#endregion
				#region BillingDate
				case "DspBillingDate":
					{
						this.setRowMod(e.Row);
						using (this.PushDisposableStatusText(EpiString.GetString("retrievingData"), true))
						{
							DateTime billingDate = Convert.ToDateTime(e.ProposedValue.ToString());
							// On success the adapter returns a due date through dueDate, and it is
							// written onto the current header row.
							if (!adapter.ValidateBillingDate(billingDate, ref dueDate))
							{
								throw new UIException();
							}

							paymentStatementHead.BeginEdit();
							// Setting DueDate on the header table raises ColumnChanging again,
							// this time for "DueDate", so the due date derived from the billing
							// date also passes through ValidateDueDate.
							paymentStatementHead.DueDate = dueDate.Value;
							paymentStatementHead.EndEdit();
						}
						break;
					}
				#endregion
				#region CalcTaxGlb
				case "CalcTaxGlb":
					{
						this.setRowMod(e.Row);
						using (this.PushDisposableStatusText(EpiString.GetString("retrievingData"), true))
						{
							bool calcTaxGlb = Convert.ToBoolean(e.ProposedValue.ToString());
							// Only turning the flag on is checked against the consumption-tax
							// setup; turning it off is always accepted.
							if (calcTaxGlb)
							{
								if (!adapter.CheckJPConsumptionTax())
								{
									throw new UIException();
								}
							}
						}
						break;
					}
					#endregion
			}
		}
		protected override bool adapterGetByID(String id)
		{
			return adapter.GetByID(id);
		}
		protected override void adapterGetRows(SearchOptions o, ref bool morePages)
		{
			adapter.GetRows(o, ref morePages);
		}
		protected override bool adapterUpdate()
		{
			return adapter.Update();
		}
		/// <summary>
		/// Deletes the row passed in first, then keeps taking the first selected row of LastView.
		/// The loop ends only when LastView.SelectedRows is empty or a delete fails, and after each
		/// successful delete the matching detail rows are removed from the local dataset.
		/// </summary>
		protected override bool adapterDelete(DataRow dr)
		{
			string vendorNum = string.Empty;
			bool rtnCode = false;
			bool notFirst = false;
			// Read once before any row is deleted, so every deleted row uses the same group ID.
			string grpID = currentGrpID();

			while (LastView.SelectedRows.Count > 0)
			{
				DataRow oRow = null;
				if (!notFirst)
				{
					oRow = dr;
					notFirst = true;
				}
				else
				{
					oRow = LastView.SelectedRows[0].Row;
				}

				// vendorNum is set only for header deletes. For a group delete it stays empty, and
				// deleteChilds reads empty as "all vendors in the group".
				if (dr.Table.TableName.Equals("JPAPPerBillStmtHead", StringComparison.InvariantCultureIgnoreCase))
				{
					vendorNum = oRow["VendorNum"].ToString();
				}
				rtnCode = adapter.Delete(oRow);
				if (!(rtnCode))
				{
					break;
				}
				deleteChilds(oRow.Table.TableName, grpID, vendorNum);
			}
			return rtnCode;
		}
		/// <summary>
		/// Does nothing when no detail row is current or when the deleted row was itself a detail
		/// row. Example: deleting header vendor 105 in group G1 removes only G1 detail rows with
		/// VendorNum "105", while deleting group G1 removes every G1 detail row.
		/// </summary>
		private void deleteChilds(string tableName, string grpID, string vendorNum)
		{
			if (!paymentStatementDtlHasRow() || tableName.Equals("JPAPPerBillStmtDtl", StringComparison.InvariantCultureIgnoreCase))
			{
				return;
			}

			// Walks backwards because Remove shifts the rows after the removed one down, so
			// counting down still visits each remaining row exactly once.
			for (int iLoop = adapter.JPPaymentStatementData.JPAPPerBillStmtDtl.Rows.Count - 1; iLoop > -1; iLoop--)
			{
				DataRow dlRow = adapter.JPPaymentStatementData.JPAPPerBillStmtDtl.Rows[iLoop];
				if (dlRow["PerBillStmtGrpID"].ToString().Equals(grpID, StringComparison.InvariantCultureIgnoreCase))
				{
					// Both keys are compared as strings, ignoring case.
					if (String.IsNullOrEmpty(vendorNum) || dlRow["VendorNum"].ToString().Equals(vendorNum, StringComparison.InvariantCultureIgnoreCase))
					{
						adapter.JPPaymentStatementData.JPAPPerBillStmtDtl.Rows.Remove(dlRow);
					}
				}
			}
		}
		protected override void adapterInvokeSearch(SearchOptions o)
		{
			SearchResult = adapter.InvokeSearch(o);
		}

		protected override void OnButtonClick(string EpiBinding)
		{
			switch (EpiBinding)
			{
				// Opens the group search as a dialog in list mode, then refreshes the form with
				// whatever was picked.
				case "JPAPPerBillStmtGrp.SearchScreen":
					SearchOptions searchOptions = new SearchOptions(SearchMode.ShowDialog);
					searchOptions.DataSetMode = DataSetMode.ListDataSet;
					InvokeSearch(searchOptions);
					this.Refresh();
					break;

				case "JPAPPerBillStmtHead.SearchVendorID":
					InvokeSearchVendorID();
					break;
			}
		}

		protected override bool adapterGetNew()
		{
			return adapter.GetNewJPAPPerBillStmtGrp();
		}
		/// <summary>
		/// Returns true without adding anything if a new, unsaved header already exists. Otherwise
		/// pending changes are saved first, and false is returned if the save, the confirmation or
		/// the add fails.
		/// </summary>
		public bool GetNewJPAPPerBillStmtHead()
		{
			// If Row is new and not updated return so we don't create another new row.
			if (this.isNewRow(PaymentStatementHeadView))
			{
				return true;
			}

			// Save rows with any changes
			if (!this.Update())
			{
				return false;
			}

			if (!ConfirmAddNew(false))
			{
				return false;
			}

			// Re-use status text...
			using (this.PushDisposableStatusText(EpiString.GetString("getNew"), true))
			{
				try
				{
					// Add
					adapter.GetNewJPAPPerBillStmtHead(this.currentGrpID());
					OnDataChanged();
				}
				catch (Exception x)
				{
					ExceptionBox.Show(x);
					return false;
				}

				// fire off Notification so change is propagated to grid...supposedly this is unnecessary, but it is required
				PaymentStatementHeadView.Notify(new EpiNotifyArgs(this, PaymentStatementHeadView.dataView.Count - 1, Ice.Lib.Framework.EpiTransaction.NotifyType.AddRow));
			}

			return true;
		}
		/// <summary>
		/// Empties both the data and list datasets, then notifies every view so bound controls show
		/// the empty state.
		/// </summary>
		protected override void adapterClearDataSets()
		{
			adapter.ClearData();
			adapter.ClearList();
			NotifyAll();
		}
		#endregion

		#region Button Logic from transjp
		/// <summary>
		/// setup row as modified rows.
		/// </summary>
		/// <param name="dr">new or updated row</param>
		private void setRowMod(DataRow dr)
		{
			dr.BeginEdit();
			if (dr["RowMod"].ToString() != "A" && dr["RowMod"].ToString() != "U")
			{
				dr["RowMod"] = "U";
			}
			dr.EndEdit();
		}

		/// <summary>
		/// For supplier lookup.
		/// </summary>
		public void InvokeSearchVendorID()
		{
			try
			{
				SearchOptions lSearch = new SearchOptions(SearchMode.ShowDialog);
				lSearch.DataSetMode = DataSetMode.RowsDataSet;
				lSearch.SelectMode = SelectMode.SingleSelect;
				lSearch.NamedSearch.WhereClauses.Add("BaseList", "PerBillStatus = 0");                    // UnBilled Status.

				object result = ProcessCaller.LaunchSearch(this, "JPAPPerBillAdapter", lSearch);
				if (result is DataSet)
				{
					DataSet lResults = (DataSet)result;
					if (lResults.Tables[0].Rows.Count > 0)
					{
						paymentStatementHead.VendorNum = Convert.ToInt32(lResults.Tables[0].Rows[0]["VendorNum"].ToString());
					}
				}
			}
			catch (UIException)
			{ }
			catch (Exception x)
			{
				ExceptionBox.Show(x);
			}
		}

		/// <summary>
		/// Retrieves the suppliers for the current group and reloads it.
		/// </summary>
		public void GetSuppliers()
		{
			string errorMessage = string.Empty;
			try
			{
				string id = currentGrpID();
				// Goes ahead only when a group is selected, pending edits save, and the adapter's
				// supplier fetch succeeds, in that order.
				if (!string.IsNullOrEmpty(id) && this.Update() && adapter.GetSuppliers(currentGrpID(), ref errorMessage))
				{
					id = currentGrpID();
					// Reloads the group from the server so the fetched suppliers appear in the
					// views.
					adapterClearDataSets();
					adapterGetByID(id);
					NotifyAll(NotifyType.Initialize, PaymentStatementGrpView);

					// A non-empty message from the adapter is shown as information after the
					// reload rather than as an error.
					if (errorMessage != string.Empty)
					{
						throw new UIException(errorMessage);
					}
				}

			}
			catch (UIException exception)
			{
				ExceptionBox.Show(exception, EpiString.GetString("Information"), ExceptionBox.ExceptionBoxIcon.Information);
			}
		}

		/// <summary>
		/// Regenerates the Groups Row details.
		/// </summary>
		public void RegenProcess()
		{
			string oGrpID = currentGrpID();
			if (!this.Update() || string.IsNullOrEmpty(oGrpID))
			{
				return;
			}
			using (this.PushDisposableStatusText(EpiString.GetString("retrievingData"), true))
			{
				LaunchFormOptions lOptions = new LaunchFormOptions();
				lOptions.IsModal = true;
				lOptions.ValueIn = oGrpID;
				ProcessCaller.LaunchForm(this, "Erp.UIProc.JPAPPerBillRegenProcess", lOptions);

				adapterClearDataSets();
				NotifyAll(NotifyType.Initialize, PaymentStatementGrpView);
			}
		}

		/// <summary>
		/// Invokes report printing for the group.
		/// </summary>
		public void PrintStmt(int reportMode)
		{
			if (!this.Update() || string.IsNullOrEmpty(currentGrpID()))
			{
				return;
			}
			using (this.PushDisposableStatusText(EpiString.GetString("retrievingData"), true))
			{
				Hashtable ht = new Hashtable();
				string id = currentGrpID();
				ht.Add("GrpID", id);
				ht.Add("ReportMode", reportMode);
				LaunchFormOptions lOptions = new LaunchFormOptions();
				lOptions.IsModal = true;
				lOptions.ValueIn = ht;
				ProcessCaller.LaunchForm(this, "Erp.UIRpt.JPAPPerBillStmtReport", lOptions);

				if (!string.IsNullOrEmpty(id))
				{
					adapterClearDataSets();
					adapterGetByID(id);
					NotifyAll(NotifyType.Initialize, PaymentStatementGrpView);
				}
			}
		}
		#endregion
		#region Dispose Methods

		/// <summary>
		/// Class Dispose, used to cleanup any manually added event handlers, and manually added components.
		/// </summary>
		public override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try { adapter.JPPaymentStatementData.JPAPPerBillStmtHead.ColumnChanging -= new DataColumnChangeEventHandler(JPAPPerBillStmtHead_ColumnChanging); }
				catch { EpiMessageBox.Show(EpiString.GetString("EventDeregError") + this.Name); }
				try
				{
					this.EpiViewChanging -= new EpiViewChanging(Transaction_EpiViewChanging);
					PaymentStatementGrpView.EpiViewNotification -= new EpiViewNotification(paymentStatementGrpView_EpiViewNotification);
				}
				catch { EpiMessageBox.Show(EpiString.GetString("EventDeregError") + this.Name); }
			}
			base.Dispose(disposing);
		}

		#endregion

		/// <summary>
		/// Header add, supplier fetch, regeneration and both print tools are enabled only while a
		/// group row is current.
		/// </summary>
		private void paymentStatementGrpView_EpiViewNotification(EpiDataView view, EpiNotifyArgs args)
		{
			bool hasGrps = paymentStatementGrpHasRow();

			TC["EpiAddNewNewJPAPPerBillStmtHead"].SharedProps.Enabled = hasGrps;
			TC["GetSuppliersTool"].SharedProps.Enabled = hasGrps;
			TC["RegenTool"].SharedProps.Enabled = hasGrps;
			TC["PrintPropStmtTool"].SharedProps.Enabled = hasGrps;
			TC["PrintFinalStmtTool"].SharedProps.Enabled = hasGrps;
		}
	}
}
