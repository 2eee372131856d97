// Stands in for the ERP client's business-object adapters of periodic billing: the statement
// adapter (screen <-> server) and the periodic-billing supplier search, over the in-memory Store.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Erp.BO;
using Erp.Server;
using Ice.Lib.Framework;
using Ice.Lib.Searches;

namespace Erp.Adapters
{
    public class JPAPPerBillStmtAdapter
    {
        readonly object transaction;
        bool busy;            // set while Update runs: the screen's handlers call back in
        DateTime? pendingDue; // the due date ValidateBillingDate just handed back

        public JPAPPerBillStmtAdapter(object transaction) { this.transaction = transaction; }

        /// <summary>The screen's working copy.</summary>
        public JPAPPerBillStmtDataSet JPPaymentStatementData { get; } = new JPAPPerBillStmtDataSet();
        JPAPPerBillStmtDataSet D => JPPaymentStatementData;
        static Store S => Store.Current;

        /// <summary>
        /// Always reports a connection without contacting anything, whereas the real adapter's
        /// BOConnect connects to the server business object and reports whether that worked.
        /// </summary>
        public bool BOConnect() => true;

        public bool GetByID(string id)
        {
            DataRow g = S.Group(id ?? "");
            if (g == null) return false;
            id = Str(g, "PerBillStmtGrpID");
            RemoveLocal(id, null);
            string f = "PerBillStmtGrpID = " + Store.Q(id);
            foreach (DataTable t in Tables)
                foreach (DataRow r in S.Data.Tables[t.TableName].Select(f, t == D.JPAPPerBillStmtGrp ? "" : "VendorNum"))
                    t.ImportRow(r);
            foreach (DataTable t in Tables) foreach (DataRow r in t.Select(f)) r.AcceptChanges();
            return true;
        }

        /// <summary>
        /// Ignores the paging in the options: every matching group is loaded at once, and morePages
        /// always comes back false.
        /// </summary>
        public void GetRows(SearchOptions options, ref bool morePages)
        {
            foreach (DataRow r in Filter(GroupList(), options).Rows) GetByID(Str(r, "PerBillStmtGrpID"));
            morePages = false;
        }

        public DataSet InvokeSearch(SearchOptions options)
        {
            var ds = new DataSet("JPAPPerBillStmtGrpList");
            ds.Tables.Add(Filter(GroupList(), options));
            return ds;
        }

        static DataTable GroupList()
        {
            DataTable t = JPAPPerBillStmtDataSet.AddColumns(new DataTable("JPAPPerBillStmtGrpList"), "PerBillStmtGrpID,SummarizationDate:d,BillingDate:d");
            foreach (DataRow g in S.Data.JPAPPerBillStmtGrp.Select("", "PerBillStmtGrpID"))
                t.Rows.Add(g["PerBillStmtGrpID"], g["SummarizationDate"], g["BillingDate"]);
            return t;
        }

        /// <summary>Keeps the rows that every where clause of the options selects.</summary>
        internal static DataTable Filter(DataTable t, SearchOptions options)
        {
            var clauses = options?.NamedSearch?.WhereClauses?.Values.Where(w => !string.IsNullOrWhiteSpace(w)).ToList() ?? new List<string>();
            if (clauses.Count == 0) return t;
            DataTable r = t.Clone();
            foreach (DataRow row in t.Select(string.Join(" AND ", clauses.Select(w => "(" + w + ")")))) r.ImportRow(row);
            return r;
        }

        public bool GetNewJPAPPerBillStmtGrp()
        {
            Quietly(() =>
            {
                DataRow g = D.JPAPPerBillStmtGrp.NewRow();
                g["Company"] = S.CompanyID; g["SummarizationDate"] = g["BillingDate"] = DateTime.Today; g["RowMod"] = "A";
                D.JPAPPerBillStmtGrp.Rows.Add(g);
            });
            return true;
        }

        public void GetNewJPAPPerBillStmtHead(string grpID)
        {
            DataRow g = D.JPAPPerBillStmtGrp.Select("PerBillStmtGrpID = " + Store.Q(grpID)).FirstOrDefault() ?? S.Group(grpID ?? "");
            if (string.IsNullOrEmpty(grpID) || g == null) throw new Exception("Choose a saved group first.");
            Quietly(() =>
            {
                DataRow h = D.JPAPPerBillStmtHead.NewRow();
                h["Company"] = S.CompanyID; h["PerBillStmtGrpID"] = g["PerBillStmtGrpID"]; h["RowMod"] = "A";
                h["BillingDate"] = h["DspBillingDate"] = g["BillingDate"]; h["SummarizationDate"] = g["SummarizationDate"];
                DataRow doc = S.DefaultDocType;
                if (doc != null) { h["TranDocTypeID"] = doc["TranDocTypeID"]; h["TranDocTypeDescription"] = doc["Description"]; }
                D.JPAPPerBillStmtHead.Rows.Add(h);
            });
        }

