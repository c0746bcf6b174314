/*
 * Tests the master-data screens in the year that holds 1 June 2021, whose database the constructor
 * checks is Test2122. Each test makes institutions or ledgers under names of its own and opens the
 * screen from its Master menu item. It then types into the controls, clicks buttons through the
 * helpers and reads the data back through AccountsGen. A double-click on a grid row is made by
 * calling the grid's protected OnCellDoubleClick, and the message each refusal shows is read from
 * ui.Messages.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ZalreNor.Tests
{
    /// <summary>
    /// Master ▸ Institution, Master ▸ Ledger, Tools ▸ Ledger Setup and Report ▸ Ledger List
    /// (Institution Wise), in the year 2021-22.
    /// </summary>
    public class MasterTests : IDisposable
    {
        UI ui = new UI();
        AccountsGen acc = new AccountsGen();
        Master m;

        public MasterTests()
        {
            m = ui.Start(new DateTime(2021, 6, 1));
            Assert.Equal("Test2122", General.Dbname);
        }

        public void Dispose()
        {
            m.Dispose();
        }

        void Click(Form f, string button)
        {
            ui.Run(x => false, UI.Get<Button>(f, button).PerformClick);
        }

        /// <summary>Double-clicks the grid row whose column holds the value.</summary>
        void Open(Form f, string grid, string column, string value)
        {
            DataGridView dgv = UI.Get<DataGridView>(f, grid);
            // First throws if no row holds the value, so a missing row fails the test here; the
            // cells are compared as text.
            int row = dgv.Rows.Cast<DataGridViewRow>().First(r => r.Cells[column].Value.ToString() == value).Index;
            // OnCellDoubleClick is protected and so is reached by reflection; it raises
            // CellDoubleClick for column 0 of that row, as a user's double-click would.
            ui.Run(x => false, () => typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dgv, new object[] { new DataGridViewCellEventArgs(0, row) }));
        }

        string NewInst(string name)
        {
            DataTable dt = acc.EmptyInstitute();
            dt.Rows.Add(0, name);
            acc.UpdateInst(dt);
            // The new institution is found by its bare name in GetInstDetList, whereas
            // GetInstituteList, used below, shows the name followed by the id in brackets.
            return acc.GetInstDetList().Select("InstName = '" + name + "'")[0]["InstID"].ToString();
        }

        [Fact]
        public void InstitutionIsAddedEditedAndDeletedWithAnEmptyNameRefused()
        {
            frm_Institution f = ui.Open<frm_Institution>(m, "toolins");
            Click(f, "bt_save");
            Assert.Equal("Enter the institution name", ui.Messages.Last());

            UI.Get<TextBox>(f, "txt_name").Text = "Hill View School";
            UI.Get<TextBox>(f, "txt_place").Text = "Munnar";
            UI.Get<TextBox>(f, "txt_email").Text = "hv@school.example";
            Click(f, "bt_save");
            // The stored name carries the id in brackets, and the id is not known until the save,
            // hence the like pattern.
            DataRow inst = acc.GetInstituteList().Select("InstName like 'Hill View School(*'")[0];
            string id = inst["InstID"].ToString();
            Assert.Equal("hv@school.example", inst["Email"]);
            // A successful save clears the form for the next entry.
            Assert.Equal("", UI.Get<TextBox>(f, "txt_name").Text);

            Open(f, "dgv_inst", "InstID", id);
            // The form loads the bare name, without the id suffix that the list shows.
            Assert.Equal("Hill View School", UI.Get<TextBox>(f, "txt_name").Text);
            Assert.Equal("Munnar", UI.Get<TextBox>(f, "txt_place").Text);
            UI.Get<TextBox>(f, "txt_place").Text = "Devikulam";
            Click(f, "bt_save");
            DataRow[] edited = acc.GetInstituteList().Select("InstID = " + id);
            Assert.Equal("Hill View School(" + id + ")", edited[0]["InstName"]);
            Assert.Equal("Devikulam", edited[0]["Place"]);
            // Email was left untouched in the edit and must survive it.
            Assert.Equal("hv@school.example", edited[0]["Email"]);

            Open(f, "dgv_inst", "InstID", id);
            Click(f, "bt_delete");
            Assert.Empty(acc.GetInstituteList().Select("InstID = " + id));
            // The grid must be reloaded after the delete, so its row count matches the stored
            // list.
            Assert.Equal(((DataTable)UI.Get<DataGridView>(f, "dgv_inst").DataSource).Rows.Count, acc.GetInstituteList().Rows.Count);
        }

        [Fact]
        public void LedgerIsAddedWithItsCodeAndOpeningsThenEditedAndDeleted()
        {
            string a = NewInst("Ledger Test A"), b = NewInst("Ledger Test B");
            frm_ledger f = ui.Open<frm_ledger>(m, "toolledg");
            UI.Get<TextBox>(f, "txt_name").Text = "Zeta Bank";
            ComboBox sub = UI.Get<ComboBox>(f, "cmb_subgroup");
            // Set as a short to match the type of the subgroup ids (SubGroupId reads back as short
            // below); a boxed int would not equal any item's value.
            sub.SelectedValue = (short)2;
            DataTable op = (DataTable)UI.Get<DataGridView>(f, "dgv_opening").DataSource;
            DataRow opa = op.Select("InstId = " + a)[0];
            // Openings are edited in the grid's DataTable directly; only the row of a is set, and
            // b stays at 0.
            opa["OpAmt"] = 2500m;
            opa["OpType"] = "C";
            Click(f, "bt_save");

            UI.Get<TextBox>(f, "txt_search").Text = "zeta";
            DataGridView list = UI.Get<DataGridView>(f, "dgv_ledger");
            // Lowercase zeta still finds the one ledger, so the search ignores case.
            Assert.Equal(1, list.Rows.Count);
            Assert.Equal("BANK ACCOUNTS", list.Rows[0].Cells["GrpName"].Value);
            Open(f, "dgv_ledger", "LedgerName", "Zeta Bank");
            // The code is the first three letters of the name with number 1, since no other Zet
            // code exists.
            Assert.Equal("Zet1", UI.Get<TextBox>(f, "txt_code").Text);
            op = (DataTable)UI.Get<DataGridView>(f, "dgv_opening").DataSource;
            Assert.Equal(2500m, op.Select("InstId = " + a)[0]["OpAmt"]);
            Assert.Equal("C", op.Select("InstId = " + a)[0]["OpType"]);
            Assert.Equal(0m, op.Select("InstId = " + b)[0]["OpAmt"]);
            // Only the institution with a nonzero opening is linked to the new ledger.
            Assert.Single(acc.GetledgerInst(a).Select("LedgerName = 'Zeta Bank'"));
            Assert.Empty(acc.GetledgerInst(b).Select("LedgerName = 'Zeta Bank'"));

            // An edit keeps the code; the opening elsewhere refuses the delete until cleared.
            UI.Get<TextBox>(f, "txt_name").Text = "Zeta Bank SB";
            Click(f, "bt_save");
            Open(f, "dgv_ledger", "LedgerName", "Zeta Bank SB");
            Assert.Equal("Zet1", UI.Get<TextBox>(f, "txt_code").Text);
            Click(f, "bt_delete");
            Assert.StartsWith("Ledger has journal entries or opening balances", ui.Messages.Last());
            ((DataTable)UI.Get<DataGridView>(f, "dgv_opening").DataSource).Select("InstId = " + a)[0]["OpAmt"] = 0m;
            // Clearing the opening to 0 and saving lifts the block, so the next delete goes
            // through.
            Click(f, "bt_save");
            Open(f, "dgv_ledger", "LedgerName", "Zeta Bank SB");
            Click(f, "bt_delete");
            // The grid refreshes after the delete, and with the search still on zeta it is empty.
            Assert.Equal(0, list.Rows.Count);
            Assert.Empty(acc.GetLedgerSearch("Zet").Rows);
        }

        [Fact]
        public void LedgerNameOfAnotherLedgerIsRefusedButItsOwnIsKept()
        {
            frm_ledger f = ui.Open<frm_ledger>(m, "toolledg");
            UI.Get<TextBox>(f, "txt_name").Text = "Omega Fund";
            Click(f, "bt_save");
            // Upper case and a trailing space still count as the same name.
            UI.Get<TextBox>(f, "txt_name").Text = "OMEGA FUND ";
            Click(f, "bt_save");
            Assert.Equal("A ledger with this name already exists", ui.Messages.Last());
            Assert.Single(acc.GetLedgerSearch("Omega").Rows);

            Open(f, "dgv_ledger", "LedgerName", "Omega Fund");
            int before = ui.Messages.Count;
            // Saving a ledger under its own name must show no message at all, so the count stays
            // the same.
            Click(f, "bt_save");
            Assert.Equal(before, ui.Messages.Count);
            UI.Get<TextBox>(f, "txt_name").Text = "";
            Click(f, "bt_save");
            Assert.Equal("Enter the ledger name", ui.Messages.Last());
        }

        [Fact]
        public void LedgerCodesNumberOnFromTheHighestNumberOfTheirPrefix()
        {
            DataTable none = acc.EmptyLedgerOpening();
            Assert.Equal("Qua1", acc.GetLedgercode("Qua rry"));
            acc.UpdateLedger("Qua7", "0", "Quartz", "0", none);
            acc.UpdateLedger("QuaX", "0", "Quasar", "0", none);
            // The next number is one above the highest numeric suffix of the prefix: Qua7 gives
            // Qua8, and QuaX, whose tail is not a number, is passed over; Q uality still gives
            // Qua, so the space is not counted.
            Assert.Equal("Qua8", acc.GetLedgercode("Q uality"));
            // A two-letter name gets the number with a leading zero, Qu01, where three letters
            // give Qua1.
            Assert.Equal("Qu01", acc.GetLedgercode("Qu"));
            // Ledger id "0" makes a new ledger, and reusing Qua7 for it must throw.
            Exception ex = Assert.ThrowsAny<Exception>(() => acc.UpdateLedger("Qua7", "0", "Quartz Two", "0", none));
            Assert.StartsWith("Code Already exist", ex.Message);
            // Nothing of the refused ledger is stored.
            Assert.Empty(acc.GetLedgerSearch("Quartz T").Rows);

            // The cash ledger keeps its own code, so only the clash check stops its save.
            string a = NewInst("Code Clash Test");
            DataTable op = acc.EmptyLedgerOpening();
            op.Rows.Add(1, Convert.ToInt32(a), 900m, "D");
            Assert.ThrowsAny<Exception>(() => acc.UpdateLedger("Qua7", "1", "CASH A/C", "5", op));
            // The refused save stores none of its openings either, so the clash stops the whole
            // save.
            Assert.Empty(acc.GetLedgerOpening("1").Select("InstId = " + a + " and OpAmt > 0"));
        }

        [Fact]
        public void CashLedgerKeepsItsCodeAndNameAndSubGroupAndCannotBeDeleted()
        {
            string a = NewInst("Cash Test");
            {
                frm_ledger f = ui.Open<frm_ledger>(m, "toolledg");
                // The cash ledger is opened by its id, 1.
                Open(f, "dgv_ledger", "LedgerId", "1");
                UI.Get<TextBox>(f, "txt_name").Text = "Petty Cash";
                ((DataTable)UI.Get<DataGridView>(f, "dgv_opening").DataSource).Select("InstId = " + a)[0]["OpAmt"] = 700m;
                // This save is expected to keep the opening but not the typed name, as the checks
                // at the end show.
                Click(f, "bt_save");
                Open(f, "dgv_ledger", "LedgerId", "1");
                Click(f, "bt_delete");
                Assert.Equal("Cash Account !!! can't Delete !!", ui.Messages.Last());
            }
            {
                frm_Institution f = ui.Open<frm_Institution>(m, "toolins");
                Open(f, "dgv_inst", "InstID", a);
                // The 700 cash opening just saved ties up the institution, so its delete is
                // refused.
                Click(f, "bt_delete");
                Assert.StartsWith("Institution has journal entries or opening balances", ui.Messages.Last());
            }
            DataRow cash = acc.GetLedgerDetList("1").Rows[0];
            Assert.Equal("CA1", cash["LedgerCode"]);
            Assert.Equal("CASH A/C", cash["LedgerName"]);
            // SubGroupId reads back as a short, and the cash ledger stays in subgroup 5.
            Assert.Equal((short)5, cash["SubGroupId"]);
            // The opening from the form's save is kept, even though the name change was not.
            Assert.Equal(700m, acc.GetLedgerOpening("1").Select("InstId = " + a)[0]["OpAmt"]);
        }

        [Fact]
        public void LedgerSetupSavesTheTickedLedgersAndTheListShowsThem()
        {
            string a = NewInst("Setup Test A"), b = NewInst("Setup Test B");
            DataTable none = acc.EmptyLedgerOpening();
            acc.UpdateLedger("Sig1", "0", "Sigma Hall", "0", none);
            {
                frm_AccountSetup f = ui.Open<frm_AccountSetup>(m, "accountSetupToolStripMenuItem");
                ComboBox inst = UI.Get<ComboBox>(f, "cmb_inst");
                inst.SelectedValue = Convert.ToInt32(a);
                CheckedListBox chk = UI.Get<CheckedListBox>(f, "chk_ledger");
                for (int i = 0; i < chk.Items.Count; i++)
                    chk.SetItemChecked(i, new[] { "CASH A/C", "Sigma Hall" }.Contains(((DataRowView)chk.Items[i])["LedgerName"]));
                Click(f, "bt_save");
                Assert.Equal("Saved", ui.Messages.Last());
                inst.SelectedValue = Convert.ToInt32(b);
                // Switching institution reloads the ticks: b was never set up, so none are ticked,
                // and a shows its two again.
                Assert.Equal(0, chk.CheckedItems.Count);
                inst.SelectedValue = Convert.ToInt32(a);
                Assert.Equal(2, chk.CheckedItems.Count);
            }
            {
                Frm_ledgerinstlist f = ui.Open<Frm_ledgerinstlist>(m, "institutionLedgerListToolStripMenuItem");
                ComboBox inst = UI.Get<ComboBox>(f, "cmb_inst");
                DataGridView dgv = UI.Get<DataGridView>(f, "dgv_ledger");
                inst.SelectedValue = Convert.ToInt32(a);
                // For a, the list shows the two ticked ledgers by code, with cash first.
                Assert.Equal(new[] { "CA1", "Sig1" }, dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["LedgerCode"].Value.ToString()));
                inst.SelectedValue = Convert.ToInt32(b);
                Assert.Equal(0, dgv.Rows.Count);
                // Index 0 is expected to list the ledgers of every institution, as
                // GetledgerInst("0") does.
                inst.SelectedIndex = 0;
                Assert.Equal(acc.GetledgerInst("0").Rows.Count, dgv.Rows.Count);
                Assert.Contains(dgv.Rows.Cast<DataGridViewRow>(), r => r.Cells["InstName"].Value.ToString() == "Setup Test A");
            }
        }

        [Fact]
        public void LedgerSetupKeepsTheLedgersThatEntriesUse()
        {
            string a = NewInst("Setup Test C");
            acc.UpdateLedger("Tau1", "0", "Tau Fund", "0", acc.EmptyLedgerOpening());
            DataTable j = acc.EmptyJournal();
            // One entry of 100 for Setup Test C, with Tau Fund as debit and cash, ledger 1, as
            // credit, put in through AccountsGen.
            j.Rows.Add(0, new DateTime(2021, 6, 1), a, acc.GetLedgerSearch("Tau Fund").Rows[0]["LedgerId"], 1, 100m, "used", 1, 1, DateTime.Now, "");
            acc.UpdateJournal(j);
            frm_AccountSetup f = ui.Open<frm_AccountSetup>(m, "accountSetupToolStripMenuItem");
            UI.Get<ComboBox>(f, "cmb_inst").SelectedValue = Convert.ToInt32(a);
            CheckedListBox chk = UI.Get<CheckedListBox>(f, "chk_ledger");
            for (int i = 0; i < chk.Items.Count; i++)
                chk.SetItemChecked(i, false);
            Click(f, "bt_save");
            // Both ledgers that the entry uses stay ticked after the save, even though every item
            // was cleared.
            Assert.Equal(new[] { "CASH A/C", "Tau Fund" }, chk.CheckedItems.Cast<DataRowView>().Select(r => r["LedgerName"].ToString()).OrderBy(n => n));
            Assert.Single(acc.GetledgerInst(a).Select("LedgerName = 'Tau Fund'"));
        }
    }
}
