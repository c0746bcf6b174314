/*
 * Tests the Transfer Ledger Setup and Transfer Data forms for the 2018-19 year against a second,
 * remote database. Open logs in with the transfer items switched on and inserts matching local
 * ledgers and remote daily transactions once per process. It then opens the requested form. Click
 * presses a button while ui collects any message boxes, and the tests compare those texts at the
 * end.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZalreNor.Tests
{
    /// <summary>
    /// Tools ▸ Transfer Ledger Setup and Transfer Data in 2018-19 (Test1819), with the remote
    /// stand-in database "Remote" (stubs/SqlServer/Remote.sql) that tests/run.sh brings up.
    /// </summary>
    public class TransferTests
    {
        /// <summary>
        /// Static, so the inserts run once per test process even though xUnit creates a new
        /// instance for each test; running them again would add the rows a second time.
        /// </summary>
        static bool seeded;
        /// <summary>
        /// One per instance, so each test starts with an empty Messages list.
        /// </summary>
        UI ui = new UI();
        AccountsGen acc = new AccountsGen();

        // Logs in with the transfer items on (config.dat as the database setup saves it), puts rows on both sides once, and opens the form
        // from Master's Tools menu.
        T Open<T>(Master m, string item) where T : Form
        {
            // Configure writes the defaults; the app type and remote database name are then set
            // and written again before logging in.
            Server.Configure();
            General.AppType = 1;
            General.RemDb = "Remote";
            General.WriteConfigValues();
            Server.LogIn(ui, new DateTime(2018, 6, 1), "admin");
            if (!seeded)
            {
                // Local side: institution 1 with ledgers 2 (FEES) and 3 (SALARY), which the remote
                // ledgers get mapped to.
                new SqlCommand("insert into Institution(InstID, InstName) values(1, 'Town School') insert into LedgerHead values(2, 'FE1', 'FEES', 0), (3, 'SA1', 'SALARY', 0)", NortenixConnection.SqlCon).ExecuteNonQuery();
                NortenixConnection.GetRemoteConnect();
                // Remote side: on 2018-06-01, ledger 71 has 100 + 50.5 = 150.5 of type 1 and
                // ledger 72 has 30 of type 2. Ledger 73's 999 is never mapped, and the 7 falls on
                // 2 June.
                new SqlCommand("insert into Institute values(7, 'HS', 'High School') insert into Ledger values(71, 7, 'TF', 'Tuition Fee'), (72, 7, 'ST', 'Staff Pay'), (73, 7, 'BK', 'Books') " +
                    "insert into DailyTrans values('2018-06-01', 71, 1, 100), ('2018-06-01', 71, 1, 50.5), ('2018-06-02', 71, 1, 7), ('2018-06-01', 73, 1, 999), ('2018-06-01', 72, 2, 30)", NortenixConnection.SqlRemCon).ExecuteNonQuery();
                seeded = true;
            }
            ui.Run(f => { if (f is Login) f.Close(); return f is Login; }, () => m.Show());
            // Available checks that the item is shown at all, not just enabled.
            Assert.True(UI.Get<ToolStripMenuItem>(m, item).Available);
            return ui.Open<T>(m, item);
        }

        void Click(Form f, string button)
        {
            // Declines every form, so only message boxes are closed and recorded.
            ui.Run(x => false, () => UI.Get<Button>(f, button).PerformClick());
        }

        [Fact]
        public void SetupMapsARemoteLedgerShowsItAndNoneRemovesIt()
        {
            using (Master m = new Master())
            {
                FrmTraDataSetup f = Open<FrmTraDataSetup>(m, "transferLedgerSetupToolStripMenuItem");
                DataGridView dgv = UI.Get<DataGridView>(f, "dgv_ledger");
                // The grid is expected in name order, so row 2 is Tuition Fee, remote ledger 71.
                Assert.Equal(new[] { "Books", "Staff Pay", "Tuition Fee" }, dgv.Rows.Cast<DataGridViewRow>().Select(x => x.Cells["LedgerName"].Value));
                dgv.CurrentCell = dgv.Rows[2].Cells["LedgerName"];
                // Maps it to local ledger 2, FEES.
                UI.Get<ComboBox>(f, "cmb_ledger").SelectedValue = 2;
                UI.Get<TextBox>(f, "txt_narration").Text = "Fees received";
                Click(f, "bt_save");
                Assert.Equal("FEES", dgv.Rows[2].Cells["Mapped To"].Value);
                DataRow r = acc.GetTranferLedgerDetails("71").Rows[0];
                // The stored row ties remote institute 7 to local institution 1, ledger 2 and the
                // narration.
                Assert.Equal(new object[] { 7, 1, 2, "Fees received" }, new[] { r["RmInstID"], r["InstID"], r["LedgerID"], r["Narration"] });

                // SelectedValue 0 is the empty choice: saving it deletes the mapping and the grid
                // cell returns to DBNull.
                UI.Get<ComboBox>(f, "cmb_ledger").SelectedValue = 0;
                Click(f, "bt_save");
                Assert.Equal(DBNull.Value, dgv.Rows[2].Cells["Mapped To"].Value);
                Assert.Equal(0, acc.GetTranferLedgerDetails("71").Rows.Count);
                // Neither save may raise a message box.
                Assert.Empty(ui.Messages);
            }
        }

        [Fact]
        public void TransferPostsTheDaysReceiptsAndPaymentsAgainstCashOnce()
        {
            using (Master m = new Master())
            {
                frmtranferdata f = Open<frmtranferdata>(m, "transferDataToolStripMenuItem");
                // Mappings are written directly: remote 71 to local 2 and remote 72 to local 3,
                // both in institution 1.
                acc.UpdateTranferSetup("7", "71", "1", "2", "Fees");
                acc.UpdateTranferSetup("7", "72", "1", "3", "Pay");
                DateTime day = new DateTime(2018, 6, 1);
                UI.Get<DateTimePicker>(f, "dt_date").Value = day;
                DataGridView dgv = UI.Get<DataGridView>(f, "dgv_data");
                Click(f, "bt_show");
                // Ledger 71's two rows on 1 June show as a single row of 150.5.
                Assert.Equal(150.5m, dgv.Rows.Cast<DataGridViewRow>().Single().Cells["Amount"].Value);
                Click(f, "bt_transfer");
                // Switching to payments shows ledger 72's 30.
                UI.Get<RadioButton>(f, "rd_pay").Checked = true;
                Click(f, "bt_show");
                Click(f, "bt_transfer");
                Assert.Equal(new[] { "Entries transferred: 1", "Entries transferred: 1" }, ui.Messages);

                DataTable j = new DataTable();
                new SqlDataAdapter("select JouDate, InstId, DebitLedgerID, CreditLedgerID, Amount, Narration, JouType from Journal order by JouiD", NortenixConnection.SqlCon).Fill(j);
                // The receipt debits ledger 1 and credits FEES, and the payment debits SALARY and
                // credits ledger 1, both as JouType 1.
                Assert.Equal(new object[] { day, 1, 1, 2, 150.5m, "Fees", 1 }, j.Rows[0].ItemArray);
                Assert.Equal(new object[] { day, 1, 3, 1, 30m, "Pay", 1 }, j.Rows[1].ItemArray);
                DataTable inst = acc.EmptyIdVal();
                inst.Rows.Add(1);
                // The day book for institution 1 on that day must list both entries.
                Assert.Equal(2, acc.Getdaybook(day, day, inst).Rows.Count);

                UI.Get<RadioButton>(f, "rd_rec").Checked = true;
                Click(f, "bt_show");
                // Showing receipts for a date already transferred is refused and leaves the grid
                // without data.
                Assert.Equal("Already transferred on this date", ui.Messages.Last());
                Assert.Null(dgv.DataSource);
                // 1 April 2019 is outside the 2018-19 year logged in to.
                UI.Get<DateTimePicker>(f, "dt_date").Value = new DateTime(2019, 4, 1);
                Click(f, "bt_show");
                Assert.Equal("Date is not in this financial year", ui.Messages.Last());
            }
        }
    }
}