        public void ClearData() { foreach (DataTable t in Tables) t.Clear(); }
        /// <summary>
        /// Does nothing in this stub.
        /// </summary>
        public void ClearList() { }

        /// <summary>Saves the rows with RowMod "A" or "U"; throws with the reason when the server refuses.</summary>
        public bool Update()
        {
            if (busy) return true;
            busy = true;
            try
            {
                var groups = Changed(D.JPAPPerBillStmtGrp);
                var newIDs = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                foreach (DataRow g in groups.Where(IsNew))
                {
                    string id = Str(g, "PerBillStmtGrpID").Trim();
                    if (id == "") throw new Exception("Group ID is required.");
                    if (S.Group(id) != null || !newIDs.Add(id)) throw new Exception("Group " + id + " already exists.");
                }
                var heads = new List<KeyValuePair<DataRow, DataRow>>();
                foreach (DataRow h in Changed(D.JPAPPerBillStmtHead))
                {
                    int num = Num(h);
                    string vid = Str(h, "VendorVendorID").Trim();
                    if (IsNew(h) && num == 0 && vid == "") continue; // no supplier chosen yet: saved once it has one
                    string grp = Str(h, "PerBillStmtGrpID");
                    if (S.Group(grp) == null && !groups.Any(g => SameID(g, grp))) throw new Exception("Group " + grp + " is not saved.");
                    DataRow v = num != 0 ? S.VendorByNum(num) : S.VendorByID(vid);
                    if (v == null) throw new Exception("Supplier " + (num != 0 ? num.ToString() : vid) + " is not found.");
                    if (IsNew(h))
                    {
                        string why = VendorRefusal(v, grp, h);
                        if (why != null) throw new Exception(why);
                        if (heads.Any(p => p.Value == v && SameID(p.Key, grp))) throw new Exception("Supplier " + v["VendorID"] + " is twice in group " + grp + ".");
                    }
                    heads.Add(new KeyValuePair<DataRow, DataRow>(h, v));
                }
                var saved = new List<DataRow>();
                Quietly(() =>
                {
                    foreach (DataRow g in groups) { Store.Set(g, "PerBillStmtGrpID", Str(g, "PerBillStmtGrpID").Trim()); S.Put(g); saved.Add(g); }
                    foreach (var p in heads)
                    {
                        DataRow h = p.Key, v = p.Value;
                        S.SetVendor(h, v);
                        if (h["DspBillingDate"] is DateTime b)
                        {
                            Store.Set(h, "BillingDate", b);
                            if (h["DueDate"] == DBNull.Value) Store.Set(h, "DueDate", S.DueDate(v, b));
                        }
                        DataRow doc = S.DocType(Str(h, "TranDocTypeID"));
                        Store.Set(h, "TranDocTypeDescription", doc?["Description"] ?? "");
                        S.Put(h); saved.Add(h);
                        string f = "PerBillStmtGrpID = " + Store.Q(h["PerBillStmtGrpID"]) + " AND VendorNum = " + h["VendorNum"];
                        foreach (DataRow l in S.Data.JPAPPerBillStmtDtl.Select(f).Concat(D.JPAPPerBillStmtDtl.Select(f + " AND RowMod = ''")))
                            if (!Equals(l["BillingNumber"], h["BillingNumber"])) { l["BillingNumber"] = h["BillingNumber"]; l["RowMod"] = ""; l.AcceptChanges(); }
                    }
                    foreach (DataRow l in Changed(D.JPAPPerBillStmtDtl)) { S.Put(l); saved.Add(l); }
                    foreach (DataRow r in saved) { Store.Set(r, "RowMod", ""); r.AcceptChanges(); }
                    S.Data.AcceptChanges();
                });
                return true;
            }
            finally { busy = false; }
        }

        /// <summary>Deletes a group (with its statements and lines) or a statement (with its lines), on the
        /// server unless never saved, and takes them off the working copy. Lines are refused.</summary>
        public bool Delete(DataRow row)
        {
            if (row == null || row.RowState == DataRowState.Detached) return false;
            string table = row.Table.TableName, grp = Str(row, "PerBillStmtGrpID");
            if (table == "JPAPPerBillStmtDtl") return Refuse("An invoice line can't be deleted on its own; delete its statement or regenerate the group.");
            int? vendor = table == "JPAPPerBillStmtHead" ? Num(row) : (int?)null;
            if (IsNew(row)) { Quietly(() => row.Table.Rows.Remove(row)); return true; } // never saved: nothing hangs on it
            S.Delete(grp, vendor);
            RemoveLocal(grp, vendor);
            return true;
        }

