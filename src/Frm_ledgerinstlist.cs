/*
 * Load binds the institution list, and each selection change asks AccountsGen for that
 * institution's ledgers and shows them sorted in the grid with the id columns hidden.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ZalreNor
{
    /// <summary>
    /// Ledger list, institution-wise: the ledgers linked to the chosen institution, or to every
    /// institution with --All--.
    /// </summary>
    public partial class Frm_ledgerinstlist : Form
    {
        AccountsGen acc = new AccountsGen();

        public Frm_ledgerinstlist()
        {
            InitializeComponent();
        }

        private void Frm_ledgerinstlist_Load(object sender, EventArgs e)
        {
            try
            {
                // These are set before DataSource because binding selects the first row and raises
                // SelectedIndexChanged, which reads SelectedValue as the InstID.
                cmb_inst.DisplayMember = "InstName";
                cmb_inst.ValueMember = "InstID";
                cmb_inst.DataSource = acc.GetInstList(TableListType.AllRequired);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void cmb_inst_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index is -1 while the list is empty.
            if (cmb_inst.SelectedIndex < 0)
                return;
            try
            {
                DataTable dt = acc.GetledgerInst(cmb_inst.SelectedValue.ToString());
                // Sorting by InstName first keeps the --All-- list grouped by institution; these
                // and the hidden column names must match GetledgerInst's columns.
                dt.DefaultView.Sort = "InstName, LedgerName";
                dgv_ledger.DataSource = dt.DefaultView;
                dgv_ledger.Columns["LedgerId"].Visible = false;
                dgv_ledger.Columns["InstID"].Visible = false;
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
