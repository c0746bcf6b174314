using System;
using System.IO;
using System.Windows.Forms;

namespace ZalreNor
{
    /// <summary>
    /// The permission step of the start: the program writes its configuration, logs, backups and
    /// previews beside the exe, so its folder must be writable. When it is, the form closes with OK
    /// at once; otherwise it says what to do and closes with Cancel.
    /// </summary>
    public partial class frm_Permissioncs : Form
    {
        public frm_Permissioncs()
        {
            InitializeComponent();
        }

        private void frm_Permissioncs_Load(object sender, EventArgs e)
        {
            try
            {
                string f = Path.Combine(General.AppPath, "permission.chk");
                File.WriteAllText(f, DateTime.Now.ToString());
                File.Delete(f);
                DialogResult = DialogResult.OK;
                return;
            }
            catch (Exception ex)
            {
                General.WriteLog("Permission check failed: " + ex.Message, true);
            }
            lbl_msg.Text = "The program can't write to its folder\n" + General.AppPath + "\n\nGive your user write permission on this folder, or copy the program to a folder you can write to, and start it again.";
        }

        private void bt_close_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
