/*
 * Keeps one ledger at a time in the form's fields, with ledid telling a new one ("0") from one
 * loaded by a double click. Load binds the sub group list, fills the search grid and resets to a
 * new ledger. Save and delete refresh the grid and reset the same way. Save copies the opening
 * grid into the table that UpdateLedger takes.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ZalreNor
{
    /// <summary>
    /// Ledgers: the list searched by name or code as you type, and one ledger to add (id 0) or
    /// edit, chosen by a double click in the list, with its opening balance in each institution.
    /// A new ledger's code is made from its name when it is saved.
    /// </summary>
    public partial class frm_ledger : Form
    {
        AccountsGen acc = new AccountsGen();
        /// <summary>
        /// Id of the ledger in the fields. "0" means a new one, and save and delete test for that
        /// exact string.
        /// </summary>
        string ledid = "0";
        // The ledger's own sub group, kept when the list doesn't offer it (the cash ledger's).
        string subid = "0";

        public frm_ledger()
        {
            InitializeComponent();
        }

        private void frm_ledger_Load(object sender, EventArgs e)
        {
            try
            {
                cmb_subgroup.DisplayMember = "SubGroupName";
                cmb_subgroup.ValueMember = "SubGroupId";
                // The list is bound before bt_new_Click runs because that method selects index 0.
                // With no sub groups, that selection throws and the message below shows it.
                cmb_subgroup.DataSource = acc.GetSubGroupList(TableListType.NoneRequired);
                txt_search_TextChanged(sender, e);
                bt_new_Click(sender, e);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void txt_search_TextChanged(object sender, EventArgs e)
        {
            try
            {
                dgv_ledger.DataSource = acc.GetLedgerSearch(txt_search.Text);
                // The id column is hidden but stays in the grid, where the double click reads it
                // by name.
                dgv_ledger.Columns["LedgerId"].Visible = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void dgv_ledger_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double click on the column header gives row index -1.
            if (e.RowIndex < 0)
                return;
            try
            {
                ledid = dgv_ledger.Rows[e.RowIndex].Cells["LedgerId"].Value.ToString();
                DataRow dr = acc.GetLedgerDetList(ledid).Rows[0];
                txt_code.Text = dr["LedgerCode"].ToString();
                txt_name.Text = dr["LedgerName"].ToString();
                // Prefixing "0" turns an empty SubGroupId into "0" and leaves a number's value
                // alone: "" gives 0, and "7" gives "07", which converts to 7.
                subid = "0" + dr["SubGroupId"].ToString();
                cmb_subgroup.SelectedValue = Convert.ToInt16(subid);
                dgv_opening.DataSource = acc.GetLedgerOpening(ledid);
                txt_name.Focus();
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
                ledid = "0";
                subid = "0";
                txt_code.Text = "";
                txt_name.Text = "";
                cmb_subgroup.SelectedIndex = 0;
                dgv_opening.DataSource = acc.GetLedgerOpening(ledid);
                txt_name.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void bt_save_Click(object sender, EventArgs e)
        {
            string name = txt_name.Text.Trim();
            if (name == "")
            {
                MessageBox.Show("Enter the ledger name");
                txt_name.Focus();
                return;
            }
            try
            {
                if (acc.CheckLedgerHead(ledid, name) != "0")
                {
                    MessageBox.Show("A ledger with this name already exists");
                    txt_name.Focus();
                    return;
                }
                // Commits a cell still being edited, so its value is in the bound table before the
                // rows are copied.
                dgv_opening.EndEdit();
                DataTable dtop = acc.EmptyLedgerOpening();
                foreach (DataRow dr in ((DataTable)dgv_opening.DataSource).Rows)
                {
                    // Values go in by position, so they must match the column order of the table
                    // EmptyLedgerOpening returns. A new ledger's rows carry id "0".
                    dtop.Rows.Add(ledid, dr["InstId"], dr["OpAmt"], dr["OpType"]);
                }
                if (ledid == "0")
                {
                    // Only a new ledger gets a code; an edited one keeps the code loaded into
                    // txt_code.
                    txt_code.Text = acc.GetLedgercode(name);
                }
                // An index below 0 means the stored sub group was not in the list, so subid from
                // the double click is saved instead.
                string sub = cmb_subgroup.SelectedIndex < 0 ? subid : cmb_subgroup.SelectedValue.ToString();
                acc.UpdateLedger(txt_code.Text, ledid, name, sub, dtop);
                General.WriteLog("Ledger saved " + txt_code.Text + " " + name, true);
                txt_search_TextChanged(sender, e);
                bt_new_Click(sender, e);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void bt_delete_Click(object sender, EventArgs e)
        {
            // With ledid "0" there is no stored ledger to delete.
            if (ledid == "0")
            {
                MessageBox.Show("Choose a ledger from the list (double click)");
                return;
            }
            try
            {
                acc.DeleteLedger(ledid);
                // Logged before bt_new_Click clears txt_code.
                General.WriteLog("Ledger deleted " + txt_code.Text, true);
                txt_search_TextChanged(sender, e);
                bt_new_Click(sender, e);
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
