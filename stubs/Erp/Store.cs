// Stands in for the ERP server's database: an in-memory store seeded from an XML data file
// (app setting "ErpSeedFile", default erp-seed.xml beside this assembly), and the server's code lists.
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using Erp.BO;
using Ice.Lib.Framework;

namespace Erp.Server
{
    public class Store
    {
        static Store current;
        public static Store Current => current ?? (current = new Store(SeedFile));
        /// <summary>Drops all changes and seeds the store again.</summary>
        public static void Reset() { current = null; }

        public static string SeedFile
        {
            get
            {
                string dir = Path.GetDirectoryName(typeof(Store).Assembly.Location);
                return Path.Combine(dir, ConfigurationManager.AppSettings["ErpSeedFile"] ?? "erp-seed.xml");
            }
        }

        /// <summary>The stored groups, statements and lines.</summary>
        public readonly JPAPPerBillStmtDataSet Data = new JPAPPerBillStmtDataSet();
        public readonly DataTable Company, Vendor, APInvoice, TranDocType, DueDateCriteria;

        public Store(string seedFile)
        {
            Company = Add("Company", "Company,Name,TaxSetupComplete:b");
            Vendor = Add("Vendor", "VendorNum:i,VendorID,Name,PerBill:b,PerBillStatus:i,TermsCode,TermsDescription,DueDateCriteria,DueMonths:i,DueDay:i,DueDays:i,SummDay:i");
            APInvoice = Add("APInvoice", "VendorNum:i,InvoiceNum,InvoiceDate:d,InvoiceAmt:m");
            TranDocType = Add("TranDocType", "TranDocTypeID,Description,SystemTranID");
            DueDateCriteria = Add("DueDateCriteria", "CodeID,CodeDesc");
            Data.ReadXml(seedFile, XmlReadMode.IgnoreSchema);
            foreach (DataTable t in Data.Tables)
                foreach (DataRow r in t.Rows)
                    foreach (DataColumn c in t.Columns)
                        if (r[c] == DBNull.Value) r[c] = c.ColumnName == "SysRowID" ? Guid.NewGuid().ToString() : c.ColumnName == "Company" ? CompanyID : c.DefaultValue;
            Data.AcceptChanges();
        }

        DataTable Add(string name, string spec)
        {
            DataTable t = JPAPPerBillStmtDataSet.AddColumns(new DataTable(name), spec);
            Data.Tables.Add(t);
            return t;
        }

        public static string Q(object v) => "'" + Convert.ToString(v).Replace("'", "''") + "'";
        public string CompanyID => Company.Rows.Count > 0 ? (string)Company.Rows[0]["Company"] : "";

        public DataRow Group(string id) => Data.JPAPPerBillStmtGrp.Select("PerBillStmtGrpID = " + Q(id)).FirstOrDefault();
        public DataRow[] Heads(string grp) => Data.JPAPPerBillStmtHead.Select("PerBillStmtGrpID = " + Q(grp), "VendorNum");
        public DataRow Head(string grp, int vendor) => Data.JPAPPerBillStmtHead.Select("PerBillStmtGrpID = " + Q(grp) + " AND VendorNum = " + vendor).FirstOrDefault();
        public DataRow[] Lines(string grp, int vendor) =>
            Data.JPAPPerBillStmtDtl.Select("PerBillStmtGrpID = " + Q(grp) + " AND VendorNum = " + vendor, "APInvHedInvoiceDate, InvoiceNum");
        public DataRow VendorByNum(int num) => Vendor.Select("VendorNum = " + num).FirstOrDefault();
        public DataRow VendorByID(string id) => Vendor.Select("VendorID = " + Q(id)).FirstOrDefault();
        public DataRow DocType(string id) => TranDocType.Select("TranDocTypeID = " + Q(id)).FirstOrDefault();
        public DataRow DefaultDocType => TranDocType.Select("SystemTranID = 'JPAPPB'").FirstOrDefault();

        /// <summary>The due date that follows from a supplier's terms: criteria "D" a number of days after
        /// billing, otherwise a number of months after billing on a day of the month (0 or 31: its last day).</summary>
        public DateTime DueDate(DataRow vendor, DateTime billing)
        {
            billing = billing.Date;
            if ((string)vendor["DueDateCriteria"] == "D") return billing.AddDays((int)vendor["DueDays"]);
            DateTime m = new DateTime(billing.Year, billing.Month, 1).AddMonths((int)vendor["DueMonths"]);
            int last = DateTime.DaysInMonth(m.Year, m.Month), day = (int)vendor["DueDay"];
            DateTime due = m.AddDays((day <= 0 || day > last ? last : day) - 1);
            return due < billing ? due.AddMonths(1) : due;
        }

        /// <summary>A supplier's invoices dated on or before the date that no statement of another group bills.</summary>
        public DataRow[] Unbilled(int vendor, string grp, DateTime upTo)
        {
            var billed = Data.JPAPPerBillStmtDtl.Select("VendorNum = " + vendor + " AND PerBillStmtGrpID <> " + Q(grp))
                .Select(l => ((string)l["InvoiceNum"]).ToUpperInvariant()).ToList();
            return APInvoice.Select("VendorNum = " + vendor, "InvoiceDate, InvoiceNum")
                .Where(i => (DateTime)i["InvoiceDate"] <= upTo.Date && !billed.Contains(((string)i["InvoiceNum"]).ToUpperInvariant())).ToArray();
        }