        /// <summary>Adds a statement to the stored group for each unbilled periodic-billing supplier with unbilled
        /// invoices up to the group's summarization date; suppliers already in the group are named in errorMessage.</summary>
        public bool GetSuppliers(string grpID, ref string errorMessage)
        {
            DataRow g = S.Group(grpID ?? "");
            if (g == null) return Refuse("Group " + grpID + " is not saved.");
            DateTime upTo = g["SummarizationDate"] is DateTime d ? d : DateTime.MaxValue;
            var skipped = new List<string>();
            foreach (DataRow v in S.Vendor.Select("PerBill = true AND PerBillStatus = 0", "VendorNum"))
            {
                int num = (int)v["VendorNum"];
                if (S.Unbilled(num, Str(g, "PerBillStmtGrpID"), upTo).Length == 0) continue;
                if (S.Head(Str(g, "PerBillStmtGrpID"), num) != null) skipped.Add(v["VendorID"] + " " + v["Name"]);
                else S.AddStatement(g, v);
            }
            errorMessage = skipped.Count == 0 ? "" : "These suppliers are already in group " + g["PerBillStmtGrpID"]
                + " and were left as they are: " + string.Join("; ", skipped);
            return true;
        }

        public bool ValidateVendorID(string vendorID)
        {
            if (busy) return true;
            vendorID = (vendorID ?? "").Trim();
            if (vendorID == "") return Refuse("Enter a supplier ID.");
            DataRow v = S.VendorByID(vendorID);
            return v == null ? Refuse("Supplier " + vendorID + " is not found.") : CheckVendor(v);
        }

        public bool ValidateVendorNum(int vendorNum)
        {
            if (busy) return true;
            DataRow v = S.VendorByNum(vendorNum);
            return v == null ? Refuse("Supplier number " + vendorNum + " is not found.") : CheckVendor(v);
        }

        /// <summary>Checks the supplier for the statement being edited; a new statement takes it at once, so the
        /// screen's Update that follows (before the value is in the row) already stores it with its supplier.</summary>
        bool CheckVendor(DataRow v)
        {
            DataRow h = EditedHead();
            if (h != null && !IsNew(h) && Num(h) != 0 && !Equals(h["VendorNum"], v["VendorNum"]))
                return Refuse("The supplier of a saved statement can't be changed.");
            string why = VendorRefusal(v, h == null ? "" : Str(h, "PerBillStmtGrpID"), h);
            if (why != null) return Refuse(why);
            if (h != null && IsNew(h)) Quietly(() => { Store.Set(h, "VendorNum", v["VendorNum"]); Store.Set(h, "VendorVendorID", v["VendorID"]); });
            return true;
        }

        /// <summary>Why a supplier can't go on statement h of group grp, or null.</summary>
        string VendorRefusal(DataRow v, string grp, DataRow h)
        {
            int num = (int)v["VendorNum"];
            if (!(bool)v["PerBill"]) return "Supplier " + v["VendorID"] + " is not in periodic billing.";
            bool inGroup = S.Head(grp, num) != null || D.JPAPPerBillStmtHead.Select("PerBillStmtGrpID = " + Store.Q(grp) + " AND VendorNum = " + num).Any(r => r != h);
            return inGroup ? "Supplier " + v["VendorID"] + " is already in group " + grp + "." : null;
        }

        public bool ValidateDueDate(DateTime dueDate)
        {
            if (busy) return true;
            bool computed = pendingDue == dueDate.Date;
            pendingDue = null;
            DataRow h = EditedHead();
            if (computed || h == null || !(BillingDate(h) is DateTime b) || dueDate.Date >= b.Date) return true;
            return Refuse("The due date can't be before the billing date " + b.ToString("yyyy-MM-dd") + ".");
        }

        public bool ValidateReadyToBill(bool readyToBill)
        {
            if (busy || !readyToBill) return true;
            DataRow h = EditedHead();
            if (h == null) return true;
            if (Str(h, "BillingNumber").Trim() == "") return Refuse("A statement needs its billing number before it is ready to bill.");
            return h["DueDate"] != DBNull.Value || Refuse("A statement needs its due date before it is ready to bill.");
        }

