/*
 * Builds the next year's database for a WinForms accounting program. On Start it copies a template
 * file from beside the executable into General.AppDBPath under a name made from the new year. It
 * then attaches that copy through LocalDB, empties its tables and bulk-copies a set of tables from
 * the current database, reached through NortenixConnection. Last, it advances StartYear and zeroes
 * opening amounts. An existing target file is backed up and replaced only when the user agrees.
 * Each step shows on a vertical progress bar, a status box and a running action log, and goes to
 * General.WriteLog.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Data.SqlClient;
using System.Reflection;
namespace ZalreNor
{
    public class YearlyClosing : Form
    {
        private int x = 0;
        private IContainer components = null;
        private System.Windows.Forms.RichTextBox txt_action;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_cur;
        private System.Windows.Forms.Label lbl_Error;
        private VerticalProgressBar.VerticalProgressBar vbaryear;
        private System.Windows.Forms.Button bt_start;

        public YearlyClosing()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Makes the new data file by copying the template at AccdbPath to newdbpath. File.Copy
        /// without an overwrite flag throws if the target exists, so both callers first make sure
        /// the .mdf is gone. newdbname only feeds the log lines, and the empty string returned is
        /// ignored.
        /// </summary>
        private string CreateDatabase(string AccdbPath, string newdbpath, string newdbname, SqlConnection newconn)
        {
            General.WriteLog("Creating  new Databse... " + newdbname, true);
            File.Copy(AccdbPath, newdbpath);
            General.WriteLog("Created new Database... " + newdbname, true);
            return "";
        }
        private void YearlyClosing_Load(object sender, EventArgs e)
        {
            // The bar starts empty on each load. The click handler then raises it step by step up
            // to its Maximum of 100.
            vbaryear.Value = 0;
        }

        /// <summary>
        /// Runs every step synchronously on the UI thread inside this one handler, from the
        /// template check to the final message.
        /// </summary>
        private void bt_start_Click(object sender, EventArgs e)
        {
            // The template sits next to the executable. It is checked before anything else, so a
            // missing file stops the run before any folder, connection or log entry is made.
            string AccdbPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\account.db";
            if (File.Exists(AccdbPath) == false)
            {
                MessageBox.Show("Unable to create new database!!!!\n Required file missing");
                return;
            }
            General.WriteLog("Yearly Closing Started", true);
            vbaryear.Value = 0;
            // Both boxes start with the current time. txt_cur is then overwritten with each step,
            // while txt_action gathers one line per step.
            txt_cur.Text = DateTime.Now.ToString();
            txt_action.Text = DateTime.Now.ToString();
            DateTime dt;
            dt = new DateTime();
            DateTime dtend;
            dtend = new DateTime();

            // The new year starts one year after General.StartDate and ends the day before the
            // following anniversary. For example, a start of 1 Apr 2023 gives 1 Apr 2024 to 31 Mar
            // 2025, so the name is "Account2425", as Login opens a local database.
            dt = General.StartDate.AddYears(1);
            dtend = dt.AddYears(1).AddDays(-1);
            string newdb = "Account" + dt.ToString("yy") + dtend.ToString("yy");

            txt_cur.Text = "Setting parameters";
            txt_action.Text += Environment.NewLine + "Setting parameters";
            vbaryear.Value = 3;
            SqlConnection EmpCon;
            // This LocalDB connection names no database file. It is closed on the cancel path and
            // again after the copy, before NewCon attaches the new file.
            EmpCon = new SqlConnection("Data Source=(LocalDB)\\v11.0;Integrated Security=True;");
            EmpCon.Open();
            txt_cur.Text = "Checking Directory";
            txt_action.Text += Environment.NewLine + "Checking Directory";
            vbaryear.Value = 5;
            if (Directory.Exists(General.AppDBPath) == false)
            {
                Directory.CreateDirectory(General.AppDBPath);
                txt_cur.Text = "Creating Directory";
                txt_action.Text += Environment.NewLine + "Creating Directory";
            }
            txt_cur.Text = "Checking DataBase files";
            txt_action.Text += Environment.NewLine + "Checking DataBase Files";
            vbaryear.Value = 10;
            // An existing file leads to a prompt. Yes backs it up and deletes the .ldf and .mdf so
            // the copy in CreateDatabase can succeed. No closes EmpCon and ends the run with the
            // files untouched.
            if (File.Exists(General.AppDBPath + "\\" + newdb + ".mdf") == true)
            {
                General.WriteLog("new Database Already exist", true);
                if (MessageBox.Show("The DataBase File is Already Exit \n Do You Want to recreate the Database ?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    General.WriteLog("Start recreate", true);
                    vbaryear.Value = 13;
                    txt_cur.Text = "Creating Backup";
                    txt_action.Text += Environment.NewLine + "Creating Backup";
                    string backuploc = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Backup");
                    if (Directory.Exists(backuploc) == false)
                    {
                        Directory.CreateDirectory(backuploc);
                    }
                    vbaryear.Value = 16;
                    General.WriteLog("Create a Copy of existing to " + backuploc + "\\" + General.Dbname + "_" + DateTime.Now.ToString("yyMMddHHmmss"), true);
                    // The backup name carries a timestamp from "yyMMddHHmmss". The last argument
                    // overwrites a backup of the same name.
                    File.Copy(General.AppDBPath + "\\" + newdb + ".mdf", backuploc + "\\" + General.Dbname + "_" + DateTime.Now.ToString("yyMMddHHmmss"), true);
                    txt_cur.Text = "Backup Complete";
                    txt_action.Text += Environment.NewLine + "Backup Complete";
                    vbaryear.Value = 20;
                    // The old log file goes along with the data file, so attaching the new copy
                    // does not meet a log left over from the earlier file.
                    if (File.Exists(General.AppDBPath + "\\" + newdb + "_Log.ldf") == true)
                    {
                        File.Delete(General.AppDBPath + "\\" + newdb + "_Log.ldf");
                    }
                    if (File.Exists(General.AppDBPath + "\\" + newdb + ".mdf") == true)
                    {
                        File.Delete(General.AppDBPath + "\\" + newdb + ".mdf");
                    }
                }
                else
                {
                    General.WriteLog("Databse Already exist.. Yearly Closing terminated", true);
                    txt_cur.Text = "Database alredy exist..";
                    txt_action.Text += Environment.NewLine + "Database alredy exist..";
                    EmpCon.Close();
                    return;
                }
                vbaryear.Value = 20;
                txt_cur.Text = "Creating the new database";
                txt_action.Text += Environment.NewLine + "Creating the new database";
                CreateDatabase(AccdbPath, General.AppDBPath + "\\" + newdb + ".mdf", newdb, EmpCon);
            }
            else
            {
                vbaryear.Value = 20;
                // A stray log file can exist without its .mdf, so it is removed here too before
                // the template is copied in.
                if (File.Exists(General.AppDBPath + "\\" + newdb + "_Log.ldf") == true)
                {
                    File.Delete(General.AppDBPath + "\\" + newdb + "_Log.ldf");
                }
                txt_cur.Text = "Creating the new database";
                txt_action.Text += Environment.NewLine + "Create the new database";
                CreateDatabase(AccdbPath, General.AppDBPath + "\\" + newdb + ".mdf", newdb, EmpCon);
            }
            vbaryear.Value = 22;
            EmpCon.Close();
            SqlConnection NewCon;
            // AttachDbFilename attaches the freshly copied file, and every later command and bulk
            // copy runs against it.
            NewCon = new SqlConnection("Data Source=(LocalDB)\\v11.0;Integrated Security=True;AttachDbFilename=" + General.AppDBPath + "\\" + newdb + ".mdf" + ";");
            NewCon.Open();
            // newtable lists every table cleared in the new file. table, below, is the subset
            // refilled from the current year, so Journal, JouDelete, InstLedgerSetup and
            // TransferJournal stay empty.
            string[] newtable ={ "SubGroup", "Institution", "LoginUsers", "LedgerHead", "InstLedgerSetup", "MainSettings", "JouDelete", "Journal", "LedgerOpening", "TranferSetup", "TransferJournal" };
            SqlCommand newcommand = new SqlCommand("delete from main_settings", NewCon);
            General.WriteLog("Pre Transfer Settings.. Deleting existing...", true);
            txt_cur.Text = "Pre Tranfer Setting";
            txt_action.Text += Environment.NewLine + "Pre Tranfer Setting";
            // Deletes from the last name to the first, so tables later in the list are emptied
            // before earlier ones. The bar climbs 4 per table: it starts at 22, and 11 tables
            // bring it to 66.
            for (int i = newtable.Length - 1; i >= 0; i--)
            {
                vbaryear.Value = vbaryear.Value + 4;
                newcommand.CommandText = "delete from " + newtable[i];
                newcommand.ExecuteNonQuery();
            }
            string[] table ={ "SubGroup", "Institution", "LoginUsers", "LedgerHead", "MainSettings", "LedgerOpening", "TranferSetup" };
            General.WriteLog("Start Transfer data", true);
            // Copies in list order. Seven tables at 4 each take the bar from 66 to 94, then the
            // post steps set 97, 99 and 100. Lengthening either list would carry Value past the
            // bar's Maximum of 100.
            for (int i = 0; i < table.Length; i++)
            {
                vbaryear.Value = vbaryear.Value + 4;
                txt_cur.Text = "Transfering " + table[i];
                txt_action.Text += Environment.NewLine + "Transfering " + table[i];
                // GetConnect is called before each read, and SqlCon then serves as the source
                // connection for the adapter.
                NortenixConnection.GetConnect();
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(NewCon))
                {
                    // SqlBulkCopy without column mappings matches columns by position, so each
                    // source table's select * must list columns in the same order as the
                    // destination table.
                    SqlDataAdapter da = new SqlDataAdapter("select *  from " + table[i], NortenixConnection.SqlCon);
                    DataTable dt1 = new DataTable();
                    da.Fill(dt1);
                    // Allows 660 seconds per table instead of the 30-second default, for large
                    // tables.
                    bulkCopy.BulkCopyTimeout = 660;
                    bulkCopy.DestinationTableName = table[i];
                    bulkCopy.WriteToServer(dt1);
                    General.WriteLog("Transfered data :" + table[i], true);
                }
            }
            General.WriteLog("Finalising the tranfer", true);
            vbaryear.Value = 97;
            txt_cur.Text = "Updating Post Settings";
            txt_action.Text += Environment.NewLine + "Updating Post Settings";
            // The copied settings still hold the closing year, so StartYear is raised by one in
            // the new file, and every copied ledger opening amount is set to 0.
            newcommand.CommandText = "update MainSettings set StartYear=StartYear+1";
            newcommand.ExecuteNonQuery();
            vbaryear.Value = 99;
            newcommand.CommandText = "update LedgerOpening set OpAmt=0";
            newcommand.ExecuteNonQuery();
            NewCon.Close();
            vbaryear.Value = 100;
            txt_cur.Text = "DataBase Tranfer Sussfully";
            txt_action.Text += Environment.NewLine + "DataBase Tranfer Sussfully";
            lbl_Error.Text = "Yearly Closing Completed";
            General.WriteLog("Yearly Closing Completed", true);
            MessageBox.Show("Yearly Closing Completed Successfully");
            // Disabling Start keeps this form instance from running again. A second run would find
            // the new .mdf and ask to recreate it.
            bt_start.Enabled = false;
        }
        /// <summary>
        /// The designer's components container is disposed only on an explicit Dispose, not during
        /// finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txt_action = new System.Windows.Forms.RichTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_cur = new System.Windows.Forms.TextBox();
            this.lbl_Error = new System.Windows.Forms.Label();
            this.vbaryear = new VerticalProgressBar.VerticalProgressBar();
            this.bt_start = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txt_action
            // 
            this.txt_action.Location = new System.Drawing.Point(132, 48);
            this.txt_action.Name = "txt_action";
            this.txt_action.ShowSelectionMargin = true;
            this.txt_action.Size = new System.Drawing.Size(292, 173);
            this.txt_action.TabIndex = 0;
            this.txt_action.Text = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(36, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(16, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "%";
            // 
            // txt_cur
            // 
            this.txt_cur.Location = new System.Drawing.Point(132, 21);
            this.txt_cur.Name = "txt_cur";
            this.txt_cur.ReadOnly = true;
            this.txt_cur.Size = new System.Drawing.Size(288, 20);
            this.txt_cur.TabIndex = 2;
            // 
            // lbl_Error
            // 
            this.lbl_Error.AutoSize = true;
            this.lbl_Error.Font = new System.Drawing.Font("Times New Roman", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Error.Location = new System.Drawing.Point(83, 234);
            this.lbl_Error.Name = "lbl_Error";
            this.lbl_Error.Size = new System.Drawing.Size(248, 19);
            this.lbl_Error.TabIndex = 4;
            this.lbl_Error.Text = "Click on start to create the database";
            // 
            // vbaryear
            // 
            this.vbaryear.BorderStyle = VerticalProgressBar.BorderStyles.Classic;
            this.vbaryear.Color = System.Drawing.Color.SlateGray;
            this.vbaryear.Location = new System.Drawing.Point(39, 48);
            this.vbaryear.Maximum = 100;
            this.vbaryear.Minimum = 0;
            this.vbaryear.Name = "vbaryear";
            this.vbaryear.Size = new System.Drawing.Size(19, 173);
            this.vbaryear.Step = 10;
            this.vbaryear.Style = VerticalProgressBar.Styles.Classic;
            this.vbaryear.TabIndex = 6;
            this.vbaryear.Value = 0;
            // 
            // bt_start
            // 
            this.bt_start.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_start.Location = new System.Drawing.Point(337, 230);
            this.bt_start.Name = "bt_start";
            this.bt_start.Size = new System.Drawing.Size(77, 25);
            this.bt_start.TabIndex = 7;
            this.bt_start.Text = "Start";
            this.bt_start.UseVisualStyleBackColor = true;
            this.bt_start.Click += new System.EventHandler(this.bt_start_Click);
            // 
            // YearlyClosing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(438, 261);
            this.Controls.Add(this.bt_start);
            this.Controls.Add(this.vbaryear);
            this.Controls.Add(this.lbl_Error);
            this.Controls.Add(this.txt_cur);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_action);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "YearlyClosing";
            this.ShowInTaskbar = false;
            this.Text = "Yearly Closing & Database Creator";
            this.Load += new System.EventHandler(this.YearlyClosing_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
