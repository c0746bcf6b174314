/*
 * Drives two report forms through Master's menu, ticking institutions and clicking Preview, then
 * Select All and Print, and checks both the text preview lines and the DataSet handed to the
 * report viewer. Start seeds institutions, ledgers and five journal entries into the 2019-20
 * database only on its first call, so both tests read the same rows. Entry writes one journal row
 * per call. Printed reads the DataSet back from the viewer's ReportDocument through reflection.
 * Row rebuilds an expected preview line from padded columns.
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
    /// Quarterly Statement and Income & Expense, in Test1920, on these entries (cash ledger 1):
    /// North (1): 10/04 fees 1000 received, 15/05 rent 300 paid, 05/06 furniture 2000 bought,
    /// 05/07 fees 700 received; South (2): 20/06 fees 500 received.
    /// </summary>
    public class QuarterIncExpTests
    {
        /// <summary>
        /// Static, because xUnit makes a new instance of the class for each test; once set, later
        /// Start calls only open Master and reuse the seeded rows.
        /// </summary>
        static bool made;
        readonly UI ui = new UI();

        /// <summary>Shows Master in 2019-20 and makes the entries once.</summary>
        Master Start()
        {
            Master m = ui.Start(new DateTime(2019, 6, 1));
            // Returning here keeps the entries from being added twice, which would double every
            // asserted amount.
            if (made)
                return m;
            AccountsGen acc = new AccountsGen();
            foreach (string name in new[] { "North School", "South School" })
            {
                DataTable inst = acc.EmptyInstitute();
                // Added in this order, North becomes institution 1 and South institution 2, which
                // the Entry calls and the chk_inst indexes rely on.
                inst.Rows.Add(0, name, name, "Kochi", "682001", "Kerala", "", "");
                acc.UpdateInst(inst);
            }
            acc.UpdateMainstings(1, "1");
            // Ledgers 2, 3 and 4; furniture is a capital asset (sub group 1).
            foreach (string[] led in new[] { new[] { "Fees", "0" }, new[] { "Rent", "0" }, new[] { "Furniture", "1" } })
                acc.UpdateLedger(acc.GetLedgercode(led[0]), "0", led[0], led[1], acc.EmptyLedgerOpening());
            // Arguments are month, day, institution, debit ledger, credit ledger and amount;
            // ledger 1 is cash, so debiting it records a receipt and crediting it a payment, e.g.
            // North takes 1000 fees in cash on 10 April.
            Entry(acc, 4, 10, 1, 1, 2, 1000);
            Entry(acc, 5, 15, 1, 3, 1, 300);
            Entry(acc, 6, 5, 1, 4, 1, 2000);
            // Dated 5 July, this entry lies outside the first quarter and after the 20 June end
            // date, so it checks that both reports stop at their range end.
            Entry(acc, 7, 5, 1, 1, 2, 700);
            Entry(acc, 6, 20, 2, 1, 2, 500);
            // Set only after every entry is written; if one of them throws, the next Start seeds
            // everything again.
            made = true;
            return m;
        }

        static void Entry(AccountsGen acc, int month, int day, int inst, int debit, int credit, decimal amount)
        {
            DataTable jou = acc.EmptyJournal();
            // The year is fixed at 2019, so every month passed in falls within the 2019-20 year
            // that Start opens.
            jou.Rows.Add(0, new DateTime(2019, month, day), inst, debit, credit, amount, "", 1, 1, DateTime.Now, "");
            acc.UpdateJournal(jou);
        }

        static void Click(Form form, string button)
        {
            UI.Get<Button>(form, button).PerformClick();
        }

        /// <summary>The lines of the preview.</summary>
        static string[] Preview(Master m)
        {
            // Single throws unless exactly one preview window is open.
            return m.MdiChildren.OfType<Frm_Preview>().Single().txtrtf.Lines;
        }

        /// <summary>The DataSet the report was given.</summary>
        static DataSet Printed(Master m)
        {
            object rpt = m.MdiChildren.OfType<frmAccCyrview>().Single().Cryviwer.ReportSource;
            // GetField on typeof(ReportDocument) finds only the non-public field declared on that
            // type, and the cast expects it to hold a DataSet.
            return (DataSet)typeof(ReportDocument).GetField("data", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(rpt);
        }

        static string Row(string name, int width, int amountWidth, params string[] amounts)
        {
            // The name is left-aligned in width and each amount right-aligned in amountWidth; with
            // 25 and 13, " Fees" and eight amounts give receipt and payment for April, May and
            // June, then the two totals.
            return name.PadRight(width) + string.Concat(amounts.Select(a => a.PadLeft(amountWidth)));
        }

        [Fact]
        public void QuarterShowsEachMonthPerLedgerForOneInstitutionAndForAll()
        {
            using (Master m = Start())
            {
                frmrptQuarterStatement form = ui.Open<frmrptQuarterStatement>(m, "quarterlyStatementToolStripMenuItem");
                // Opening in June selects the first quarter by default.
                Assert.Equal("1 : April - June 2019", UI.Get<ComboBox>(form, "cmb_quarter").Text);
                UI.Get<CheckedListBox>(form, "chk_inst").SetItemChecked(0, true);
                Click(form, "btnpreview");
                string[] text = Preview(m);
                Assert.Equal("April 2019  ---> To  June 2019", text[6].Trim());
                Assert.Contains(text, l => l.Contains("April 2019") && l.Contains("May 2019") && l.Contains("June 2019"));
                // North's fees are 1000 in April only, and the total stays 1000 because the July
                // 700 falls outside the quarter.
                Assert.Contains(Row(" Fees", 25, 13, "1,000.00", "", "", "", "", "", "1,000.00", "0.00"), text);
                Assert.Contains(Row(" Furniture", 25, 13, "", "", "", "", "", "2,000.00", "0.00", "2,000.00"), text);
                Assert.Contains(Row(" Rent", 25, 13, "", "", "", "300.00", "", "", "0.00", "300.00"), text);
                Assert.Contains(Row("        Total", 25, 13, "1,000.00", "0.00", "0.00", "300.00", "0.00", "2,000.00", "1,000.00", "2,300.00"), text);

                // With every institution ticked, South's 20 June fees of 500 join the printed Fees
                // row, which totals 1000 + 500 = 1500.
                Click(form, "bt_selectAll");
                Click(form, "bt_submit");
                DataSet ds = Printed(m);
                // The title comes from the first selected institution.
                Assert.Equal("North School", ds.Tables["Institution"].Rows[0]["Title"]);
                DataRow fees = ds.Tables["dtQuarter"].Rows[0];
                Assert.Equal(new object[] { "Fees", "1,000.00", "", "", "", "500.00", "", "1,500.00", "0.00" }, fees.ItemArray);
                Assert.Equal(new object[] { "April 2019", "May 2019", "June 2019", "1,000.00", "0.00", "0.00", "300.00", "500.00", "2,000.00", "1,500.00", "2,300.00" },
                    ds.Tables["dtQuarterDet"].Rows[0].ItemArray);
                Assert.Empty(ui.Messages);
            }
        }

        [Fact]
        public void IncomeExpenseSumsTheRangeUpToItsLastDayLeavingOutCashAndAssets()
        {
            using (Master m = Start())
            {
                frmrptincexpsum form = ui.Open<frmrptincexpsum>(m, "incExpMiniStatementToolStripMenuItem1");
                UI.Get<DateTimePicker>(form, "Dt_to").Value = new DateTime(2019, 6, 20);
                UI.Get<CheckedListBox>(form, "chk_inst").SetItemChecked(1, true);
                Click(form, "btnpreview");
                string[] text = Preview(m);
                Assert.Equal("South School", text[2].Trim());
                Assert.Equal("From 01/04/2019  ---> To  20/06/2019", text[6].Trim());
                Assert.Contains(Row("      Fees", 47, 17, "0.00", "500.00"), text);
                Assert.Contains(new string(' ', 25) + "    Total     " + "0.00".PadLeft(25) + "500.00".PadLeft(17), text);

                Click(form, "bt_selectAll");
                Click(form, "bt_submit");
                DataSet ds = Printed(m);
                // Summed over both schools up to 20 June: fees 1000 + 500 and rent 300. Neither
                // furniture (a capital asset) nor the cash ledger appears, and the July fees are
                // excluded.
                Assert.Equal(new[] { "Fees|1,500.00|0.00", "Rent|0.00|300.00" },
                    ds.Tables["dtmon"].Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)));
                Assert.Equal("1,500.00", ds.Tables["dtmondet"].Rows[0]["TotRec"]);
                Assert.Equal("300.00", ds.Tables["dtmondet"].Rows[0]["TotPay"]);
                Assert.Empty(ui.Messages);
            }
        }
    }
}
