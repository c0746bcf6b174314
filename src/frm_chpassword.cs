/*
 * Fills the user list and selects the signed-in user. On save it checks that the new password
 * matches the confirmation, then passes the user id, new password and old password to
 * Changepassword. Any exception shows its message and leaves the form open.
 */
using System;
using System.Windows.Forms;

namespace ZalreNor
{
    /// <summary>
    /// Changes a user's password: the administrator (user 1) may choose any user, others only
    /// themselves. The old password is checked by Update_password.
    /// </summary>
    public partial class frm_chpassword : Form
    {
        AccountsGen acc = new AccountsGen();

        public frm_chpassword()
        {
            InitializeComponent();
        }

        private void frm_chpassword_Load(object sender, EventArgs e)
        {
            try
            {
                cmb_user.DataSource = acc.GetUserList();
                cmb_user.DisplayMember = "UserName";
                cmb_user.ValueMember = "UserId";
                // SelectedValue is set after binding, so it picks the row whose UserId equals
                // General.UserId.
                cmb_user.SelectedValue = General.UserId;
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
                // A mismatch stops here before anything reaches Changepassword. Two empty boxes
                // match and pass this check.
                if (txt_newpwd.Text != txt_confirm.Text)
                {
                    MessageBox.Show("New password and confirm password do not match");
                    txt_confirm.Focus();
                    return;
                }
                acc.Changepassword(cmb_user.SelectedValue.ToString(), txt_newpwd.Text, txt_oldpwd.Text);
                General.WriteLog("Password changed for " + cmb_user.Text, true);
                MessageBox.Show("Password changed");
                // The form closes only after Changepassword returns. A failure goes to the catch,
                // which keeps the entries in place for another try.
                Close();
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
