/*
 * Runs the main accounts window, an MDI container whose menus open child forms for entries,
 * masters, reports and tools, and gates most of them on the shared login state in General.UserId.
 * Master_Load and the LogIn item show the Login dialog modally. SetMenuItems then enables or hides
 * menu groups by reading General.UserId and General.AppType, so it has to run after each change to
 * either. Most menu handlers share one pattern: they scan MdiChildren for a form by Name and bring
 * it forward, or else create one with this window as MdiParent. On closing, a logged-in session
 * may take a timed database backup; its folder, interval and last date come from the record that
 * General.GetInfoDetail returns and General.WriteInfoDetail saves.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using static ZalreNor.Properties.Resources;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Reflection;
using System.Diagnostics;
using System.Data.SqlClient;

namespace ZalreNor
{
    public partial class Master : Form
    {
        /// <summary>
        /// Top menu bar. It is also the MainMenuStrip, and through MdiWindowListItem it appends the
        /// list of open child windows under the Windows menu.
        /// </summary>
        private MenuStrip menuStrip;
        /// <summary>
        /// Shown or hidden by the Status Bar item in the Windows menu. It starts visible because
        /// that item starts checked.
        /// </summary>
        private StatusStrip statusStrip;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripStatusLabel toolStripStatusLabel; 
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripMenuItem tileHorizontalToolStripMenuItem;
        /// <summary>
        /// Master, Report and Entries all start disabled in the designer. SetMenuItems turns them
        /// on only once General.UserId is non-zero.
        /// </summary>
        private ToolStripMenuItem Master_menu;
        private ToolStripMenuItem windowsMenu;
        private ToolStripMenuItem cascadeToolStripMenuItem;
        private ToolStripMenuItem tileVerticalToolStripMenuItem;
        private ToolStripMenuItem closeAllToolStripMenuItem;
        private ToolStripMenuItem arrangeIconsToolStripMenuItem;
        private ToolStripMenuItem helpMenu;
        private ToolStripMenuItem contentsToolStripMenuItem;
        private ToolStripMenuItem indexToolStripMenuItem;
        ToolTip toolTip;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private ToolStripMenuItem setupToolStripMenuItem;
        private ToolStripMenuItem loginToolStripMenuItem;
        private ToolStripMenuItem logoutToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator18;
        private ToolStripSeparator toolStripSeparator19;
        private ToolStripSeparator toolStripSeparator20;
        private ToolStripSeparator toolStripSeparator21;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripSeparator toolStripSeparator22;
        private ToolStripSeparator toolStripSeparator23;
        private ToolStripSeparator toolStripSeparator24;
        private ToolStripSeparator toolStripSeparator25;
        private ToolStripSeparator toolStripSeparator26;
        private ToolStripSeparator toolStripSeparator28;
        private ToolStripSeparator toolStripSeparator27;
        private ToolStripSeparator toolStripSeparator29;
        private ToolStripMenuItem reportToolStripMenuItem;
        private ToolStripMenuItem recpaytool;
        private ToolStripMenuItem toolins;
        private ToolStripMenuItem toolledg;
        private ToolStripMenuItem monthlyStatementToolStripMenuItem;
        private ToolStripMenuItem ledgerPrintToolStripMenuItem;
        private ToolStripMenuItem incomeToolStripMenuItem;
        private ToolStripMenuItem quarterlyStatementToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem dataBaseBackUpToolStripMenuItem;
        private ToolStripMenuItem yearlyClosingToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator32;
        private ToolStripSeparator toolStripSeparator14;
        /// <summary>
        /// This is the Settings item in the Tools menu. Its Click handler is
        /// toolStripMenuItem2_Click, a name shared with the unrelated separator field
        /// toolStripMenuItem2.
        /// </summary>
        private ToolStripMenuItem OptionsMenuItem2;
        /// <summary>
        /// This is the Change Password item in the Setup menu. Its handler is
        /// toolStripMenuItem3_Click, and SetMenuItems shows it only while a user is logged in.
        /// </summary>
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem manualUpdateToolStripMenuItem;
        /// <summary>
        /// Its DoWork event is wired to backgroundWorker1_DoWork in the designer. That handler runs
        /// on a thread-pool thread, not on the UI thread.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private ToolStripMenuItem transferLedgerSetupToolStripMenuItem;
        private ToolStripMenuItem transferDataToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripSeparator toolStripSeparator33;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem jOurnalEntryToolStripMenuItem;
        private ToolStripMenuItem Daybook;
        private ToolStripMenuItem statusBarToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator16;
        private ToolStripSeparator toolStripSeparator17;
        private ToolStripMenuItem accountSetupToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator30;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem trialBalanceMenu;
        private ToolStripMenuItem incExpMiniStatementToolStripMenuItem1;
        private ToolStripMenuItem financialStatementMenu;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem institutionLedgerListToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator9;
        /// <summary>
        /// A separator despite its name; it sits between Ledger Report and Monthly Statement in the
        /// Report menu.
        /// </summary>
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem cashbookmnu;
        private ToolStripMenuItem bankbookmnu;
        private ToolStripMenuItem journalbookmnu;
        private ToolStripSeparator toolStripSeparator13;

        #region Constructor
     /// <summary>
     /// Only builds the controls. The login prompt waits for Master_Load, which runs while the form
     /// is loading, before it first appears.
     /// </summary>
     public Master()
        {
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// CheckOnClick flips Checked before Click is raised, so the strip follows the item's new
        /// state: unchecking hides the status bar, and checking shows it again.
        /// </summary>
        private void StatusBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            statusStrip.Visible = statusBarToolStripMenuItem.Checked;
        }

        #region Window Menu Event Handlers

        /// <summary>
        /// The four layout handlers below rearrange only the MDI children inside this window, never
        /// the window itself.
        /// </summary>
        private void CascadeToolStripMenuItem_Click(object sender,
            EventArgs e)
        {
            LayoutMdi(MdiLayout.Cascade);
        }

        private void TileVerticalToolStripMenuItem_Click(object sender,
            EventArgs e)
        {
            LayoutMdi(MdiLayout.TileVertical);
        }

        private void TileHorizontalToolStripMenuItem_Click(object sender,
            EventArgs e)
        {
            LayoutMdi(MdiLayout.TileHorizontal);
        }

        /// <summary>
        /// Arrange Icons lines up the icons of minimized children and leaves normal or maximized
        /// children where they are.
        /// </summary>
        private void ArrangeIconsToolStripMenuItem_Click(object sender,
            EventArgs e)
        {
            LayoutMdi(MdiLayout.ArrangeIcons);
        }

        private void CloseAllToolStripMenuItem_Click(object sender,
            EventArgs e)
        {
            // MdiChildren returns a fresh array, so closing forms inside the loop does not disturb
            // the iteration. A child that cancels its own closing stays open.
            foreach (Form childForm in MdiChildren)
            {
                childForm.Close();
            }
        }
        #endregion

        /// <summary>
        /// Shows the login dialog modally. If a user logs in while General.AccMonth is the string
        /// "0", the settings dialog must be accepted before the menus are unlocked.
        /// </summary>
        private void loginToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The using block disposes the Login dialog once ShowDialog returns; only the
                // shared General values it leaves behind are read afterwards.
                using (Login frm = new Login()) 
                {
                    frm.ShowDialog();
                    if (General.UserId != 0 && General.AccMonth == "0")
                        {
                        using (frm_settings frm2 = new frm_settings())
                        {
                           // Returning here skips SetMenuItems, so after a cancelled settings
                           // dialog the menus keep their previous state even though General.UserId
                           // is already non-zero. After a logout, that means they stay locked.
                           if (frm2.ShowDialog()!=DialogResult.OK)
                            {
                                return;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            // Reached after the dialogs close normally and after a swallowed exception, so the
            // menus then reflect whatever General.UserId holds.
            SetMenuItems();
        }

        /// <summary>
        /// Child forms are closed before UserId is cleared, so they close while the session still
        /// exists. The menus are then locked and the login dialog reopened at once.
        /// </summary>
        private void logoutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (Form childForm in MdiChildren)
            {
                childForm.Close();
            }
            General.UserId = 0;
            SetMenuItems();
            // The handler ignores its sender; the LogIn item is passed only to match the event
            // signature.
            this.loginToolStripMenuItem_Click(loginToolStripMenuItem, new EventArgs());
         }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Close raises Master_FormClosing, so leaving through this item or Alt+F4 also runs
            // the automatic backup check.
            this.Close();
         }

        /// <summary>
        /// Wraps a value in double quotes so that a path or account name with spaces stays a single
        /// command-line argument. For example, C:\Program Files\App is passed as "C:\Program
        /// Files\App".
        /// </summary>
        public string PutIntoQuotes(string value)
        {
            return "\"" + value + "\"";
        }
        /// <summary>
        /// Asks for a login before the window first shows. On success it puts the financial year
        /// span in the title bar.
        /// </summary>
        private void Master_Load(object sender, EventArgs e)
        {
            try
            {
                // Unlike loginToolStripMenuItem_Click, this path never checks General.AccMonth and
                // never shows the settings dialog.
                using (Login frm = new Login())
                {
                    frm.ShowDialog();
                    // If the dialog closes without a login, the title keeps its designer text
                    // "Accounts" and SetMenuItems below leaves the locked menus locked.
                    if (General.UserId != 0)
                    {
                        // A financial year crossing two calendar years shows both start and end
                        // years joined by a hyphen. A year inside one calendar year shows that
                        // single year.
                        if (General.StartDate.Year != General.Enddate.Year)
                        {
                            this.Text = "Accounts " + General.StartDate.Year.ToString() + "-" + General.Enddate.Year.ToString();
                        }
                        else
                        {
                            this.Text = "Accounts " + General.StartDate.Year.ToString();
                        }
                }
                }
            }
            catch
            {
            }
            // Called even when the login dialog threw, because the catch above is empty.
            SetMenuItems();
        }

        /// <summary>
        /// Opens the Institution form as a single MDI child. The loop looks for an open child whose
        /// Name is "frm_Institution" and brings it forward, and only when none exists is a new one
        /// created. The match is on the Name string, so a form whose Name differs from this text
        /// would get a new copy on every click.
        /// </summary>
        private void toolins_Click(object sender, EventArgs e)
        {
            try
            {
                bool isOpen = false;
                foreach (Form openform in MdiChildren)
                {
                    if (openform.Name == "frm_Institution")
                    {
                        openform.Activate();
                        // Returns a minimized or maximized child to normal size, so the reused
                        // form is visible and not just activated.
                        openform.WindowState = FormWindowState.Normal;
                        openform.Show();
                        isOpen = true;
                        // Stops at the first match, so isOpen ends true only when a child with
                        // that Name is already open.
                        break;
                    }
                    else
                    {
                        isOpen = false;
                    }
                }

                if (isOpen == false)
                {
                    frm_Institution frm = new frm_Institution();
                    // MdiParent is set before Show so the form opens inside this window rather
                    // than as a separate top-level window.
                    frm.MdiParent = this;
                    frm.Activate();
                    frm.Show();
                }
            }
            catch (Exception ex)
            {
                // Any error from creating or showing the form is reported by its message only, and
                // the menu stays usable.
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Single-instance opener for the Ledger form, found by the Name "frm_ledger", following
        /// the same pattern as toolins_Click.
        /// </summary>
        private void toolledg_Click(object sender, EventArgs e)
        {
            try
            {
                bool isOpen = false;
                foreach (Form openform in MdiChildren)
                {
                    if (openform.Name == "frm_ledger")
                    {
                        openform.Activate();
                        openform.WindowState = FormWindowState.Normal;
                        openform.Show();
                        isOpen = true;
                        break;
                    }
                    else
                    {
                        isOpen = false;
                    }
                }

                if (isOpen == false)
                {
                    frm_ledger frm = new frm_ledger();
                    frm.MdiParent = this;
                    frm.Activate();
                    frm.Show();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Single-instance opener for the Monthly Statement report, reused when a child named
        /// "frmBankmonthly" is open. It is also reachable with Ctrl+M.
        /// </summary>
        private void monthlyStatementToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                bool isOpen = false;
                foreach (Form openform in MdiChildren)
                {
                    if (openform.Name == "frmBankmonthly")
                    {
                        openform.Activate();
                        openform.WindowState = FormWindowState.Normal;
                        openform.Show();
                        isOpen = true;
                        break;
                    }
                    else
                    {
                        isOpen = false;
                    }
                }

                if (isOpen == false)
                {
                    frmBankmonthly frm = new frmBankmonthly();
                    frm.MdiParent = this;
                    frm.Activate();
                    frm.Show();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Single-instance opener for the Ledger Report, matched on the Name "frmrptledger" and
        /// also bound to Ctrl+L.
        /// </summary>
        private void ledgerPrintToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                bool isOpen = false;
                foreach (Form openform in MdiChildren)
                {
                    if (openform.Name == "frmrptledger")
                    {
                        openform.Activate();
                        openform.WindowState = FormWindowState.Normal;
                        openform.Show();
                        isOpen = true;
                        break;
                    }
                    else
                    {
                        isOpen = false;
                    }
                }

                if (isOpen == false)
                {
                    frmrptledger frm = new frmrptledger();
                    frm.MdiParent = this;
                    frm.Activate();
                    frm.Show();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Opens the Receipt and Payment report from the Report menu or Ctrl+I. It reuses a child
        /// named "frmrptRecPaySum" when one is open.
        /// </summary>
        private void incomeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                bool isOpen = false;
                foreach (Form openform in MdiChildren)
                {
                    if (openform.Name == "frmrptRecPaySum")
                    {
                        openform.Activate();
                        openform.WindowState = FormWindowState.Normal;
                        openform.Show();
                        isOpen = true;
                        break;
                    }
                    else
                    {
                        isOpen = false;
                    }
                }

                if (isOpen == false)
                {
                    frmrptRecPaySum frm = new frmrptRecPaySum();
                    frm.MdiParent = this;
                    frm.Activate();
                    frm.Show();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Single-instance opener for the Quarterly Statement, matched on "frmrptQuarterStatement"
        /// and also bound to Ctrl+Q.
        /// </summary>
        private void quarterlyStatementToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                bool isOpen = false;
                foreach (Form openform in MdiChildren)
                {
                    if (openform.Name == "frmrptQuarterStatement")
                    {
                        openform.Activate();
                        openform.WindowState = FormWindowState.Normal;
                        openform.Show();
                        isOpen = true;
                        break;
                    }
                    else
                    {
                        isOpen = false;
                    }
                }

                if (isOpen == false)
                {
                    frmrptQuarterStatement frm = new frmrptQuarterStatement();
                    frm.MdiParent = this;
                    frm.Activate();
                    frm.Show();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Opens Ledger Setup from the Tools menu. SetMenuItems hides that item while nobody is
        /// logged in, so this handler is reachable only after login.
        /// </summary>
        private void accountSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                bool isOpen = false;
                foreach (Form openform in MdiChildren)
                {
                    if (openform.Name == "frm_AccountSetup")
                    {
                        openform.Activate();
                        openform.WindowState = FormWindowState.Normal;
                        openform.Show();
                        isOpen = true;
                        break;
                    }
                    else
                    {
                        isOpen = false;
                    }
                }

                if (isOpen == false)
                {
                    frm_AccountSetup frm = new frm_AccountSetup();
                    frm.MdiParent = this;
                    frm.Activate();
                    frm.Show();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Opens the manual backup form as a single MDI child. It is separate from Backup_Database,
        /// which runs only from the closing check.
        /// </summary>
        private void dataBaseBackUpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                bool isOpen = false;
                foreach (Form openform in MdiChildren)
                {
                    if (openform.Name == "Backupdb_Form")
                    {
                        openform.Activate();
                        openform.WindowState = FormWindowState.Normal;
                        openform.Show();
                        isOpen = true;
                        break;
                    }
                    else
                    {
                        isOpen = false;
                    }
                }

                if (isOpen == false)
                {
                    Backupdb_Form frm = new Backupdb_Form();
                    frm.MdiParent = this;
                    frm.Activate();
                    frm.Show();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Unlike the other openers, About never looks for an open copy, so each click adds another
        /// About child window.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_AboutNortenix frm = new Frm_AboutNortenix();
            frm.MdiParent = this;
            frm.Activate();
            frm.Show();
        }

        /// <summary>
        /// Single-instance opener for Yearly Closing, matched on the Name "YearlyClosing". Its menu
        /// item is shown only after login.
        /// </summary>
        private void yearlyClosingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                bool isOpen = false;
                foreach (Form openform in MdiChildren)
                {
                    if (openform.Name == "YearlyClosing")
                    {
                        openform.Activate();
                        openform.WindowState = FormWindowState.Normal;
                        openform.Show();
                        isOpen = true;
                        break;
                    }
                    else
                    {
                        isOpen = false;
                    }
                }

                if (isOpen == false)
                {
                    YearlyClosing frm = new YearlyClosing();
                    frm.MdiParent = this;
                    frm.Activate();
                    frm.Show();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Runs on every close of the main window. With no user logged in, it only writes the
        /// end-of-session log line. Otherwise it first takes a backup when at least the configured
        /// number of days has passed since the last one.
        /// </summary>
        private void Master_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (General.UserId == 0)
            {
                General.WriteLog("Ends : " + DateTime.Now.ToString("d/M/yy H:m:ss"), false);
                return;
            }
            // The record is used by index: ss[2] holds the backup folder, ss[3] the interval in
            // days and ss[4] the last backup date. Each value passes through General.DC before
            // use.
            string[] ss = General.GetInfoDetail();
            DateTime dt = DateTime.Today.AddDays(-10);
            // When the text cannot be parsed, TryParse sets dt to DateTime.MinValue and replaces
            // the value assigned just above. The elapsed time is then huge, so a backup is taken.
            DateTime.TryParse(General.DC(ss[4]), out dt);
            string    strbkpath = General.DC(ss[2]);
            TimeSpan TotalTime = DateTime.Now.Subtract(dt);
            // For example, a last backup ten days ago with an interval of 7 gives TotalDays a
            // little over 10, which is at least 7, so the backup runs. An interval of 0 backs up
            // at every close.
            if (TotalTime.TotalDays >= Convert.ToInt32(General.DC(ss[3])))
            {
                try
                {
                    // Any exception in this block, such as a folder that cannot be created, is
                    // swallowed. Because the date is then not rewritten, the next close tries
                    // again.
                    if (!Directory.Exists(strbkpath))
                    {
                        Directory.CreateDirectory(strbkpath);  
                    }
                    // Only a successful backup updates ss[4] and saves the record, so the interval
                    // count restarts from today. A failed backup leaves the old date, and the next
                    // close retries.
                    if (Backup_Database(strbkpath))
                    {
                        // The date is saved as dd/MM/yyyy and read back by DateTime.TryParse under
                        // the dd/MM/yyyy culture that General.SetCulture installs at start.
                        ss[4] = General.EC(DateTime.Today.ToString("dd/MM/yyyy"));
                        General.WriteInfoDetail(ss);
                    }
                }
                catch
                {
                }
            }
            // Logged-in closes end with the same log line as the early return above.
            General.WriteLog("Ends : " + DateTime.Now.ToString("d/M/yy H:m:ss"), false);
        }

     /// <summary>
     /// Writes a full SQL Server backup of the connection's current database into the given folder.
     /// It returns true on success, or logs the error and returns false. The parameter arrives as a
     /// folder and is rebuilt into a full file path.
     /// </summary>
     internal bool Backup_Database(string backUpFile)
        {
            try
            {
                // The wait cursor is set first and restored on both the success and the failure
                // path.
                this.Cursor = Cursors.WaitCursor;
                // The file name is the two-digit years of StartDate and Enddate, an underscore,
                // then a 24-hour timestamp and ".bak".
                backUpFile = backUpFile + "\\" + General.StartDate.ToString("yy") + General.Enddate.ToString("yy") + "_" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".bak";
                // ExecuteNonQuery needs an open connection, so the command below relies on
                // NortenixConnection.SqlCon being open after GetConnect. It is closed again right
                // after the backup.
                NortenixConnection.GetConnect();
                // The database name is bracket-quoted with each ] doubled, so a]b becomes [a]]b];
                // the file path and the backup set name go in as parameters. NOINIT appends to an
                // existing file instead of overwriting it, and STATS = 10 reports progress in
                // ten-percent steps.
                SqlCommand command = new SqlCommand(@"BACKUP DATABASE [" + NortenixConnection.SqlCon.Database.Replace("]", "]]") + "] TO  DISK = @BackupFile WITH NOFORMAT, NOINIT,  NAME = @BackupName, SKIP, NOREWIND, NOUNLOAD,  STATS = 10", NortenixConnection.SqlCon);
                command.Parameters.AddWithValue("@BackupFile", backUpFile);
                command.Parameters.AddWithValue("@BackupName", NortenixConnection.SqlCon.Database);
                // Runs synchronously on the UI thread, so the closing window waits under the wait
                // cursor until the server finishes the backup.
                command.ExecuteNonQuery();
                NortenixConnection.SqlCon.Close();
                this.Cursor = Cursors.Default;
                return true;
            }
            catch (Exception er)
            {
                // On failure the message goes to the log and the cursor is restored before false
                // is returned. The caller then leaves the last-backup date unchanged.
                General.WriteLog("Auto Backup Failed er=" +er.Message.ToString(),true);
                this.Cursor = Cursors.Default;
                return false;
            }
        }

        /// <summary>
        /// Opens Settings as a non-modal MDI child, reused by the Name "frm_settings". The login
        /// path shows the same form modally as a dialog instead.
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            try
            {
                bool isOpen = false;
                foreach (Form openform in MdiChildren)
                {
                    if (openform.Name == "frm_settings")
                    {
                        openform.Activate();
                        openform.WindowState = FormWindowState.Normal;
                        openform.Show();
                        isOpen = true;
                        break;
                    }
                    else
                    {
                        isOpen = false;
                    }
                }

                if (isOpen == false)
                {
                    frm_settings frm = new frm_settings();
                    frm.MdiParent = this;
                    frm.Activate();
                    frm.Show();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Single-instance opener for Change Password, matched on the Name "frm_chpassword".
        /// SetMenuItems shows its Setup menu item only while a user is logged in.
        /// </summary>
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            try
            {
                bool isOpen = false;
                foreach (Form openform in MdiChildren)
                {
                    if (openform.Name == "frm_chpassword")
                    {
                        openform.Activate();
                        openform.WindowState = FormWindowState.Normal;
                        openform.Show();
                        isOpen = true;
                        break;
                    }
                    else
                    {
                        isOpen = false;
                    }
                }

                if (isOpen == false)
                {
                    frm_chpassword frm = new frm_chpassword();
                    frm.MdiParent = this;
                    frm.Activate();
                    frm.Show();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Single-instance opener for Manual Update, matched on the Name "UpdateMe". It is
        /// available whether or not a user is logged in.
        /// </summary>
        private void manualUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                bool isOpen = false;
                foreach (Form openform in MdiChildren)
                {
                    if (openform.Name == "UpdateMe")
                    {
                        openform.Activate();
                        openform.WindowState = FormWindowState.Normal;
                        openform.Show();
                        isOpen = true;
                        break;
                    }
                    else
                    {
                        isOpen = false;
                    }
                }

                if (isOpen == false)
                {
                    UpdateMe frm = new UpdateMe();
                    frm.MdiParent = this;
                    frm.Activate();
                    frm.Show();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Checks whether the current Windows account has its own access rule on the folder holding
        /// the program's assembly. If none is found, it starts an elevated cmd that runs cacls to
        /// grant that account change rights, then restarts the application.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            string exePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            try
            {
                int chk = 0;
                // Only the signed-in user is given change rights on the program folder.
                string user = WindowsIdentity.GetCurrent().Name;
                DirectoryInfo dInfo = new DirectoryInfo(exePath);
                DirectorySecurity dSecurity = dInfo.GetAccessControl();
                // Explicit and inherited rules are both read, with identities translated to
                // account names. chk counts rules whose name equals the current user exactly, so
                // rights held only through a group do not count.
                foreach (FileSystemAccessRule rule in dSecurity.GetAccessRules(true, true, typeof(System.Security.Principal.NTAccount)))
                {
                    string name = rule.IdentityReference.Value;
                    string rights = rule.FileSystemRights.ToString();
                    string acctype = rule.AccessControlType.ToString();
                    if (name == user)
                    {
                        chk++;
                    }
                }
                // Zero means no rule names the user directly, so the grant is requested. With one
                // or more such rules nothing happens, whatever rights those rules allow or deny.
                if (chk == 0)
                {
                    System.Diagnostics.ProcessStartInfo procInfo = new System.Diagnostics.ProcessStartInfo();
                    procInfo.UseShellExecute = true;
                    procInfo.WorkingDirectory = @"C:\Windows\System32";
                    procInfo.FileName = @"C:\Windows\System32\cmd.exe";
                    // The runas verb with UseShellExecute asks Windows for elevation. If the
                    // prompt is declined, Process.Start throws, the catch below swallows the
                    // exception and the restart is skipped.
                    procInfo.Verb = "runas";
                    // In cacls, /t covers the folder and everything under it, /e edits the
                    // existing list instead of replacing it, and /g user:c grants change access.
                    // The path and the account are both quoted so spaces survive.
                    procInfo.Arguments = "/c cacls " + PutIntoQuotes(exePath) + " /t /e /g " + PutIntoQuotes(user) + ":c";
                    System.Diagnostics.Process.Start(procInfo);
                    // Restart is called as soon as cmd has been started, without waiting for cacls
                    // to finish.
                    System.Windows.Forms.Application.Restart();

                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Single-instance opener for Transfer Ledger Setup. Unlike most openers it leaves
        /// WindowState alone, so an existing copy keeps its minimized or maximized state when
        /// activated.
        /// </summary>
        private void transferLedgerSetupToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            try
            {
                bool isOpen = false;
                foreach (Form openform in MdiChildren)
                {
                    if (openform.Name == "FrmTraDataSetup")
                    {
                        openform.Activate();
                        openform.Show();
                        isOpen = true;
                        break;
                    }
                    else
                    {
                        isOpen = false;
                    }
                }

                if (isOpen == false)
                {
                    FrmTraDataSetup frm = new FrmTraDataSetup();
                    frm.MdiParent = this;
                    frm.Activate();
                    frm.Show();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }

        }

        /// <summary>
        /// Single-instance opener for Transfer Data, matched on "frmtranferdata". Like the transfer
        /// setup opener, it does not reset WindowState. Its menu item is hidden whenever
        /// General.AppType is 0.
        /// </summary>
        private void transferDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                bool isOpen = false;
                foreach (Form openform in MdiChildren)
                {
                    if (openform.Name == "frmtranferdata")
                    {
                        openform.Activate();
                        openform.Show();
                        isOpen = true;
                        break;
                    }
                    else
                    {
                        isOpen = false;
                    }
                }

                if (isOpen == false)
                {
                    frmtranferdata frm = new frmtranferdata();
                    frm.MdiParent = this;
                    frm.Activate();
                    frm.Show();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Opens Journal Entry, the only item under Entries, as a single child matched on the Name
        /// "frm_Journal".
        /// </summary>
        private void jOurnalEntryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                bool isOpen = false;
                foreach (Form openform in MdiChildren)
                {
                    if (openform.Name == "frm_Journal")
                    {
                        openform.Activate();
                        openform.WindowState = FormWindowState.Normal;
                        openform.Show();
                        isOpen = true;
                        break;
                    }
                    else
                    {
                        isOpen = false;
                    }
                }

                if (isOpen == false)
                {
                    frm_Journal frm = new frm_Journal();
                    frm.MdiParent = this;
                    frm.Activate();
                    frm.Show();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Single-instance opener for the Day Book report, reused when a child named
        /// "frmrptDayBook" is open.
        /// </summary>
        private void Daybook_Click(object sender, EventArgs e)
        {
            try
            {
                bool isOpen = false;
                foreach (Form openform in MdiChildren)
                {
                    if (openform.Name == "frmrptDayBook")
                    {
                        openform.Activate();
                        openform.WindowState = FormWindowState.Normal;
                        openform.Show();
                        isOpen = true;
                        break;
                    }
                    else
                    {
                        isOpen = false;
                    }
                }

                if (isOpen == false)
                {
                    frmrptDayBook frm = new frmrptDayBook();
                    frm.MdiParent = this;
                    frm.Activate();
                    frm.Show();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Opens the institution-wise ledger list report, reusing a child named
        /// "Frm_ledgerinstlist" when one is already open.
        /// </summary>
        private void ListInstLedger_Click(object sender, EventArgs e)
        {
            try
            {
                bool isOpen = false;
                foreach (Form openform in MdiChildren)
                {
                    if (openform.Name == "Frm_ledgerinstlist")
                    {
                        openform.Activate();
                        openform.WindowState = FormWindowState.Normal;
                        openform.Show();
                        isOpen = true;
                        break;
                    }
                    else
                    {
                        isOpen = false;
                    }
                }

                if (isOpen == false)
                {
                    Frm_ledgerinstlist frm = new Frm_ledgerinstlist();
                    frm.MdiParent = this;
                    frm.Activate();
                    frm.Show();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Single-instance opener for the Income and Expense report, matched on the Name
        /// "frmrptincexpsum".
        /// </summary>
        private void incExpMiniStatementToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                bool isOpen = false;
                foreach (Form openform in MdiChildren)
                {
                    if (openform.Name == "frmrptincexpsum")
                    {
                        openform.Activate();
                        openform.WindowState = FormWindowState.Normal;
                        openform.Show();
                        isOpen = true;
                        break;
                    }
                    else
                    {
                        isOpen = false;
                    }
                }

                if (isOpen == false)
                {
                    frmrptincexpsum frm = new frmrptincexpsum();
                    frm.MdiParent = this;
                    frm.Activate();
                    frm.Show();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// The single place where menus are turned on or off; login, failed login and logout all
        /// depend on it. A non-zero General.UserId enables Master, Report and Entries, disables
        /// LogIn, and shows the tools and password items with their separators. Zero reverses each
        /// of these.
        /// </summary>
        private void SetMenuItems()
        {
            if (General.UserId != 0)
            {
                Master_menu.Enabled = reportToolStripMenuItem.Enabled = recpaytool.Enabled = true;
                loginToolStripMenuItem.Enabled = false;
                transferLedgerSetupToolStripMenuItem.Visible = transferDataToolStripMenuItem.Visible = this.toolStripSeparator14.Visible = this.toolStripSeparator11.Visible = true;
                // Separators are toggled together with their items so the Tools menu shows no
                // stray divider lines when those items are hidden.
                accountSetupToolStripMenuItem.Visible = this.toolStripSeparator33.Visible = dataBaseBackUpToolStripMenuItem.Visible = this.toolStripSeparator16.Visible = this.toolStripSeparator32.Visible = yearlyClosingToolStripMenuItem.Visible = this.OptionsMenuItem2.Visible = true;
                toolStripSeparator30.Visible = toolStripMenuItem3.Visible = true;
            }
            else
            {
                Master_menu.Enabled = reportToolStripMenuItem.Enabled = recpaytool.Enabled = false;
                loginToolStripMenuItem.Enabled = true;
                transferLedgerSetupToolStripMenuItem.Visible = transferDataToolStripMenuItem.Visible = this.toolStripSeparator14.Visible = this.toolStripSeparator11.Visible = false;
                accountSetupToolStripMenuItem.Visible = this.toolStripSeparator33.Visible = dataBaseBackUpToolStripMenuItem.Visible = this.toolStripSeparator16.Visible = this.toolStripSeparator32.Visible = yearlyClosingToolStripMenuItem.Visible = this.OptionsMenuItem2.Visible = false;
                toolStripSeparator30.Visible = toolStripMenuItem3.Visible = false;
            }
            // Applied last, so it overrides the login branch: with General.AppType 0 the two
            // transfer items and their separators stay hidden even for a logged-in user. Any other
            // AppType keeps the login branch's choice.
            if (General.AppType ==0)
            {
                transferLedgerSetupToolStripMenuItem.Visible = transferDataToolStripMenuItem.Visible = this.toolStripSeparator14.Visible = this.toolStripSeparator11.Visible = false;
            }
        }

        /// <summary>
        /// Single-instance opener for the Trial Balance report, matched on the Name
        /// "frmBankTrialBal".
        /// </summary>
        private void trialBalanceMenu_Click(object sender, EventArgs e)
        {
            try
            {
                bool isOpen = false;
                foreach (Form openform in MdiChildren)
                {
                    if (openform.Name == "frmBankTrialBal")
                    {
                        openform.Activate();
                        openform.WindowState = FormWindowState.Normal;
                        openform.Show();
                        isOpen = true;
                        break;
                    }
                    else
                    {
                        isOpen = false;
                    }
                }

                if (isOpen == false)
                {
                    frmBankTrialBal frm = new frmBankTrialBal();
                    frm.MdiParent = this;
                    frm.Activate();
                    frm.Show();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Opens the Financial Position report from the Report menu, reusing a child named
        /// "frmBankFinStatus" when one is open.
        /// </summary>
        private void financialStatementMenu_Click(object sender, EventArgs e)
        {
            try
            {
                bool isOpen = false;
                foreach (Form openform in MdiChildren)
                {
                    if (openform.Name == "frmBankFinStatus")
                    {
                        openform.Activate();
                        openform.WindowState = FormWindowState.Normal;
                        openform.Show();
                        isOpen = true;
                        break;
                    }
                    else
                    {
                        isOpen = false;
                    }
                }

                if (isOpen == false)
                {
                    frmBankFinStatus frm = new frmBankFinStatus();
                    frm.MdiParent = this;
                    frm.Activate();
                    frm.Show();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Opens Manual.pdf from the folder holding the program's assembly, using whatever the
        /// shell associates with PDF files. If the file is absent, only a message is shown.
        /// </summary>
        private void contentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (File.Exists(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\Manual.pdf"))
            {
                System.Diagnostics.Process.Start(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\Manual.pdf");
            }
            else
            {
                MessageBox.Show("Help file is missing ");
            }

        }

        /// <summary>
        /// Works like the Manual item, but for Entryguide.pdf, reached from the Journal Entry Guide
        /// item in the Help menu.
        /// </summary>
        private void indexToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (File.Exists(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\Entryguide.pdf"))
            {
                System.Diagnostics.Process.Start(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\Entryguide.pdf");
            }
            else
            {
                MessageBox.Show("Help file is missing");
            }

        }

        /// <summary>
        /// Single-instance opener for the Cash Book report, matched on the Name "frm_cashbook".
        /// </summary>
        private void cashbook_Click(object sender, EventArgs e)
        {
            try
            {
                bool isOpen = false;
                foreach (Form openform in MdiChildren)
                {
                    if (openform.Name == "frm_cashbook")
                    {
                        openform.Activate();
                        openform.WindowState = FormWindowState.Normal;
                        openform.Show();
                        isOpen = true;
                        break;
                    }
                    else
                    {
                        isOpen = false;
                    }
                }

                if (isOpen == false)
                {
                    frm_cashbook frm = new frm_cashbook();
                    frm.MdiParent = this;
                    frm.Activate();
                    frm.Show();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }


        /// <summary>
        /// Single-instance opener for the Bank Book report, reused when a child named
        /// "Frm_BankBook" is open.
        /// </summary>
        private void bankbook_Click(object sender, EventArgs e)
        {
            try
            {
                bool isOpen = false;
                foreach (Form openform in MdiChildren)
                {
                    if (openform.Name == "Frm_BankBook")
                    {
                        openform.Activate();
                        openform.WindowState = FormWindowState.Normal;
                        openform.Show();
                        isOpen = true;
                        break;
                    }
                    else
                    {
                        isOpen = false;
                    }
                }

                if (isOpen == false)
                {
                    Frm_BankBook frm = new Frm_BankBook();
                    frm.MdiParent = this;
                    frm.Activate();
                    frm.Show();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Single-instance opener for the Journal Book report. The Name it looks for,
        /// "Frm_JounralBook", is spelled exactly as that class name is spelled.
        /// </summary>
        private void journalbook_Click(object sender, EventArgs e)
        {
            try
            {
                bool isOpen = false;
                foreach (Form openform in MdiChildren)
                {
                    if (openform.Name == "Frm_JounralBook")
                    {
                        openform.Activate();
                        openform.WindowState = FormWindowState.Normal;
                        openform.Show();
                        isOpen = true;
                        break;
                    }
                    else
                    {
                        isOpen = false;
                    }
                }

                if (isOpen == false)
                {
                    Frm_JounralBook frm = new Frm_JounralBook();
                    frm.MdiParent = this;
                    frm.Activate();
                    frm.Show();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }
    }
}