        public bool ValidateBillingDate(DateTime billingDate, ref DateTime? dueDate)
        {
            DataRow h = EditedHead();
            if (busy) { dueDate = h?["DueDate"] as DateTime? ?? billingDate; return true; }
            if (h == null) return Refuse("There is no statement to set the billing date of.");
            string grp = Str(h, "PerBillStmtGrpID");
            object sum = (D.JPAPPerBillStmtGrp.Select("PerBillStmtGrpID = " + Store.Q(grp)).FirstOrDefault() ?? S.Group(grp))?["SummarizationDate"] ?? h["SummarizationDate"];
            if (sum is DateTime s && billingDate.Date < s.Date)
                return Refuse("The billing date can't be before the group's summarization date " + s.ToString("yyyy-MM-dd") + ".");
            DataRow v = S.VendorByNum(Num(h)) ?? S.VendorByID(Str(h, "VendorVendorID"));
            if (v == null) return Refuse("Choose the supplier first: the due date follows from its terms.");
            dueDate = pendingDue = S.DueDate(v, billingDate);
            return true;
        }

        public bool CheckJPConsumptionTax()
        {
            DataRow c = S.Company.Rows.Count > 0 ? S.Company.Rows[0] : null;
            return c != null && (bool)c["TaxSetupComplete"] || Refuse("The consumption tax setup of company " + S.CompanyID + " is not complete.");
        }

        // --- helpers ---

        DataTable[] Tables => new DataTable[] { D.JPAPPerBillStmtGrp, D.JPAPPerBillStmtHead, D.JPAPPerBillStmtDtl };
        static string Str(DataRow r, string col) => r[col] as string ?? "";
        static int Num(DataRow r) => r["VendorNum"] is int n ? n : 0;
        static bool IsNew(DataRow r) => r["RowMod"] as string == "A";
        static bool SameID(DataRow r, string id) => string.Equals(Str(r, "PerBillStmtGrpID").Trim(), id, StringComparison.OrdinalIgnoreCase);
        static List<DataRow> Changed(DataTable t) => t.Select("RowMod = 'A' OR RowMod = 'U'").ToList();
        static object BillingDate(DataRow h) => h["DspBillingDate"] is DateTime d ? d : h["BillingDate"];

        /// <summary>
        /// In this stub a refusal shows the message box itself and returns false. The real
        /// adapter's calls throw the server's exception and leave showing it to the caller.
        /// </summary>
        static bool Refuse(string reason)
        {
            ExceptionBox.Show(new UIException(reason));
            return false;
        }

        void Quietly(Action a)
        {
            bool was = D.Quiet;
            D.Quiet = true;
            try { a(); } finally { D.Quiet = was; }
        }

        /// <summary>Takes a group's rows (or one statement's, vendor given) off the working copy.</summary>
        void RemoveLocal(string grp, int? vendor)
        {
            string f = "PerBillStmtGrpID = " + Store.Q(grp) + (vendor.HasValue ? " AND VendorNum = " + vendor : "");
            Quietly(() =>
            {
                foreach (DataTable t in Tables)
                    if (t != D.JPAPPerBillStmtGrp || !vendor.HasValue)
                        foreach (DataRow r in t.Select(f)) t.Rows.Remove(r);
            });
        }

        /// <summary>The statement being edited: the current row of the screen's statement view, else the first changed one.</summary>
        DataRow EditedHead()
        {
            DataRow r = ((transaction as EpiTransaction)?.EpiDataViews?["JPAPPerBillStmtHead"] as EpiDataView)?.CurrentDataRow;
            if (r != null && r.Table == D.JPAPPerBillStmtHead && r.RowState != DataRowState.Detached && r.RowState != DataRowState.Deleted) return r;
            return D.JPAPPerBillStmtHead.Select("RowMod = 'A' OR RowMod = 'U'").FirstOrDefault();
        }
    }

    /// <summary>The periodic-billing supplier search: suppliers in periodic billing, filtered by every where clause.</summary>
    public class JPAPPerBillAdapter : ISearchAdapter
    {
        /// <summary>
        /// The sender is ignored in this stub.
        /// </summary>
        public JPAPPerBillAdapter(object sender) { }

        public DataSet Search(SearchOptions options)
        {
            DataTable t = JPAPPerBillStmtDataSet.AddColumns(new DataTable("JPAPPerBill"), "VendorNum:i,VendorID,Name,PerBillStatus:i,TermsDescription");
            foreach (DataRow v in Store.Current.Vendor.Select("PerBill = true", "VendorID"))
                t.Rows.Add(v["VendorNum"], v["VendorID"], v["Name"], v["PerBillStatus"], v["TermsDescription"]);
            var ds = new DataSet("JPAPPerBillList");
            ds.Tables.Add(JPAPPerBillStmtAdapter.Filter(t, options));
            return ds;
        }
    }
}
