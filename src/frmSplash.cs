/*
 * Runs the application's startup sequence behind a splash screen. On load it fills the labels from
 * the assembly's attributes and shows the permission dialog modally; only on OK does it start the
 * half-second timer. The single tick does the remaining work in order: it refuses to run from
 * under C:\Users, creates the working folders, checks for a newer version, finishes any pending
 * database conversion, empties the temp folder, loads configuration and tests the database
 * connection. Before each step the status label is rewritten and repainted. Success sets
 * DialogResult to OK, and a failed connection ends the application.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace ZalreNor
{
    internal partial class frmSplash : Form  
    {
        #region Property (Assembly)
        public string AssemblyVersion
        {
            get { return Assembly.GetExecutingAssembly().GetName().Version.ToString(); }
        }
        public string AssemblyDescription
        {
            get
            {
                object[] attributes =
                    Assembly.GetExecutingAssembly().GetCustomAttributes( 
                        typeof( AssemblyDescriptionAttribute ), false );
                // Returns an empty string when the attribute is absent, so the label goes blank
                // instead of throwing. The next two properties follow the same pattern.
                if( attributes.Length == 0 ) return "";
                return ( (AssemblyDescriptionAttribute)attributes[ 0 ] ).Description;            
            }
        }
        public string AssemblyProduct
        {
            get
            {
                object[] attributes =
                  Assembly.GetExecutingAssembly().GetCustomAttributes(
                      typeof( AssemblyProductAttribute ), false );
                if( attributes.Length == 0 ) return "";
                return ( (AssemblyProductAttribute)attributes[ 0 ] ).Product;
            }
        }
        public string AssemblyCopyright
        {
            get
            {
                object[] attributes =
                Assembly.GetExecutingAssembly().GetCustomAttributes(
                    typeof( AssemblyCopyrightAttribute ), false );
                if( attributes.Length == 0 ) return "";
                return ( (AssemblyCopyrightAttribute)attributes[ 0 ] ).Copyright;
            }
        }

        #endregion

        public frmSplash()
        {
            InitializeComponent();
        }

        private void frmSplash_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape ends the whole process at once with exit code 0, not just this form.
            if (e.KeyData == Keys.Escape)
            {
                Environment.Exit(0);
                Close();
            }
        }

        private void frmSplash_Load(object sender, EventArgs e)
        {
            // The designer texts of these labels are overwritten here, so the shown values come
            // from the assembly attributes.
            labelProdect.Text = AssemblyProduct;
            lbl_ti.Text = AssemblyDescription;
            labelVersion.Text = string.Format("ZalreNor {0}", AssemblyVersion);
            labelCopyright.Text = AssemblyCopyright;
            lbStatusInfo.Text = "Updating Permissions......";

            // Uses an exact day/month/year pattern with the invariant culture, so the result does
            // not depend on the machine's regional settings.
            General.AppDate  = DateTime.ParseExact("07/04/2018", "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
            

            // The using block disposes the dialog. Any result other than OK returns before the
            // timer starts, so none of the startup steps in the tick run.
            using (frm_Permissioncs objHome = new frm_Permissioncs())
            {
                if (objHome.ShowDialog() == DialogResult.OK) { }
                else 
                    return;
            }
            
            
            // Defers the heavy work to a tick 500 ms later, after the form has had a chance to
            // appear.
            timebill.Start();
        }

        private void timebill_Tick(object sender, EventArgs e)
        {
            // Disabling the timer first makes the handler run once, even though its modal dialogs
            // keep pumping messages.
            timebill.Enabled = false;
            timebill.Stop();
            lbStatusInfo.Text = "Verifying File Location....";
            // Refresh repaints at once. Without it, the label would not change until the handler
            // returned, because every step runs on the UI thread.
            lbStatusInfo.Refresh();
            string path;

            General.WriteLog("Starts: " + DateTime.Now.ToString("d/M/yy H:m:ss"), false);
            path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // Keeps at most the first 8 characters, so "C:\Users\x\App" becomes "C:\Users".
            // Shorter paths such as "D:\App" are compared whole.
            if (path.Length > 8)
            {
                path = path.Substring(0, 8);
            }

            if (path.ToUpper() == @"C:\USERS")
            {
                General.WriteLog("App Can't start in Users folder " + path, true);
                MessageBox.Show("Please copy the files from the folder " + Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + " to a drive other than C\\Users");
                // Opens Explorer on the install folder so the user can copy the files elsewhere.
                System.Diagnostics.Process.Start("explorer.exe", Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
                General.WriteLog("Exited with error: " + DateTime.Now.ToString("d/M/yy H:m:ss"), false);
                // Application.Exit does not end this handler, so it returns here.
                Application.Exit();
                return;
            }

            lbStatusInfo.Text = "Checking folders....";
            lbStatusInfo.Refresh();
            // Each folder is created next to the executable, and only if it is missing.
            if (!Directory.Exists(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\Backup"))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\Backup");
            }
            if (!Directory.Exists(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\Temp"))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\Temp");
            }
            if (!Directory.Exists(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\Log"))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\Log");
            }
            lbStatusInfo.Text = "Checking Logs....";
            lbStatusInfo.Refresh();

            lbStatusInfo.Text = "Checking Updates....";
            lbStatusInfo.Refresh();

            string[] InfoDet;
            // The info record is read whole. When no newer version is found, it is written back
            // with only index 5 replaced.
            InfoDet = General.GetInfoDetail();
            DateTime CheckDate;
            CheckDate = DateTime.Today.AddDays(-10);
            DateTime.TryParse(General.DC(InfoDet[5]), out CheckDate);
            string strURL = "http://updates.example/update/";
            List<string> Allupdates = new List<string>();
            Allupdates = update.getUpdateInfo(strURL, "Nortenix.txt", Application.StartupPath + @"\", 1);
            // A null result skips the version check entirely, and startup continues.
            if (Allupdates != null)
            {
                Version ver = Assembly.GetExecutingAssembly().GetName().Version;
                string str_ver = ver.Major.ToString() + "." + ver.Minor.ToString() + ver.Build.ToString() + ver.Revision.ToString();
                // If the update info holds "3.3", then 3.3 > 3.251 and the notice is shown.
                // decimal.Parse throws on a non-numeric entry.
                if (decimal.Parse(Allupdates[1]) > decimal.Parse(str_ver))
                {
                    General.WriteLog("Ver. Check : New Ver. " + Allupdates[1], true);
                    MessageBox.Show(this, "New Version " + Allupdates[1] + " is Available... " + "\nPlease use Tools Menu-> Manual Update for updating the application...", "Update Available", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    InfoDet[5] = General.EC(DateTime.Today.ToString("dd/MM/yyyy"));
                    General.WriteInfoDetail(InfoDet);
                }

            }

            lbStatusInfo.Text = "Updating Converted Database....";
            lbStatusInfo.Refresh();
            // Runs before the temp folder is emptied and before configuration is loaded.
            Convertion();
            if (Directory.Exists(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\temp"))
            {
                // Deletes only the files directly in the folder and leaves subfolders in place.
                Array.ForEach(Directory.GetFiles(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\temp"), File.Delete);
            }

            lbStatusInfo.Text = "Loading Configuration....";
            lbStatusInfo.Refresh();

            General.GetConfigValues();
            lbStatusInfo.Text = "Loading DataBase Connection....";
            lbStatusInfo.Refresh();

            // A result of 0 hides the splash and opens the database setup dialog. Configuration is
            // then reloaded so the second check sees the new settings.
            if (NortenixConnection.ChkConnect() == 0)
            {
                General.WriteLog("Create Configuration ", true);
                lbStatusInfo.Text = "Loading Database Setup....";
                lbStatusInfo.Refresh();

                using (Frm_DatabaseSetup frmSettings = new Frm_DatabaseSetup())
                {
                    this.Hide();
                    frmSettings.ShowDialog();
                    this.Show();
                }
                General.GetConfigValues();
            }
            // Only a result of 1 counts as connected. Any other value, including a second 0, takes
            // the error branch.
            if (NortenixConnection.ChkConnect() == 1)
            {
                lbStatusInfo.Text = "DataBase:" + NortenixConnection.SqlCon.Database + "  DataSource:" + NortenixConnection.SqlCon.DataSource;
                lbStatusInfo.Refresh();
                // On a form shown modally, setting DialogResult closes it and hands OK back to the
                // caller.
                DialogResult = DialogResult.OK;
                DialogResult = DialogResult.OK;
            }
            else
            {
                General.WriteLog("Error Connecting database app", true);
                MessageBox.Show(this, "Error Connecting Database !!\n     1. Error in configuration\n     2. Database app may be not Installed\n     3. Database App Service Start error\n", "Error in Startup", MessageBoxButtons.OK, MessageBoxIcon.Error);
                General.WriteLog("Exited with error: " + DateTime.Now.ToString("d/M/yy H:m:ss"), false);
                Application.Exit();
            }

        }

        /// <summary>
        /// Finishes a database switch recorded in update.dat next to the executable. It detaches
        /// the old database from LocalDB, backs up the current data file, and moves the new data
        /// and log files into the Database folder.
        /// </summary>
        protected void Convertion()
        {
            string strFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string strConvinfo = strFolder + @"\" + "update.dat";
            string strOldDB;
            if (!System.IO.File.Exists(strConvinfo))
                return;
            string[] strConvOldInfo = File.ReadAllLines(strConvinfo);
            // The file needs at least three lines: index 1 names the database to detach and index
            // 2 the new data file. Index 0 is not read.
            if (strConvOldInfo.GetUpperBound(0) < 2)
                return;

            General.WriteLog("Completing the convertion", true);

            strOldDB = strConvOldInfo[1];
            string strNewDB = strConvOldInfo[2];
            General.AppDBPath = strFolder + @"\Database";

            General.Dbname = strNewDB;
            try
            {
                // A failure here is ignored. If the folder is still missing, the backup copy below
                // fails into the catch.
                Directory.CreateDirectory(strFolder + @"\backup");
            }
            catch (Exception)
            {
            }
            try
            {
                // Connects to LocalDB without naming a database, so the detach runs from outside
                // the database being detached.
                SqlConnection connectionn = new SqlConnection(@"Data Source=(LocalDB)\v11.0;Integrated Security=True;");
                connectionn.Open();
                // The second argument of sp_detach_db skips updating statistics before the detach.
                SqlCommand command = new SqlCommand("exec sp_detach_db @dbname,'True'", connectionn);
                command.Parameters.AddWithValue("@dbname", strOldDB);
                command.ExecuteNonQuery();
                connectionn.Close();
                // Derives the log file name from the data file name, e.g. "Acc.mdf" gives
                // "Acc_log.ldf". A name with no dot makes Substring throw, which the catch below
                // handles.
                string dbname = General.Dbname.Substring(0, General.Dbname.LastIndexOf('.')) + "_log.ldf";

                // The backup name is the full file name plus a ddMMHHmmss stamp plus ".bdb". The
                // log line formats the time again, so its stamp can differ by a second.
                File.Copy(General.AppDBPath + @"\" + General.Dbname, strFolder + @"\backup\" + General.Dbname + DateTime.Now.ToString("ddMMHHmmss") + ".bdb");
                General.WriteLog("Conversion Backup: " + General.AppDBPath + @"\" + General.Dbname + " to " + strFolder + @"\backup\" + General.Dbname + DateTime.Now.ToString("ddMMHHmmss") + ".bdb", true);

                // The old files in the Database folder must be deleted first, because File.Move
                // throws when the target already exists.
                File.Delete(General.AppDBPath + @"\" + dbname);

                File.Delete(General.AppDBPath + @"\" + General.Dbname);
                File.Move(strFolder + @"\" + General.Dbname, General.AppDBPath + @"\" + General.Dbname);
                File.Move(strFolder + @"\" + dbname, General.AppDBPath + @"\" + dbname);
                // update.dat is removed only after every move succeeds. On any exception it stays,
                // so the conversion runs again at the next start.
                File.Delete(strConvinfo);

                General.WriteLog("Completed the convertion", true);
            }
            catch (Exception ex)
            {
                General.WriteLog("The convertion failed", true);
                // The error is reported, but the tick goes on with its next step.
                MessageBox.Show(this, "Unable to clear DB !! " + "\n " + ex.Message.ToString() + "\n Restart the application. if Repeat the same message then Restart your System");
            }

        }


    }
}
