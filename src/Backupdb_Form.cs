/*
 * Fills the folder and interval boxes from the info detail array on load, and Save writes them
 * back after validation. BackUp checks the folder, creates it, asks the MDI parent to back up, and
 * stamps today's date only on success. Each write reads the array fresh, changes its own entries
 * and writes the whole array back.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace ZalreNor
{
    /// <summary>
    /// The automatic backup's folder and interval in days (info file entries [2] and [3]), and a
    /// backup now, made like the one on closing: Master.Backup_Database, then the last-backup date
    /// [4] moves to today.
    /// </summary>
    public partial class Backupdb_Form : Form
    {
        public Backupdb_Form()
        {
            InitializeComponent();
        }

        private void Backupdb_Form_Load(object sender, EventArgs e)
        {
            try
            {
                // A shorter array than four entries throws here; the catch shows the message and
                // leaves the boxes empty.
                string[] ss = General.GetInfoDetail();
                txt_path.Text = General.DC(ss[2]);
                txt_days.Text = General.DC(ss[3]);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Used by both Save and BackUp; whitespace-only text counts as empty.
        /// </summary>
        private bool CheckPath()
        {
            if (txt_path.Text.Trim() == "")
            {
                MessageBox.Show("Backup folder is not entered");
                txt_path.Focus();
                return false;
            }
            return true;
        }

        private void bt_save_Click(object sender, EventArgs e)
        {
            try
            {
                int days;
                if (!CheckPath())
                    return;
                // TryParse rejects blanks, decimals and out-of-range text, and zero is accepted,
                // so " 7 " is stored as "7" while "-1" or "1.5" are refused.
                if (!int.TryParse(txt_days.Text.Trim(), out days) || days < 0)
                {
                    MessageBox.Show("Backup interval must be a number of days");
                    txt_days.Focus();
                    return;
                }
                // Read again rather than reused from Load, so the other entries keep their current
                // stored values.
                string[] ss = General.GetInfoDetail();
                ss[2] = General.EC(txt_path.Text.Trim());
                ss[3] = General.EC(days.ToString());
                General.WriteInfoDetail(ss);
                General.WriteLog("Backup settings saved", true);
                MessageBox.Show("Saved");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void bt_backup_Click(object sender, EventArgs e)
        {
            try
            {
                if (!CheckPath())
                    return;
                Directory.CreateDirectory(txt_path.Text.Trim());
                // Needs the form shown as an MDI child of Master; otherwise the call throws and
                // the catch reports it.
                if (!((Master)MdiParent).Backup_Database(txt_path.Text.Trim()))
                {
                    MessageBox.Show("Backup failed, see the log");
                    return;
                }
                string[] ss = General.GetInfoDetail();
                // Reached only after a successful backup, so a failed one leaves the previous date
                // in place.
                ss[4] = General.EC(DateTime.Today.ToString("dd/MM/yyyy"));
                General.WriteInfoDetail(ss);
                General.WriteLog("Backup done in " + txt_path.Text.Trim(), true);
                MessageBox.Show("Backup completed");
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
