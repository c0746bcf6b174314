using System;
using System.Data;
using System.Windows.Forms;

namespace ZalreNor
{
    /// <summary>
    /// Ledger setup: the ledgers an institution uses, ticked in the list; saving replaces the
    /// institution's links with the ticked ledgers and the ledgers its entries or openings use.
    /// </summary>
    public partial class frm_AccountSetup : Form
    {
        AccountsGen acc = new AccountsGen();

        public frm_AccountSetup()
        {
            InitializeComponent();
        }

        private void frm_AccountSetup_Load(object sender, EventArgs e)
        {
            try
            {
                cmb_inst.DisplayMember = "InstName";
                cmb_inst.ValueMember = "InstID";
                cmb_inst.DataSource = acc.GetInstList();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void cmb_inst_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmb_inst.SelectedIndex < 0)
                return;
            try
            {
                DataTable dt = acc.GetInstLedgerSetupList(cmb_inst.SelectedValue.ToString());
                chk_ledger.DisplayMember = "LedgerName";
                chk_ledger.ValueMember = "LedgerId";
                chk_ledger.DataSource = dt;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    chk_ledger.SetItemChecked(i, (bool)dt.Rows[i]["LegerTick"]);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void bt_save_Click(object sender, EventArgs e)
        {
            if (cmb_inst.SelectedIndex < 0)
            {
                MessageBox.Show("Select an institution");
                return;
            }
            try
            {
                DataTable dt = acc.EmptyIdVal();
                foreach (DataRowView dr in chk_ledger.CheckedItems)
                {
                    dt.Rows.Add(dr["LedgerId"]);
                }
                acc.UpdateAccountSetup(dt, cmb_inst.SelectedValue.ToString());
                acc.ResetAccountSetup(cmb_inst.SelectedValue.ToString(), false);
                cmb_inst_SelectedIndexChanged(sender, e);
                General.WriteLog("Ledger setup saved " + cmb_inst.Text, true);
                MessageBox.Show("Saved");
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
