/*
 * Shows the settings held in General's static fields for editing. On Save it checks the required
 * entries, copies each control back into those fields and calls General.WriteConfigValues to
 * rewrite config.dat, then closes with OK. Cancel closes without changing the fields.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace ZalreNor
{
    /// <summary>
    /// First-run database setup: saves the database type, server, login, password, base name, the
    /// financial year's first month, the application type and the remote transfer server and
    /// database to config.dat.
    /// </summary>
    public partial class Frm_DatabaseSetup : Form
    {
        public Frm_DatabaseSetup()
        {
            InitializeComponent();
        }

        private void Frm_DatabaseSetup_Load(object sender, EventArgs e)
        {
            // The invariant MonthNames array has 13 entries, the last one empty, so removing index
            // 12 leaves January to December at indexes 0 to 11.
            cmb_month.Items.AddRange(CultureInfo.InvariantCulture.DateTimeFormat.MonthNames);
            cmb_month.Items.RemoveAt(12);
            cmb_dbtype.SelectedIndex = General.DBType;
            txt_server.Text = General.Server;
            txt_user.Text = General.DbUser;
            txt_password.Text = General.DbPwd;
            txt_dbname.Text = General.Dbn;
            int month = Convert.ToInt32(General.AccMonth);
            // AccMonth holds the month number 1 to 12; any other number, such as the default "0",
            // selects index 3, April.
            cmb_month.SelectedIndex = month >= 1 && month <= 12 ? month - 1 : 3;
            cmb_apptype.SelectedIndex = General.AppType;
            txt_remserver.Text = General.RemServer;
            txt_remdb.Text = General.RemDb;
        }

        private void bt_save_Click(object sender, EventArgs e)
        {
            try
            {
                // Only database type index 1 needs a server; type 0 attaches a local database file
                // instead.
                if (cmb_dbtype.SelectedIndex == 1 && txt_server.Text.Trim() == "")
                {
                    MessageBox.Show("Server is not entered");
                    txt_server.Focus();
                    return;
                }
                if (txt_dbname.Text.Trim() == "")
                {
                    MessageBox.Show("Database name is not entered");
                    txt_dbname.Focus();
                    return;
                }
                General.DBType = cmb_dbtype.SelectedIndex;
                General.Server = txt_server.Text.Trim();
                General.DbUser = txt_user.Text.Trim();
                // The password is kept untrimmed, so leading or trailing spaces stay part of it.
                General.DbPwd = txt_password.Text;
                General.Dbn = txt_dbname.Text.Trim();
                // The month is stored as its number: April, at index 3, is saved as "4".
                General.AccMonth = (cmb_month.SelectedIndex + 1).ToString();
                General.AppType = cmb_apptype.SelectedIndex;
                General.RemServer = txt_remserver.Text.Trim();
                General.RemDb = txt_remdb.Text.Trim();
                General.WriteConfigValues();
                General.WriteLog("Configuration saved", true);
                // Setting DialogResult closes the modal dialog; after an exception it stays open
                // showing the message.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void bt_cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
