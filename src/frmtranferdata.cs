/*
 * Show fills the grid from GetTranferDateList only when the picked date lies between
 * General.StartDate and General.Enddate and GetTrcheck finds no transfer for that day and type.
 * Transfer reads that DataTable back, checks GetTrcheck again, saves each row with its own
 * UpdateJournal call and then calls Updatejondet. Both read the date and TrType from the controls,
 * so changing either one clears the grid first.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ZalreNor
{
    /// <summary>
    /// Transfer data: shows the remote day's receipts or payments for the mapped ledgers and posts
    /// each as a cash journal entry (receipts debit cash, payments credit it), then records the day
    /// so that it is not transferred twice.
    /// </summary>
    public partial class frmtranferdata : Form
    {
        AccountsGen acc = new AccountsGen();

        public frmtranferdata()
        {
            InitializeComponent();
        }

        // "1" receipts, "2" payments, as GetTrcheck and Updatejondet read it
        private string TrType
        {
            get { return rd_rec.Checked ? "1" : "2"; }
        }

        /// <summary>
        /// Wired to the date picker and to rd_rec only. Because rd_rec also raises CheckedChanged
        /// when it is unchecked, choosing Payments clears the grid too.
        /// </summary>
        private void Choice_Changed(object sender, EventArgs e)
        {
            dgv_data.DataSource = null;
        }

        private void bt_show_Click(object sender, EventArgs e)
        {
            try
            {
                dgv_data.DataSource = null;
                if (dt_date.Value.Date < General.StartDate || dt_date.Value.Date > General.Enddate)
                {
                    MessageBox.Show("Date is not in this financial year");
                    return;
                }
                if (acc.GetTrcheck(dt_date.Value.Date, TrType))
                {
                    MessageBox.Show("Already transferred on this date");
                    return;
                }
                DataTable dt = acc.GetTranferDateList(dt_date.Value.Date, TrType);
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("No data to transfer");
                    return;
                }
                dgv_data.DataSource = dt;
                // The ID columns are only hidden: they stay in the DataTable, where Transfer reads
                // them.
                dgv_data.Columns["InstID"].Visible = dgv_data.Columns["LedgerID"].Visible = false;
                dgv_data.Columns["Amount"].DefaultCellStyle.Format = "N2";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void bt_transfer_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dt = dgv_data.DataSource as DataTable;
                if (dt == null)
                {
                    MessageBox.Show("Show the data to transfer first");
                    return;
                }
                DateTime date = dt_date.Value.Date;
                // Checked again because the day may have been recorded since the grid was filled.
                if (acc.GetTrcheck(date, TrType))
                {
                    MessageBox.Show("Already transferred on this date");
                    return;
                }
                foreach (DataRow r in dt.Rows)
                {
                    DataTable jou = acc.EmptyJournal();
                    // Values go in by position, so their order must follow the columns of the
                    // table EmptyJournal returns. Receipts put the cash ledger fourth and the
                    // row's ledger fifth; payments swap the two.
                    jou.Rows.Add(0, date, r["InstID"], rd_rec.Checked ? General.CashLedger : r["LedgerID"], rd_rec.Checked ? r["LedgerID"] : General.CashLedger,
                        r["Amount"], r["Narration"], 1, General.UserId, DateTime.Now, "");
                    acc.UpdateJournal(jou);
                }
                acc.Updatejondet(TrType, date);
                General.WriteLog("Transferred " + (rd_rec.Checked ? "receipts" : "payments") + " of " + date.ToString("dd/MM/yyyy"), true);
                dgv_data.DataSource = null;
                // dt still holds its rows after the grid is cleared, so this count is the number
                // of entries just saved.
                MessageBox.Show("Entries transferred: " + dt.Rows.Count);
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
