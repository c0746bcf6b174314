using System;
using System.Data;

namespace ZalreNor {
    /// <summary>
    /// Typed DataSet of the tables the report forms fill for the Crystal reports. Each nested table
    /// makes its columns in its constructor: strings unless stated, every column nullable, no keys.
    /// Column names are spelled as the forms write them (LadgerName, TotAsseCl included); the forms
    /// read some in another case, which DataTable lookup allows, so no two names differ only by case.
    /// </summary>
    public class reportdata : DataSet {

        public reportdata() {
            DataSetName = "reportdata";
            foreach (DataTable t in new DataTable[] { new DayBookDataTable(), new DtDaybookDetDataTable(),
                new dtmonDataTable(), new dtmondetDataTable(), new InstitutionDataTable(), new dtbankDataTable(),
                new DtBankDetDataTable(), new FinStatDataTable(), new FinStatDetDataTable(),
                new LedgerrptdetDataTable(), new LedgerRptDataTable() })
                Tables.Add(t);
            Tables.Add(new dtQuarterDataTable());
            Tables.Add(new dtQuarterDetDataTable());
        }

        /// <summary>Base of the tables: adds the space-separated string columns.</summary>
        public abstract class Table : DataTable {
            protected Table(string name, string columns) : base(name) {
                foreach (string c in columns.Split(' '))
                    Columns.Add(c, typeof(string));
            }
        }

        /// <summary>
        /// Entries of the day, cash, bank and journal books: every column of the Getdaybook,
        /// GetCashbook, GetBankbook and GetJounralbook results (copied by name as text), then StrDate
        /// and Slno.
        /// </summary>
        public class DayBookDataTable : Table {
            public DayBookDataTable() : base("DayBook", "JouID JouDate DebitId CreditId Instid Narration RecAmount PayAmount RecLedger PayLedger StrDate Slno") { }
        }

        /// <summary>The books' totals (one row).</summary>
        public class DtDaybookDetDataTable : Table {
            public DtDaybookDetDataTable() : base("DtDaybookDet", "TotRec TotPay RecOp PayOp RecCl PayCl FinTotRec FinTotPay") { }
        }

        /// <summary>Lines of the monthly, receipts and payments and trial balance statements.</summary>
        public class dtmonDataTable : Table {
            public dtmonDataTable() : base("dtmon", "LedgerName RecAmount PayAmount") { }
        }

        /// <summary>Their totals and cash and bank balances (one row).</summary>
        public class dtmondetDataTable : Table {
            public dtmondetDataTable() : base("dtmondet", "TotRec TotPay RecOpAmt PayOpAmt BRecOpAmt BPayOpAmt RecClAmt PayClAmt BRecClAmt BPayClAmt FinReTot FinPayTot") { }
        }

        /// <summary>Report header: the getRptInst columns, copied by name; Pagenum is an int as there.</summary>
        public class InstitutionDataTable : Table {
            public InstitutionDataTable() : base("Institution", "Title Place State RptTitle RptSubTitle isline") {
                Columns.Add("Pagenum", typeof(int));
            }
        }

        /// <summary>Bank balances of the "banklist.rpt" subreport, one row per bank ledger.</summary>
        public class dtbankDataTable : Table {
            public dtbankDataTable() : base("dtbank", "LedgerName Opening Closing") { }
        }

        /// <summary>Totals of the bank balances (one row).</summary>
        public class DtBankDetDataTable : Table {
            public DtBankDetDataTable() : base("DtBankDet", "TotOp TotCl isline") { }
        }

        /// <summary>Financial position: one row per ledger.</summary>
        public class FinStatDataTable : Table {
            public FinStatDataTable() : base("FinStat", "Ledger AssetOp LiableOp AssetCl LiableCl") { }
        }

        /// <summary>Financial position totals and the two "As on" dates (one row).</summary>
        public class FinStatDetDataTable : Table {
            public FinStatDetDataTable() : base("FinStatDet", "TotAssetOp TotLiableOp TotAsseCl TotLiableCl Dtfrom DtTo") { }
        }

        /// <summary>Ledger report balances and totals, one row per ledger.</summary>
        public class LedgerrptdetDataTable : Table {
            public LedgerrptdetDataTable() : base("Ledgerrptdet", "Ledgerid LadgerName RecOpAmt PayOpAmt TotRec TotPay RecClAmt PayClAmt FinReTot FinPayTot") { }
        }

        /// <summary>
        /// Ledger report entries: every column of the GetLedgerRpt procedure (copied by name as
        /// values; JouID an int, JouDate a date), then StrDate and Slno.
        /// </summary>
        public class LedgerRptDataTable : Table {
            public LedgerRptDataTable() : base("LedgerRpt", "LedgerId InstId OthLedger RecAmount PayAmount Narration StrDate Slno") {
                Columns.Add("JouID", typeof(int)).SetOrdinal(0);
                Columns.Add("JouDate", typeof(DateTime)).SetOrdinal(1);
            }
        }

        /// <summary>
        /// Quarterly statement: per ledger, the receipts and payments of each month of the quarter
        /// and their totals (the GetQuarterDetails columns).
        /// </summary>
        public class dtQuarterDataTable : Table {
            public dtQuarterDataTable() : base("dtQuarter", "LedgerName Rec1Amt Pay1Amt Rec2Amt Pay2Amt Rec3Amt Pay3Amt RectAmt PaytAmt") { }
        }

        /// <summary>Its three month names and column totals (one row).</summary>
        public class dtQuarterDetDataTable : Table {
            public dtQuarterDetDataTable() : base("dtQuarterDet", "Month1 Month2 Month3 Rec1Amt Pay1Amt Rec2Amt Pay2Amt Rec3Amt Pay3Amt RectAmt PaytAmt") { }
        }
    }
}