        /// <summary>Rebuilds a stored statement's lines from its supplier's unbilled invoices up to the group's
        /// summarization date; its amount to pay is their sum and its sum dates their first and last dates.</summary>
        public void Fill(DataRow head)
        {
            string grp = (string)head["PerBillStmtGrpID"];
            int vendor = (int)head["VendorNum"];
            DataRow g = Group(grp);
            foreach (DataRow l in Lines(grp, vendor)) l.Delete();
            DataRow[] inv = g["SummarizationDate"] is DateTime upTo ? Unbilled(vendor, grp, upTo) : new DataRow[0];
            foreach (DataRow i in inv)
            {
                DataRow l = Data.JPAPPerBillStmtDtl.NewRow();
                l["Company"] = head["Company"]; l["PerBillStmtGrpID"] = grp; l["VendorNum"] = vendor;
                l["InvoiceNum"] = i["InvoiceNum"]; l["BillingNumber"] = head["BillingNumber"]; l["SysRowID"] = Guid.NewGuid().ToString();
                l["APInvHedInvoiceDate"] = i["InvoiceDate"]; l["APInvHedInvoiceAmt"] = i["InvoiceAmt"];
                Data.JPAPPerBillStmtDtl.Rows.Add(l);
            }
            head["AmountToPay"] = inv.Sum(i => (decimal)i["InvoiceAmt"]);
            head["StartSumDate"] = inv.Length > 0 ? inv[0]["InvoiceDate"] : DBNull.Value;
            head["EndSumDate"] = inv.Length > 0 ? inv[inv.Length - 1]["InvoiceDate"] : DBNull.Value;
            Data.AcceptChanges();
        }

        /// <summary>Writes the supplier's settings (and the document type's description) into a statement.</summary>
        public void SetVendor(DataRow head, DataRow v)
        {
            Set(head, "VendorNum", v["VendorNum"]); Set(head, "VendorVendorID", v["VendorID"]);
            Set(head, "TermsDescription", v["TermsDescription"]); Set(head, "JPAPPerBillHeadDueDateCriteria", v["DueDateCriteria"]);
            Set(head, "SummarizationDay", v["SummDay"]); Set(head, "SummDayTermsCode", v["TermsCode"]);
        }

        /// <summary>Adds a stored statement for a supplier to a stored group, with its lines (Get Suppliers).</summary>
        public DataRow AddStatement(DataRow g, DataRow v)
        {
            DataRow h = Data.JPAPPerBillStmtHead.NewRow();
            h["Company"] = g["Company"]; h["PerBillStmtGrpID"] = g["PerBillStmtGrpID"]; h["SysRowID"] = Guid.NewGuid().ToString();
            h["BillingDate"] = h["DspBillingDate"] = g["BillingDate"]; h["SummarizationDate"] = g["SummarizationDate"];
            SetVendor(h, v);
            DataRow doc = DefaultDocType;
            if (doc != null) { h["TranDocTypeID"] = doc["TranDocTypeID"]; h["TranDocTypeDescription"] = doc["Description"]; }
            if ((g["BillingDate"] is DateTime ? g["BillingDate"] : g["SummarizationDate"]) is DateTime b) h["DueDate"] = DueDate(v, b);
            Data.JPAPPerBillStmtHead.Rows.Add(h);
            Fill(h);
            return h;
        }

        /// <summary>Rebuilds the lines and amounts of all of a group's statements; false if the group is unknown.</summary>
        public bool Regenerate(string grp)
        {
            if (Group(grp) == null) return false;
            foreach (DataRow h in Heads(grp)) Fill(h);
            return true;
        }

        /// <summary>Deletes a stored group with its statements and lines, or (vendor given) one statement with its lines.</summary>
        public void Delete(string grp, int? vendor)
        {
            string f = "PerBillStmtGrpID = " + Q(grp) + (vendor.HasValue ? " AND VendorNum = " + vendor : "");
            foreach (DataRow r in Data.JPAPPerBillStmtDtl.Select(f).Concat(Data.JPAPPerBillStmtHead.Select(f))) r.Delete();
            if (!vendor.HasValue) foreach (DataRow r in Data.JPAPPerBillStmtGrp.Select(f)) r.Delete();
            Data.AcceptChanges();
        }

        /// <summary>Stores a copy of a screen row (matched by SysRowID, which a new row gets here).</summary>
        public void Put(DataRow r)
        {
            if (string.IsNullOrEmpty(r["SysRowID"] as string)) Set(r, "SysRowID", Guid.NewGuid().ToString());
            DataTable t = Data.Tables[r.Table.TableName];
            DataRow s = t.Select("SysRowID = " + Q(r["SysRowID"])).FirstOrDefault() ?? t.Rows.Add();
            foreach (DataColumn c in t.Columns)
                s[c] = c.ColumnName == "RowMod" ? "" : r[c.ColumnName] == DBNull.Value ? c.DefaultValue : r[c.ColumnName];
            t.AcceptChanges();
        }

        /// <summary>Writes a value only where it differs.</summary>
        public static void Set(DataRow r, string col, object v)
        {
            if (!Equals(r[col], v ?? DBNull.Value)) r[col] = v ?? DBNull.Value;
        }
    }

    /// <summary>The server's code lists: the due-date criteria of periodic billing.</summary>
    public class CodeSource : ICodeSource
    {
        public DataTable GetCodes(string tableName, string fieldName)
        {
            DataTable src = Store.Current.DueDateCriteria;
            return tableName == "JPAPPerBillHead" && fieldName == "DueDateCriteria" ? src.Copy() : src.Clone();
        }
    }
}
