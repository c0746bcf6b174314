/*
 * Drives the journal entry form through the UI helper in the year that holds 1 June 2022, and
 * checks what gets stored through AccountsGen. Each test makes fresh institutions with NewInst,
 * which also links one new ledger to each. It then either types into frm_Journal and clicks its
 * buttons, or posts rows straight through Post. xUnit makes a new instance for each test, so every
 * test starts its own Master in the constructor and disposes of it in Dispose. Ledger 1 is the
 * cash ledger, the side that the balance label and GetBalance report on.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZalreNor.Tests
{
    public class JournalTests : IDisposable
    {
        AccountsGen acc = new AccountsGen();
        UI ui = new UI();
        Master m;

        public JournalTests()
        {
            m = ui.Start(new DateTime(2022, 6, 1));
        }

        public void Dispose()
        {
            m.Dispose();
        }

        /// <summary>
        /// A new institution linked to a new ledger besides cash.
        /// </summary>
        string NewInst(string name, out int ledger)
        {
            DataTable dt = acc.EmptyInstitute();
            dt.Rows.Add(0, name);
            acc.UpdateInst(dt);
            // Relies on the institution just added having the highest InstID.
            string inst = acc.GetInstList().Compute("max(InstID)", "").ToString();
            // Passing "0" as the ledger id saves a new ledger with no openings, whose id
            // CheckLedgerHead then finds by its name.
            acc.UpdateLedger(acc.GetLedgercode(name), "0", name, "0", acc.EmptyLedgerOpening());
            ledger = Convert.ToInt32(acc.CheckLedgerHead("0", name));
            DataTable ids = acc.EmptyIdVal();
            ids.Rows.Add(ledger);
            // The setup saved for the new institution has this one ledger ticked.
            acc.UpdateAccountSetup(ids, inst);
            return inst;
        }

        void Post(string inst, DateTime date, int debit, int credit, decimal amount)
        {
            DataTable dt = acc.EmptyJournal();
            // Writes straight through AccountsGen, so none of the form's checks on date, ledgers
            // or amount apply to these rows.
            dt.Rows.Add(0, date, inst, debit, credit, amount, "", 0, 1, DBNull.Value, "");
            acc.UpdateJournal(dt);
        }

        void Click(Form f, string button)
        {
            // The callback handles no form that opens during the click (it returns false for
            // each), and the tests read the texts shown from ui.Messages.
            ui.Run(x => false, () => UI.Get<Button>(f, button).PerformClick());
        }

        frm_Journal Open(string inst, int debit, int credit, string amount)
        {
            frm_Journal f = ui.Open<frm_Journal>(m, "jOurnalEntryToolStripMenuItem");
            UI.Get<DateTimePicker>(f, "dt_date").Value = new DateTime(2022, 6, 1);
            // The combo values are ints, so the institution id string is converted before it is
            // set.
            UI.Get<ComboBox>(f, "cmb_inst").SelectedValue = Convert.ToInt32(inst);
            UI.Get<ComboBox>(f, "cmb_debit").SelectedValue = debit;
            UI.Get<ComboBox>(f, "cmb_credit").SelectedValue = credit;
            UI.Get<TextBox>(f, "txt_amount").Text = amount;
            return f;
        }

        [Fact]
        public void EntryIsSavedFoundEditedAndDeleted()
        {
            int fees;
            string inst = NewInst("Entry School", out fees);
            frm_Journal f = Open(inst, 1, fees, "250");
            // The form shows the next entry number before saving, and the save message must name
            // this same number.
            string no = UI.Get<TextBox>(f, "txt_jouid").Text;
            UI.Get<TextBox>(f, "txt_narration").Text = "Admission";
            Click(f, "bt_save");
            Assert.Equal("Saved as entry no. " + no, ui.Messages.Last());
            // A new institution has no cash opening, so its cash balance is just this one 250
            // debit to ledger 1.
            Assert.Equal("Cash Balance : 250.00", UI.Get<Label>(f, "lbl_balance").Text);
            Assert.Contains(UI.Get<DataGridView>(f, "dgv_day").Rows.Cast<DataGridViewRow>(), r => r.Cells["JouID"].Value.ToString() == no);

            // Finding by number loads the saved entry back into the form, so the next save updates
            // entry no, as the 300 read back under the same number shows.
            UI.Get<TextBox>(f, "txt_jouid").Text = no;
            Click(f, "bt_find");
            Assert.Equal(fees, UI.Get<ComboBox>(f, "cmb_credit").SelectedValue);
            Assert.Equal("Admission", UI.Get<TextBox>(f, "txt_narration").Text);
            UI.Get<TextBox>(f, "txt_amount").Text = "300";
            Click(f, "bt_save");
            Assert.Equal(300m, acc.GetJournal(no, 0).Rows[0]["Amount"]);

            UI.Get<TextBox>(f, "txt_jouid").Text = no;
            Click(f, "bt_find");
            // Delete only acts on an entry just found, which is why bt_find is clicked again
            // first.
            Click(f, "bt_delete");
            Assert.Equal("Entry no. " + no + " deleted", ui.Messages.Last());
            Assert.Equal(0, acc.GetJournal(no, 0).Rows.Count);
            // The deleted entry is expected in JouDelete with its last amount, 300, and its
            // narration.
            SqlCommand c = new SqlCommand("select Amount from JouDelete where JouiD = @id and Narration = 'Admission'", NortenixConnection.SqlCon);
            c.Parameters.AddWithValue("@id", no);
            Assert.Equal(300m, c.ExecuteScalar());
        }

        [Fact]
        public void RefusesNoInstitutionSameLedgersBadAmountsDatesOutsideTheYearAndUnknownNumbers()
        {
            int fees;
            string inst = NewInst("Refusal School", out fees);
            string next = acc.GetJouId();
            // Institution "0" selects none, so the first save must be refused.
            frm_Journal f = Open("0", 1, fees, "100");
            Click(f, "bt_save");
            UI.Get<ComboBox>(f, "cmb_inst").SelectedValue = Convert.ToInt32(inst);
            UI.Get<TextBox>(f, "txt_amount").Text = "100";
            // After the institution changes, the test expects this save to be refused for equal
            // debit and credit ledgers, and so sets the credit ledger back to fees next.
            Click(f, "bt_save");
            UI.Get<ComboBox>(f, "cmb_credit").SelectedValue = fees;
            UI.Get<TextBox>(f, "txt_amount").Text = "abc";
            // Text that is not a number and zero both give the same amount message.
            Click(f, "bt_save");
            UI.Get<TextBox>(f, "txt_amount").Text = "0";
            Click(f, "bt_save");
            // In the April to March year that holds 1 June 2022, 1 April 2023 is the first day
            // outside it.
            UI.Get<DateTimePicker>(f, "dt_date").Value = new DateTime(2023, 4, 1);
            UI.Get<TextBox>(f, "txt_amount").Text = "100";
            Click(f, "bt_save");
            UI.Get<TextBox>(f, "txt_jouid").Text = "999";
            // No entry 999 exists, so the find fails and the delete after it has no found entry to
            // act on.
            Click(f, "bt_find");
            Click(f, "bt_delete");
            // The list must match exactly, so no step may show any other message, not even a
            // success.
            Assert.Equal(new[] { "Select the institution", "Debit and credit ledgers must differ", "Enter an amount above zero",
                "Enter an amount above zero", "Enter a date within the financial year", "No entry with this number",
                "Find the entry to delete first" }, ui.Messages);
            // No refused save may use up a number, so the next number is still the one from before
            // the attempts.
            Assert.Equal(next, acc.GetJouId());
        }

        [Fact]
        public void NextNumberFollowsTheHighestAndCashBalanceAddsOpeningsDebitsAndCredits()
        {
            int fees, rent;
            string a = NewInst("Balance School", out fees), b = NewInst("Other School", out rent);
            DataTable op = acc.EmptyLedgerOpening();
            // Cash openings of 500 debit for a and 200 credit for b; UpdateLedger with id 1
            // rewrites the cash ledger with its own code, name and subgroup.
            op.Rows.Add(1, a, 500, "D");
            op.Rows.Add(1, b, 200, "C");
            acc.UpdateLedger("CA1", "1", "CASH A/C", "5", op);
            Post(a, new DateTime(2022, 6, 1), 1, fees, 300);
            Post(a, new DateTime(2022, 6, 2), fees, 1, 200);
            Post(a, new DateTime(2022, 6, 3), 1, fees, 1000);
            Post(b, new DateTime(2022, 6, 1), 1, rent, 50);
            // Balance for a up to 2 June: 500 opening + 300 debit − 200 credit = 600; the 1000 of
            // 3 June falls after the date and is left out.
            Assert.Equal(600m, acc.GetBalance(new DateTime(2022, 6, 2), a));
            // Balance for b: −200 credit opening + 50 debit = −150, so a credit balance comes out
            // negative.
            Assert.Equal(-150m, acc.GetBalance(new DateTime(2022, 6, 2), b));

            // GetJouId gives the number that the next post receives.
            string next = acc.GetJouId();
            Post(b, new DateTime(2022, 6, 1), rent, 1, 10);
            Assert.Equal(1, acc.GetJournal(next, 1).Rows.Count);
            acc.deleteJournal(next);
            // Deleting the highest entry frees its number again, since the next number follows the
            // highest one left.
            Assert.Equal(next, acc.GetJouId());
        }
    }
}
