/*
 * Reads the whole script, splits it at GO lines and runs each batch on the open connection. If a
 * batch creates a procedure or function, any existing object of that name is dropped first so the
 * CREATE can run. An SQL error in one batch is appended to the list and the next batch still runs;
 * any other error stops the upgrade and is logged and shown. The progress bar counts one step per
 * batch plus one for the AppUPdate write, and the close button is enabled once the run ends either
 * way.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ZalreNor
{
    /// <summary>
    /// Brings a database older than the program up to date: runs the program's database script
    /// (Database\Accounts.sql beside the exe) batch by batch on it, re-creating its functions and
    /// procedures, then records General.AppDate in AppUPdate. Objects and rows that already exist
    /// are kept: their errors are only listed.
    /// </summary>
    public partial class frmdataintegrity : Form
    {
        public frmdataintegrity()
        {
            InitializeComponent();
        }

        private void frmdataintegrity_Shown(object sender, EventArgs e)
        {
            try
            {
                General.WriteLog("DB Upgrade Started " + General.Dbname, true);
                // Multiline makes ^ and $ match at each line, so only a line holding GO alone
                // splits the script: "A\nGO\nB" gives two batches.
                string[] batches = Regex.Split(File.ReadAllText(Path.Combine(General.AppPath, "Database", "Accounts.sql")), @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase);
                NortenixConnection.GetConnect();
                pb_status.Maximum = batches.Length + 1;
                foreach (string batch in batches)
                {
                    // "CREATE PROCEDURE dbo.GetX" gives group 1 "PROCEDURE" and group 2 "GetX".
                    Match m = Regex.Match(batch, @"^\s*CREATE\s+(PROCEDURE|FUNCTION)\s+(?:dbo\.)?(\w+)", RegexOptions.Multiline | RegexOptions.IgnoreCase);
                    try
                    {
                        if (m.Success)
                        {
                            lbl_status.Text = "Updating " + m.Groups[2].Value;
                            lbl_status.Refresh();
                            SqlCommand find = new SqlCommand("select object_id(@name)", NortenixConnection.SqlCon);
                            find.Parameters.AddWithValue("@name", m.Groups[2].Value);
                            // object_id returns NULL for an unknown name, which arrives here as
                            // DBNull, so only an existing object is dropped.
                            if (find.ExecuteScalar() != DBNull.Value)
                            {
                                new SqlCommand("drop " + m.Groups[1].Value + " [" + m.Groups[2].Value + "]", NortenixConnection.SqlCon).ExecuteNonQuery();
                            }
                        }
                        // Skips the empty or blank batches left by a trailing GO.
                        if (batch.Trim() != "")
                        {
                            new SqlCommand(batch, NortenixConnection.SqlCon).ExecuteNonQuery();
                        }
                    }
                    catch (SqlException ex)
                    {
                        txt_action.AppendText(ex.Message + "\n");
                    }
                    pb_status.Value++;
                }
                // Replaces whatever rows the table held with this single date.
                SqlCommand sc = new SqlCommand("delete from AppUPdate insert into AppUPdate(LstDate) values(@dt)", NortenixConnection.SqlCon);
                sc.Parameters.AddWithValue("@dt", General.AppDate);
                sc.ExecuteNonQuery();
                pb_status.Value++;
                lbl_status.Text = "Database updated";
                General.WriteLog("DB Upgrade Completed", true);
            }
            catch (Exception ex)
            {
                General.WriteLog("DB Upgrade Failed " + ex.Message, true);
                MessageBox.Show(ex.Message);
            }
            bt_close.Enabled = true;
        }

        private void bt_close_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
