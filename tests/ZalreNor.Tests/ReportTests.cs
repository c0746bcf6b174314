/*
 * Drives each accounts report of Master's menu against a 2023-24 database and checks the rows
 * handed to the report viewer and the lines of the text preview. Start seeds two institutions,
 * five ledgers with openings and six journal entries on its first call only, through one shared
 * AccountsGen, so every test reads the same data. Run opens a form, finds its date pickers, month
 * box, institution list and buttons by field name through reflection, and tolerates names a form
 * lacks. It ticks the institutions asked for, clicks Submit and then Preview, and collects what
 * opened into an Output. Row compares chosen columns of one DataSet row. The remaining tests call
 * AccountsGen's opening-balance queries directly or poke individual controls.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Xunit;

namespace ZalreNor.Tests
{
    /// <summary>
    /// The reports over entries made in Test2324 (2023-24) by Start: institutions 1 NORTH (the
    /// default), 2 SOUTH; ledgers 1 cash (North opens 1000 Dr), 2 bank (5000 / 2000 Dr), 3 fees,
    /// 4 salary, set up for both, 5 rent for none. Entries (debit/credit): 1 05/04 N cash/fees 3000,
    /// 2 10/04 N salary/cash 1200, 3 15/04 N bank/cash 1500, 4 02/05 S bank/fees 2500, 5 20/05 S
    /// salary/bank 800, 6 25/05 N salary/fees 300. Reports run 10/04 to 31/05, for May, or as on 31/05.
    /// </summary>
    public class ReportTests
    {
        /// <summary>
        /// Shared by every test in the class; it is set before seeding starts, and once it is set
        /// Start only opens Master.
        /// </summary>
        static bool made;
        static readonly AccountsGen acc = new AccountsGen();
        /// <summary>
        /// Ledger names whose text occurs in this string are ticked in the Ledger Report, so SALARY
        /// and RENT stay unticked; one test narrows it to cash and then restores it.
        /// </summary>
        static string ledgers = "CASH A/C FEES SBI BANK";
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        /// <summary>
        /// Each field stays null when its window or report never opened, which the no-selection
        /// test asserts.
        /// </summary>
        class Output { public string Title, PreviewTitle; public string[] Lines; public DataSet Data, Bank; public UI Ui = new UI(); }

        /// <summary>Shows Master in 2023-24 and makes the entries once.</summary>
        static Master Start(UI ui)
        {
            Master m = ui.Start(new DateTime(2023, 6, 1));
            // Confirms that a June 2023 date selects the 2023-24 database before any rows are
            // written to it.
            Assert.Equal("Test2324", General.Dbname);
            if (made) return m;
            made = true;
            foreach (string n in new[] { "NORTH", "SOUTH" })
            {
                DataTable i = acc.EmptyInstitute();
                i.Rows.Add(0, n + " SCHOOL", n + " SCHOOL", n + " TOWN", "", n + " ROAD", "", "");
                acc.UpdateInst(i);
            }
            acc.UpdateMainstings(1, "1");
            // Arguments are id, name, group, then North's and South's debit openings; cash alone
            // uses id 1.
            Ledger("1", "CASH A/C", "5", 1000, 0);
            Ledger("0", "SBI BANK", "2", 5000, 2000);
            Ledger("0", "FEES", "0", 0, 0);
            Ledger("0", "SALARY", "0", 0, 0);
            Ledger("0", "RENT", "0", 0, 0);
            // Ledgers 1 to 4 are linked to both institutions; RENT, ledger 5, is linked to
            // neither.
            DataTable links = acc.EmptyIdVal();
            foreach (int l in new[] { 1, 2, 3, 4 }) links.Rows.Add(l);
            acc.UpdateAccountSetup(links, "1");
            acc.UpdateAccountSetup(links, "2");
            // The first argument counts days from 31 March 2023, so 5 is 5 April, 32 is 2 May, 50
            // is 20 May and 55 is 25 May.
            Entry(5, 1, 1, 3, 3000, "fees term one");
            Entry(10, 1, 4, 1, 1200, "april salary");
            Entry(15, 1, 2, 1, 1500, "cash deposited");
            Entry(32, 2, 2, 3, 2500, "fees by cheque");
            Entry(50, 2, 4, 2, 800, "may salary");
            Entry(55, 1, 4, 3, 300, "adjusted");
            return m;
        }

        static void Ledger(string id, string name, string group, decimal north, decimal south)
        {
            DataTable op = acc.EmptyLedgerOpening();
            op.Rows.Add(id, 1, north, "D");
            op.Rows.Add(id, 2, south, "D");
            // The first three letters of the name serve as the code, e.g. "SBI" for SBI BANK.
            acc.UpdateLedger(name.Substring(0, 3), id, name, group, op);
        }

        static void Entry(int day, int inst, int dr, int cr, decimal amt, string nar)
        {
            DataTable j = acc.EmptyJournal();
            j.Rows.Add(0, new DateTime(2023, 3, 31).AddDays(day), inst, dr, cr, amt, nar, 1, 1, DateTime.Now, "");
            acc.UpdateJournal(j);
        }

        static T Field<T>(Form f, string name) where T : class
        {
            FieldInfo fi = f.GetType().GetField(name, Any);
            // Returns null when the form has no field of that name, which lets Run serve forms
            // with different controls; a field of another type makes the cast throw.
            return fi == null ? null : (T)fi.GetValue(f);
        }

        static DataSet Data(ReportDocument r)
        {
            return (DataSet)typeof(ReportDocument).GetField("data", Any).GetValue(r);
        }

        /// <summary>
        /// Opens the report from Master's menu item, clicks Select All and Select None, ticks the
        /// institutions, then clicks Print and Preview.
        /// </summary>
        static Output Run<T>(string item, params int[] insts) where T : Form
        {
            Output o = new Output();
            using (Master m = Start(o.Ui))
            {
                T f = o.Ui.Open<T>(m, item);
                // Range reports name their end picker Dt_to, while reports run as on a date use
                // txtdate.
                DateTimePicker from = Field<DateTimePicker>(f, "dt_frm"), to = Field<DateTimePicker>(f, "Dt_to") ?? Field<DateTimePicker>(f, "txtdate");
                // The Ledger Report passes the pickers' time of day on to the procedures.
                if (from != null) from.Value = new DateTime(2023, 4, 10).AddHours(f is frmrptledger ? 15.5 : 0);
                // 31 May is the end, or the as-on date, for every report.
                if (to != null) to.Value = new DateTime(2023, 5, 31);
                ComboBox month = Field<ComboBox>(f, "cmb_month");
                // Index 4 gives May, as the monthly test's subtitle "May - 2023" shows.
                if (month != null) month.SelectedIndex = 4;
                CheckedListBox list = Field<CheckedListBox>(f, "chk_inst");
                // Select All then Select None exercises both buttons and leaves the list empty, so
                // only the requested institutions end up ticked, and none when insts is empty.
                Field<Button>(f, "bt_selectAll").PerformClick();
                Field<Button>(f, "bt_selectnon").PerformClick();
                for (int i = 0; i < list.Items.Count; i++)
                    if (insts.Contains((int)((DataRowView)list.Items[i])["InstID"])) list.SetItemChecked(i, true);
                if (f is frmrptledger)
                {
                    CheckedListBox led = Field<CheckedListBox>(f, "chk_ledghead");
                    for (int i = 0; i < led.Items.Count; i++)
                        led.SetItemChecked(i, ledgers.Contains(((DataRowView)led.Items[i])["LedgerName"].ToString()));
                }
                o.Ui.Run(x => false, () =>
                {
                    (Field<Button>(f, "Bt_submit") ?? Field<Button>(f, "bt_submit")).PerformClick();
                    Field<Button>(f, "btnpreview").PerformClick();
                });
                // SingleOrDefault gives null when the click opened no window, and throws if two
                // are open.
                frmAccCyrview v = m.MdiChildren.OfType<frmAccCyrview>().SingleOrDefault();
                Frm_Preview p = m.MdiChildren.OfType<Frm_Preview>().SingleOrDefault();
                if (v != null)
                {
                    ReportDocument r = (ReportDocument)v.Cryviwer.ReportSource;
                    o.Title = v.Text;
                    o.Data = Data(r);
                    // Only the monthly and trial-balance reports carry the bank subreport read
                    // here.
                    if (r is rptmonthbank || r is rptTrailbalance) o.Bank = Data(r.Subreports["banklist.rpt"]);
                }
                if (p != null)
                {
                    o.PreviewTitle = p.Text;
                    o.Lines = p.txtrtf.Text.Split('\n');
                }
            }
            return o;
        }

        /// <summary>Checks the named columns of a row against the texts, joined by "|".</summary>
        static void Row(DataSet d, string table, int row, string columns, string values)
        {
            // Columns are separated by spaces, and each cell's text is joined by "|"; DBNull
            // prints as nothing, so "2||1,200.00" means RecAmount is blank.
            Assert.Equal(values, string.Join("|", columns.Split(' ').Select(c => d.Tables[table].Rows[row][c])));
        }

        [Fact]
        public void DayBookCountsCashEntriesOnOneSideAndOthersOnBoth()
        {
            Output o = Run<frmrptDayBook>("Daybook", 1, 2);
            Assert.Equal("Day Book", o.Title);
            // Opening cash 1000 + 3000; receipts 2500 + 800 + 300; payments 1200 + 1500 + 3600; closing 4000 + 3600 - 6300.
            Row(o.Data, "DtDaybookDet", 0, "TotRec TotPay RecOp PayCl FinTotRec FinTotPay", "3,600.00|6,300.00|4,000.00|1,300.00|7,600.00|7,600.00");
            // Entries 2 to 6 fall between 10 April and 31 May; entry 1 on 5 April goes into the
            // opening instead.
            Assert.Equal(5, o.Data.Tables["DayBook"].Rows.Count);
            Row(o.Data, "DayBook", 0, "JouID RecAmount PayAmount RecLedger PayLedger StrDate", "2||1,200.00|SALARY|CASH A/C|10/04/2023");
            Row(o.Data, "Institution", 0, "Title RptTitle Pagenum", "NORTH SCHOOL|DAY BOOK|1");
            Assert.Contains("     4   2 02/05/2023 SBI BANK                      (Dr)          2,500.00", o.Lines);
            Assert.Contains("                            Grand Total                          7,600.00         7,600.00", o.Lines);
        }

        [Fact]
        public void CashBookListsOnlyCashEntries()
        {
            Output o = Run<frm_cashbook>("cashbookmnu", 1);
            Assert.Equal("Cash Book", o.PreviewTitle);
            // North's cash from 10 April opens at 4000 (1000 + 3000); it pays 1200 + 1500 = 2700
            // and receives nothing, closing at 1300.
            Row(o.Data, "DtDaybookDet", 0, "TotRec TotPay RecOp PayCl FinTotRec FinTotPay", "0.00|2,700.00|4,000.00|1,300.00|4,000.00|4,000.00");
            // Entries 2 and 3 are North's only cash entries in the range.
            Assert.Equal(2, o.Data.Tables["DayBook"].Rows.Count);
            Assert.Contains("                           Closing Balance                                        1,300.00", o.Lines);
        }

        [Fact]
        public void BankBookOfOneInstitution()
        {
            Output o = Run<Frm_BankBook>("bankbookmnu", 1);
            // North's bank: 5000 opening, 1500 paid in on 15/04, nothing paid out.
            Row(o.Data, "DtDaybookDet", 0, "TotRec TotPay RecOp PayCl FinTotRec FinTotPay", "1,500.00|0.00|5,000.00|6,500.00|6,500.00|6,500.00");
            // The narration comes back wrapped in brackets.
            Row(o.Data, "DayBook", 0, "JouID RecAmount PayAmount Narration", "3|1,500.00||[cash deposited]");
            Assert.Contains("                            Grand Total                          6,500.00         6,500.00", o.Lines);
        }

        [Fact]
        public void JournalBookLeavesOutCashAndBank()
        {
            Output o = Run<Frm_JounralBook>("journalbookmnu", 1, 2);
            Assert.Equal("Journal Book", o.PreviewTitle);
            // Entry 6, salary against fees, is the only one that touches neither cash nor bank.
            Assert.Equal(1, o.Data.Tables["DayBook"].Rows.Count);
            // The journal book carries no opening or closing balance, so those cells are blank.
            Row(o.Data, "DtDaybookDet", 0, "TotRec TotPay RecOp PayCl FinTotRec", "300.00|300.00|||300.00");
            Assert.Contains("                       To FEES                                                      300.00", o.Lines);
        }

        [Fact]
        public void MonthlyStatementOfMay()
        {
            Output o = Run<frmBankmonthly>("monthlyStatementToolStripMenuItem", 1, 2);
            // May's fees are 2500 + 300 = 2800, and its salary is 800 + 300 = 1100.
            Row(o.Data, "dtmon", 0, "LedgerName RecAmount PayAmount", "FEES|2,800.00|");
            Row(o.Data, "dtmon", 1, "LedgerName RecAmount PayAmount", "SALARY||1,100.00");
            // 1 May: cash 1000 + 3000 - 1200 - 1500, bank 7000 + 1500; 1 June: bank 8500 + 2500 - 800.
            Row(o.Data, "dtmondet", 0, "TotRec TotPay RecOpAmt BRecOpAmt PayClAmt BPayClAmt FinReTot FinPayTot", "2,800.00|1,100.00|1,300.00|8,500.00|1,300.00|10,200.00|12,600.00|12,600.00");
            Row(o.Data, "Institution", 0, "RptSubTitle", "May - 2023");
            Row(o.Bank, "dtbank", 0, "LedgerName Opening Closing", "SBI BANK|8,500.00|10,200.00");
            Assert.Contains("      SBI BANK                                          8,500.00        10,200.00", o.Lines);
        }

        [Fact]
        public void TrialBalanceNetsEachLedgerToTheDate()
        {
            Output o = Run<frmBankTrialBal>("trialBalanceMenu", 1, 2);
            // As on 31 May: fees 3000 + 2500 + 300 = 5800 and salary 1200 + 800 + 300 = 2300.
            Row(o.Data, "dtmon", 0, "LedgerName RecAmount PayAmount", "FEES|5,800.00|");
            Row(o.Data, "dtmon", 1, "LedgerName RecAmount PayAmount", "SALARY||2,300.00");
            // Both sides balance: openings of 1000 cash and 7000 bank plus 5800 fees give 13800,
            // as do closings of 1300 cash and 10200 bank plus 2300 salary.
            Row(o.Data, "dtmondet", 0, "RecOpAmt BRecOpAmt PayClAmt BPayClAmt FinReTot FinPayTot", "1,000.00|7,000.00|1,300.00|10,200.00|13,800.00|13,800.00");
            Row(o.Bank, "DtBankDet", 0, "TotOp TotCl", "7,000.00|10,200.00");
            Assert.Contains("                        Grand Total                    13,800.00        13,800.00", o.Lines);
        }

        [Fact]
        public void FinancialPositionOfOneInstitution()
        {
            Output o = Run<frmBankFinStatus>("financialStatementMenu", 2);
            // South: bank 2000, then 2000 + 2500 - 800; no cash.
            Row(o.Data, "FinStat", 0, "Ledger AssetOp LiableOp AssetCl", "SBI BANK|2,000.00||3,700.00");
            // South has no cash opening or entries, so both cells are blank.
            Row(o.Data, "FinStat", 1, "Ledger AssetOp AssetCl", "CASH A/C||");
            Row(o.Data, "FinStatDet", 0, "TotAssetOp TotAsseCl TotLiableCl Dtfrom DtTo", "2,000.00|3,700.00|0.00|As on 01/04/2023|As on 31/05/2023");
            Row(o.Data, "Institution", 0, "Title", "SOUTH SCHOOL");
            Assert.Contains("                             Total                    2,000.00           0.00       3,700.00           0.00", o.Lines);
        }

        [Fact]
        public void ReceiptAndPaymentBetweenDates()
        {
            Output o = Run<frmrptRecPaySum>("incomeToolStripMenuItem", 1, 2);
            // Salary from 10 April takes in entry 2 dated that day: 1200 + 800 + 300 = 2300.
            Row(o.Data, "dtmon", 1, "LedgerName PayAmount", "SALARY|2,300.00");
            // Receipts of 2800 leave out the 5 April fees, which sit in the 4000 cash opening.
            Row(o.Data, "dtmondet", 0, "TotRec TotPay RecOpAmt BRecOpAmt PayClAmt BPayClAmt FinReTot FinPayTot", "2,800.00|2,300.00|4,000.00|7,000.00|1,300.00|10,200.00|13,800.00|13,800.00");
            Assert.Contains("                    Closing Bank Balance                                10,200.00", o.Lines);
        }

        [Fact]
        public void LedgerReportLeavesOutCashAndBalancesEachLedger()
        {
            Output o = Run<frmrptledger>("ledgerPrintToolStripMenuItem", 1, 2);
            // Cash is ticked too but does not appear, since the Ledger Report leaves it out.
            Assert.Equal("FEES SBI BANK", string.Join(" ", o.Data.Tables["Ledgers"].Rows.Cast<DataRow>().Select(r => r["LedgerName"])));
            // FEES: 3000 Cr before 10/04, then 2500 + 300 Cr, closing 5800 on the debit side.
            Row(o.Data, "Ledgerrptdet", 0, "LadgerName RecOpAmt PayOpAmt TotRec TotPay RecClAmt PayClAmt FinReTot", "FEES||3,000.00|0.00|2,800.00|5,800.00||5,800.00");
            // SBI BANK opens at 5000 + 2000 = 7000, receives 1500 + 2500 = 4000, pays 800 and
            // closes at 10200; 10200 + 800 = 11000.
            Row(o.Data, "Ledgerrptdet", 1, "LadgerName RecOpAmt TotRec TotPay PayClAmt FinPayTot", "SBI BANK|7,000.00|4,000.00|800.00|10,200.00|11,000.00");
            // Two fee entries (4 and 6) plus three bank entries (3, 4 and 5) make five rows.
            Assert.Equal(5, o.Data.Tables["LedgerRpt"].Rows.Count);
            Assert.Contains("     5   2 20/05/2023 By SALARY                                                    800.00", o.Lines);
            Assert.Contains("                                  Grand Total                   11,000.00        11,000.00", o.Lines);
        }

        [Fact]
        public void WithoutInstitutionOrLedgerNothingOpens()
        {
            foreach (string item in new[] { "Daybook", "cashbookmnu", "bankbookmnu", "journalbookmnu", "monthlyStatementToolStripMenuItem", "trialBalanceMenu",
                "financialStatementMenu", "incomeToolStripMenuItem", "ledgerPrintToolStripMenuItem", "quarterlyStatementToolStripMenuItem", "incExpMiniStatementToolStripMenuItem1" })
            {
                // With no institution ticked, neither a report nor a preview opens.
                Output o = Run<Form>(item);
                Assert.Null(o.Data);
                Assert.Null(o.Lines);
                // One message each from the Submit and Preview clicks; the pattern accepts both
                // wordings forms use.
                Assert.Equal(2, o.Ui.Messages.Count);
                Assert.All(o.Ui.Messages, m => Assert.Matches("^Institution (is )?not selected$", m));
            }
            // With only cash ticked, which the Ledger Report leaves out, no ledger counts as
            // selected; the full list is restored at once for the tests that follow.
            ledgers = "CASH A/C";
            Output l = Run<frmrptledger>("ledgerPrintToolStripMenuItem", 2);
            ledgers = "CASH A/C FEES SBI BANK";
            Assert.Equal(new[] { "Ledger is not selected", "Ledger is not selected" }, l.Ui.Messages);
        }

        [Fact]
        public void PageXOfYHidesTheStartPage()
        {
            UI ui = new UI();
            using (Master m = Start(ui))
                foreach (string item in new[] { "bankbookmnu", "journalbookmnu", "cashbookmnu", "Daybook" })
                {
                    Form f = ui.Open<Form>(m, item);
                    Field<CheckBox>(f, "Chkpgno").Checked = true;
                    // Ticking page X of Y hides the start page box, and unticking it shows the box
                    // again.
                    Assert.False(Field<TextBox>(f, "txt_page").Visible);
                    Field<CheckBox>(f, "Chkpgno").Checked = false;
                    Assert.True(Field<TextBox>(f, "txt_page").Visible);
                    f.Close();
                }
        }

        static decimal Net(DataTable t)
        {
            // Rows typed "C" count as negative and all others as positive; OpAmt is parsed from
            // its text.
            return t.Rows.Cast<DataRow>().Sum(r => (r["OpType"].ToString() == "C" ? -1 : 1) * Convert.ToDecimal(r["OpAmt"].ToString()));
        }

        [Fact]
        public void OpeningBalanceCountsEntriesBeforeTheDateOnly()
        {
            using (Start(new UI()))
            {
                DataTable north = acc.EmptyIdVal(), both = acc.EmptyIdVal();
                north.Rows.Add(1); both.Rows.Add(1); both.Rows.Add(2);
                // The 15 April deposit is not counted at 18:00 that day but is counted from 16
                // April, so entries on the given date stay out of the opening.
                Assert.Equal(5000m, Net(acc.GetLedgerOpBalance(new DateTime(2023, 4, 15, 18, 0, 0), "2", north)));
                Assert.Equal(6500m, Net(acc.GetLedgerOpBalance(new DateTime(2023, 4, 16), "2", north)));
                Assert.Equal(7000m, Net(acc.GetLedgerOpBalance(new DateTime(2023, 4, 15), "2", both)));
                // Cash for both schools is 1000 on 5 April, since the 3000 fees of that day are
                // left out, and 4000 from 6 April.
                Assert.Equal(1000m, Net(acc.GetCashOpBalance(new DateTime(2023, 4, 5), both)));
                Assert.Equal(4000m, Net(acc.GetCashOpBalance(new DateTime(2023, 4, 6), both)));
                // An empty institution list sums no rows and nets to 0.
                Assert.Equal(0m, Net(acc.GetCashOpBalance(new DateTime(2023, 4, 6), acc.EmptyIdVal())));
            }
        }

        [Fact]
        public void AClickBelowTheInstitutionsTicksNothing()
        {
            UI ui = new UI();
            using (Master m = Start(ui))
                foreach (string item in new[] { "Daybook", "cashbookmnu", "bankbookmnu", "incomeToolStripMenuItem", "financialStatementMenu", "ledgerPrintToolStripMenuItem" })
                {
                    Form f = ui.Open<Form>(m, item);
                    CheckedListBox list = Field<CheckedListBox>(f, "chk_inst");
                    int ticked = list.CheckedItems.Count;
                    // OnMouseClick is protected, so it is invoked through reflection at a point 3
                    // pixels above the list's bottom edge; the tick count must stay unchanged.
                    typeof(Control).GetMethod("OnMouseClick", Any).Invoke(list, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, list.Height - 3, 0) });
                    Assert.Equal(ticked, list.CheckedItems.Count);
                    f.Close();
                }
        }
    }
}
