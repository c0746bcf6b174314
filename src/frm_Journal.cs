/*
 * Handles one journal entry at a time on top of AccountsGen, with jouid marking whether the form
 * holds a new entry (0) or one loaded by Find. Loading binds the institutions and starts a new
 * entry. Changing the institution rebinds both ledger lists and refreshes the day view. Find fills
 * the controls and sets jouid. Save checks the input and sends one row, shaped by EmptyJournal, to
 * UpdateJournal. Delete needs a prior Find. Save and Delete end in NewEntry, which resets jouid
 * and the fields.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ZalreNor
{
    /// <summary>
    /// Journal entry: an amount from a credit ledger to a debit ledger of one institution on a date
    /// of the financial year. An entry found by its number can be edited or deleted (Delete_Journal
    /// keeps a copy in JouDelete). Shows the institution's cash balance at the date and the day's
    /// entries.
    /// </summary>
    public partial class frm_Journal : Form
    {
        AccountsGen acc = new AccountsGen();
        // the entry found by its number, 0 while a new one is entered
        int jouid = 0;

        public frm_Journal()
        {
            InitializeComponent();
        }

        private void frm_Journal_Load(object sender, EventArgs e)
        {
            try
            {
                cmb_inst.DisplayMember = "InstName";
                cmb_inst.ValueMember = "InstID";
                // DataSource is set last so that the display and value members are already in
                // place when the combo binds and selects its first institution.
                cmb_inst.DataSource = acc.GetInstList(TableListType.NoneRequired);
                NewEntry();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void NewEntry()
        {
            jouid = 0;
            // The box shows the number GetJouId returns, which is the number Find reads back.
            txt_jouid.Text = acc.GetJouId();
            txt_amount.Text = txt_billno.Text = txt_narration.Text = "";
            ShowDay();
        }

        /// <summary>
        /// The cash balance of the institution at the date, and the day's entries of all institutions.
        /// </summary>
        private void ShowDay()
        {
            // Appending "" turns a null SelectedValue into an empty string instead of throwing, so
            // this also runs before an institution is selected.
            lbl_balance.Text = "Cash Balance : " + General.NumFormat(acc.GetBalance(dt_date.Value.Date, cmb_inst.SelectedValue + "").ToString());
            dgv_day.DataSource = acc.GetDayTrans(dt_date.Value.Date);
            // The day table must have a column named Amount. N2 shows 1234.5 as 1,234.50 in the
            // current culture.
            dgv_day.Columns["Amount"].DefaultCellStyle.Format = "N2";
        }

        private void cmb_inst_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DataTable dt = acc.GetInstledgerList(cmb_inst.SelectedValue.ToString(), true);
                cmb_debit.DisplayMember = cmb_credit.DisplayMember = "LedgerName";
                cmb_debit.ValueMember = cmb_credit.ValueMember = "LedgerId";
                cmb_debit.DataSource = dt;
                // The credit list gets its own copy because two combos bound to one DataTable
                // share a currency manager, so choosing a debit ledger would also move the credit
                // selection.
                cmb_credit.DataSource = dt.Copy();
                ShowDay();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void dt_date_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                ShowDay();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void bt_find_Click(object sender, EventArgs e)
        {
            try
            {
                int id;
                // Text that is not a whole number gives an empty table without calling GetJournal,
                // so it ends at the same "No entry" message as an unknown number.
                DataTable dt = int.TryParse(txt_jouid.Text, out id) ? acc.GetJournal(id.ToString(), 0) : new DataTable();
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("No entry with this number");
                    return;
                }
                DataRow r = dt.Rows[0];
                // jouid changes only after a row is found, so from here Save updates this entry
                // and Delete is allowed.
                jouid = id;
                // Order matters here. Setting the institution fires cmb_inst_SelectedIndexChanged,
                // which rebinds both ledger lists, so the debit and credit selections are set
                // after it or they would be lost.
                dt_date.Value = Convert.ToDateTime(r["JouDate"]);
                cmb_inst.SelectedValue = r["InstId"];
                cmb_debit.SelectedValue = r["DebitLedgerID"];
                cmb_credit.SelectedValue = r["CreditLedgerID"];
                // The "0.00" format has no group separator, so 1500 becomes "1500.00", which
                // decimal.TryParse reads back on Save.
                txt_amount.Text = Convert.ToDecimal(r["Amount"]).ToString("0.00");
                txt_billno.Text = r["billno"].ToString();
                txt_narration.Text = r["Narration"].ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void bt_save_Click(object sender, EventArgs e)
        {
            try
            {
                decimal amt;
                // A SelectedValue of "0" is refused just like no selection.
                if (cmb_inst.SelectedValue == null || cmb_inst.SelectedValue.ToString() == "0")
                {
                    MessageBox.Show("Select the institution");
                    return;
                }
                // checked here: Mono's picker ends the program when a typed date passes its MinDate or MaxDate
                if (dt_date.Value.Date < General.StartDate || dt_date.Value.Date > General.Enddate)
                {
                    MessageBox.Show("Enter a date within the financial year");
                    return;
                }
                if (cmb_debit.SelectedValue.ToString() == cmb_credit.SelectedValue.ToString())
                {
                    MessageBox.Show("Debit and credit ledgers must differ");
                    return;
                }
                // This rejects text that does not parse and any amount of zero or below, so "abc",
                // "0" and "-5" all stop here.
                if (!decimal.TryParse(txt_amount.Text, out amt) || amt <= 0)
                {
                    MessageBox.Show("Enter an amount above zero");
                    return;
                }
                DataTable dt = acc.EmptyJournal();
                DataRow r = dt.NewRow();
                // 0 marks a new entry, and a found entry's number makes UpdateJournal work on that
                // entry.
                r["JouiD"] = jouid;
                r["JouDate"] = dt_date.Value.Date;
                r["InstId"] = cmb_inst.SelectedValue;
                r["DebitLedgerID"] = cmb_debit.SelectedValue;
                r["CreditLedgerID"] = cmb_credit.SelectedValue;
                r["Amount"] = amt;
                r["Narration"] = txt_narration.Text;
                // 1 = a cash entry (GetJournal)
                r["JouType"] = r["DebitLedgerID"].ToString() == General.CashLedger.ToString() || r["CreditLedgerID"].ToString() == General.CashLedger.ToString() ? 1 : 0;
                r["UserId"] = General.UserId;
                r["Billno"] = txt_billno.Text;
                dt.Rows.Add(r);
                // For a new entry the number is read before UpdateJournal runs, so the message
                // shows what GetJouId returns at that moment.
                string no = jouid > 0 ? jouid.ToString() : acc.GetJouId();
                acc.UpdateJournal(dt);
                General.WriteLog("Journal entry " + no + " saved", true);
                MessageBox.Show("Saved as entry no. " + no);
                // Resetting jouid to 0 means the next Save adds a new entry instead of overwriting
                // the one just saved.
                NewEntry();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void bt_delete_Click(object sender, EventArgs e)
        {
            try
            {
                // jouid is positive only after a successful Find, so an entry still being typed
                // cannot be deleted.
                if (jouid <= 0)
                {
                    MessageBox.Show("Find the entry to delete first");
                    return;
                }
                acc.deleteJournal(jouid.ToString());
                General.WriteLog("Journal entry " + jouid + " deleted", true);
                MessageBox.Show("Entry no. " + jouid + " deleted");
                // The form returns to a new entry so that the deleted number is no longer held in
                // jouid.
                NewEntry();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void bt_new_Click(object sender, EventArgs e)
        {
            try
            {
                NewEntry();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void bt_close_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
