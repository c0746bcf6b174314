using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace ZalreNor
{
    /// <summary>
    /// Manual update: reads the update list (line 1 the offered version, the lines after it the
    /// files of the update) and, when it is newer and the user asks, fetches each file into the
    /// program's folder.
    /// </summary>
    public partial class UpdateMe : Form
    {
        string strURL = "http://updates.example/update/";
        List<string> Allupdates;

        public UpdateMe()
        {
            InitializeComponent();
        }

        private void UpdateMe_Load(object sender, EventArgs e)
        {
            lbl_installed.Text = "Installed Version : " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
            Allupdates = update.getUpdateInfo(strURL, "Nortenix.txt", Application.StartupPath + @"\", 1);
            if (Allupdates == null || Allupdates.Count < 2)
            {
                lbl_offered.Text = "Update information not available";
                bt_update.Enabled = false;
                return;
            }
            lbl_offered.Text = "Available Version : " + Allupdates[1];
            // Update is offered only for a version above the installed one, compared as frmSplash does.
            Version ver = Assembly.GetExecutingAssembly().GetName().Version;
            string str_ver = ver.Major.ToString() + "." + ver.Minor.ToString() + ver.Build.ToString() + ver.Revision.ToString();
            bt_update.Enabled = decimal.Parse(Allupdates[1]) > decimal.Parse(str_ver);
            if (!bt_update.Enabled)
                lbl_status.Text = "No newer version available";
            webdata.bytesDownloaded += webdata_bytesDownloaded;
        }

        private void webdata_bytesDownloaded(ByteArgs e)
        {
            pb_download.Maximum = Math.Max(e.total, 1);
            // While reading, downloaded is the bytes read so far; the last event gives the total.
            pb_download.Value = e.downloaded == e.total ? pb_download.Maximum : Math.Min(e.downloaded, pb_download.Maximum);
            pb_download.Refresh();
        }

        private void bt_update_Click(object sender, EventArgs e)
        {
            try
            {
                bt_update.Enabled = false;
                for (int i = 2; i < Allupdates.Count; i++)
                {
                    if (Allupdates[i].Trim() == "")
                        continue;
                    lbl_status.Text = "Downloading " + Allupdates[i].Trim();
                    lbl_status.Refresh();
                    pb_download.Value = 0;
                    if (!webdata.downloadFromWeb(strURL, Allupdates[i].Trim(), Application.StartupPath + @"\"))
                    {
                        lbl_status.Text = "Update failed";
                        return;
                    }
                    General.WriteLog("Updated file " + Allupdates[i].Trim(), true);
                }
                lbl_status.Text = "Update completed";
                General.WriteLog("Updated to Ver. " + Allupdates[1], true);
                MessageBox.Show("Update completed.\nPlease restart the application.", "Update", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void UpdateMe_FormClosed(object sender, FormClosedEventArgs e)
        {
            webdata.bytesDownloaded -= webdata_bytesDownloaded;
        }

        private void bt_close_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
