/*
 * Load binds three dropdowns, and each choice of remote institution rebuilds the grid from that
 * institution's ledgers with any stored mapping in added columns. Selecting a grid row copies its
 * mapping into the institution, ledger and narration controls. Save writes those controls back for
 * the selected remote ledger, then rebuilds the grid and reselects the same row position. The
 * single AccountsGen instance serves every lookup and the save.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ZalreNor
{
    /// <summary>
    /// Transfer ledger setup: maps each ledger of a remote institution to a local institution,
    /// ledger and narration, which Transfer Data posts the remote amounts to; --None-- removes the
    /// mapping. The grid shows the remote institution's ledgers with their mapping.
    /// </summary>
    public partial class FrmTraDataSetup : Form
    {
        AccountsGen acc = new AccountsGen();

        public FrmTraDataSetup()
        {
            InitializeComponent();
        }

        private void FrmTraDataSetup_Load(object sender, EventArgs e)
        {
            try
            {
                cmb_inst.DisplayMember = "InstName";
                cmb_inst.ValueMember = "InstID";
                cmb_inst.DataSource = acc.GetInstList();
                cmb_ledger.DisplayMember = "LedgerName";
                cmb_ledger.ValueMember = "LedgerId";
                // --None-- (0) removes a mapping (Update_TranferSetup)
                DataTable led = acc.GetInstledgerList("0", false);
                // The blank row is placed first so --None-- heads the list; its id 0 is also what
                // the selection handler picks for unmapped ledgers.
                led.Rows.InsertAt(led.NewRow(), 0);
                led.Rows[0]["LedgerId"] = 0;
                led.Rows[0]["LedgerName"] = "--None--";
                cmb_ledger.DataSource = led;
                cmb_rminst.DisplayMember = "InstName";
                cmb_rminst.ValueMember = "InstId";
                cmb_rminst.DataSource = acc.GetRemoteInstituteList();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void cmb_rminst_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                LoadLedgers();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void LoadLedgers()
        {
            // SelectedValue is null when nothing is chosen, and the grid then keeps its previous
            // contents.
            if (cmb_rminst.SelectedValue == null)
                return;
            DataTable dt = acc.GetRemoteLedgerList(cmb_rminst.SelectedValue.ToString());
            dt.Columns.Add("Mapped To");
            dt.Columns.Add("Narration");
            // The two int columns carry the mapped ids for the selection handler and stay DBNull
            // on unmapped ledgers.
            dt.Columns.Add("MapInst", typeof(int));
            dt.Columns.Add("MapLedger", typeof(int));
            foreach (DataRow r in dt.Rows)
            {
                // This makes one lookup per remote ledger, so 20 ledgers mean 20 calls. Only the
                // first returned row is used, and a ledger with no row keeps its added columns
                // empty.
                DataTable m = acc.GetTranferLedgerDetails(r["LedgerId"].ToString());
                if (m.Rows.Count == 0)
                    continue;
                r["Mapped To"] = m.Rows[0]["LedgerName"];
                r["Narration"] = m.Rows[0]["Narration"];
                r["MapInst"] = m.Rows[0]["InstID"];
                r["MapLedger"] = m.Rows[0]["LedgerID"];
            }
            dgv_ledger.DataSource = dt;
            // The id columns stay in the bound table for the selection handler and Save, but are
            // hidden from view.
            dgv_ledger.Columns["LedgerId"].Visible = dgv_ledger.Columns["MapInst"].Visible = dgv_ledger.Columns["MapLedger"].Visible = false;
        }

        private void dgv_ledger_SelectionChanged(object sender, EventArgs e)
        {
            if (dgv_ledger.CurrentRow == null)
                return;
            DataRowView r = (DataRowView)dgv_ledger.CurrentRow.DataBoundItem;
            // An unmapped row leaves the institution choice as it was, resets the ledger to
            // --None-- and clears the narration, since DBNull.ToString() gives "".
            if (r["MapInst"] != DBNull.Value)
                cmb_inst.SelectedValue = r["MapInst"];
            cmb_ledger.SelectedValue = r["MapLedger"] == DBNull.Value ? 0 : r["MapLedger"];
            txt_narration.Text = r["Narration"].ToString();
        }

        private void bt_save_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgv_ledger.CurrentRow == null)
                {
                    MessageBox.Show("Select a remote ledger");
                    return;
                }
                if (cmb_inst.SelectedValue == null)
                {
                    MessageBox.Show("Select an institution");
                    cmb_inst.Focus();
                    return;
                }
                // The index is saved because LoadLedgers replaces the data source. Restoring it
                // assumes the rebuilt table lists the ledgers in the same order.
                int i = dgv_ledger.CurrentRow.Index;
                string rmled = dgv_ledger.CurrentRow.Cells["LedgerId"].Value.ToString();
                acc.UpdateTranferSetup(cmb_rminst.SelectedValue.ToString(), rmled, cmb_inst.SelectedValue.ToString(), cmb_ledger.SelectedValue.ToString(), txt_narration.Text.Trim());
                General.WriteLog("Transfer ledger " + rmled + " mapped to ledger " + cmb_ledger.SelectedValue, true);
                LoadLedgers();
                // The visible LedgerName cell is targeted because a hidden cell cannot be made
                // current.
                dgv_ledger.CurrentCell = dgv_ledger.Rows[i].Cells["LedgerName"];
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
