// Stands in for the ERP server's typed data set of periodic-billing payment statements
// (group, supplier statement, invoice line), written by hand.
using System;
using System.Data;

namespace Erp.BO
{
    public class JPAPPerBillStmtDataSet : DataSet
    {
        internal const string GrpCols = "Company,PerBillStmtGrpID,BillingDate:d,SummarizationDate:d,SysRevID:l,SysRowID,BitFlag:i,RowMod,Grp2Head";
        internal const string HeadCols = "Company,PerBillStmtGrpID,VendorNum:i,BillingDate:d,SummarizationDate:d,BillingNumber,ReadyToBill:b,"
            + "SummarizationDay:i,DueDate:d,StartSumDate:d,EndSumDate:d,AmountToPay:m,CalcTaxGlb:b,AdjInvoiceNum,TranDocTypeID,SysRevID:l,SysRowID,"
            + "DspBillingDate:d,TermsDescription,BitFlag:i,JPAPPerBillHeadDueDateCriteria,SummDayTermsCode,TranDocTypeDescription,VendorVendorID,RowMod,HeadDtl,HeadPay";
        internal const string DtlCols = "Company,PerBillStmtGrpID,VendorNum:i,InvoiceNum,BillingNumber,SysRevID:l,SysRowID,BitFlag:i,APInvHedInvoiceDate:d,APInvHedInvoiceAmt:m,RowMod";

        SchemaSerializationMode mode = SchemaSerializationMode.IncludeSchema;

        /// <summary>While set, the tables raise no ColumnChanging: the server's own writes are no user edits.</summary>
        internal bool Quiet;

        public JPAPPerBillStmtDataSet()
        {
            DataSetName = "JPAPPerBillStmtDataSet";
            Tables.Add(new JPAPPerBillStmtGrpDataTable());
            Tables.Add(new JPAPPerBillStmtHeadDataTable());
            Tables.Add(new JPAPPerBillStmtDtlDataTable());
        }

        public override SchemaSerializationMode SchemaSerializationMode { get => mode; set => mode = value; }
        public JPAPPerBillStmtGrpDataTable JPAPPerBillStmtGrp => (JPAPPerBillStmtGrpDataTable)Tables["JPAPPerBillStmtGrp"];
        public JPAPPerBillStmtHeadDataTable JPAPPerBillStmtHead => (JPAPPerBillStmtHeadDataTable)Tables["JPAPPerBillStmtHead"];
        public JPAPPerBillStmtDtlDataTable JPAPPerBillStmtDtl => (JPAPPerBillStmtDtlDataTable)Tables["JPAPPerBillStmtDtl"];

        /// <summary>Adds columns from a spec "Name[:type],...": s string "" (default), d DateTime (null),
        /// i int 0, l long 0, b bool false, m decimal 0.</summary>
        internal static DataTable AddColumns(DataTable t, string spec)
        {
            foreach (string c in spec.Split(','))
            {
                string[] p = c.Split(':');
                char k = p.Length > 1 ? p[1][0] : 's';
                Type type = k == 'd' ? typeof(DateTime) : k == 'i' ? typeof(int) : k == 'l' ? typeof(long)
                    : k == 'b' ? typeof(bool) : k == 'm' ? typeof(decimal) : typeof(string);
                var col = t.Columns.Add(p[0], type);
                col.DefaultValue = k == 'd' ? DBNull.Value : k == 'i' ? 0 : k == 'l' ? 0L : k == 'b' ? false : k == 'm' ? 0m : (object)"";
            }
            return t;
        }

        public abstract class StmtTable : DataTable
        {
            protected StmtTable(string name, string spec) : base(name) { AddColumns(this, spec); }
            /// <summary>
            /// While Quiet is set, the ColumnChanging event is not raised for any column. A
            /// generated typed table raises it on every column change.
            /// </summary>
            protected override void OnColumnChanging(DataColumnChangeEventArgs e)
            {
                if (!(DataSet is JPAPPerBillStmtDataSet ds && ds.Quiet)) base.OnColumnChanging(e);
            }
        }

        public class JPAPPerBillStmtGrpDataTable : StmtTable
        {
            public JPAPPerBillStmtGrpDataTable() : base("JPAPPerBillStmtGrp", GrpCols) { }
            protected override DataRow NewRowFromBuilder(DataRowBuilder b) => new JPAPPerBillStmtGrpRow(b);
            protected override Type GetRowType() => typeof(JPAPPerBillStmtGrpRow);
            protected override DataTable CreateInstance() => new JPAPPerBillStmtGrpDataTable();
        }

        public class JPAPPerBillStmtHeadDataTable : StmtTable
        {
            public JPAPPerBillStmtHeadDataTable() : base("JPAPPerBillStmtHead", HeadCols) { }
            protected override DataRow NewRowFromBuilder(DataRowBuilder b) => new JPAPPerBillStmtHeadRow(b);
            protected override Type GetRowType() => typeof(JPAPPerBillStmtHeadRow);
            protected override DataTable CreateInstance() => new JPAPPerBillStmtHeadDataTable();
        }

        public class JPAPPerBillStmtDtlDataTable : StmtTable
        {
            public JPAPPerBillStmtDtlDataTable() : base("JPAPPerBillStmtDtl", DtlCols) { }
            protected override DataRow NewRowFromBuilder(DataRowBuilder b) => new JPAPPerBillStmtDtlRow(b);
            protected override Type GetRowType() => typeof(JPAPPerBillStmtDtlRow);
            protected override DataTable CreateInstance() => new JPAPPerBillStmtDtlDataTable();
        }

        public class JPAPPerBillStmtGrpRow : DataRow
        {
            internal JPAPPerBillStmtGrpRow(DataRowBuilder b) : base(b) { }
            /// <summary>
            /// In this stub a null value reads as an empty string, and below as 0 or
            /// DateTime.MinValue. A generated typed row throws StrongTypingException when a null
            /// column is read.
            /// </summary>
            public string PerBillStmtGrpID { get => this["PerBillStmtGrpID"] as string ?? ""; set => this["PerBillStmtGrpID"] = value; }
        }

        public class JPAPPerBillStmtHeadRow : DataRow
        {
            internal JPAPPerBillStmtHeadRow(DataRowBuilder b) : base(b) { }
            public int VendorNum { get => this["VendorNum"] is int n ? n : 0; set => this["VendorNum"] = value; }
            public DateTime DueDate { get => this["DueDate"] is DateTime d ? d : DateTime.MinValue; set => this["DueDate"] = value; }
        }

        /// <summary>
        /// Unlike a generated typed row, this row has no typed accessors.
        /// </summary>
        public class JPAPPerBillStmtDtlRow : DataRow
        {
            internal JPAPPerBillStmtDtlRow(DataRowBuilder b) : base(b) { }
        }
    }
}
