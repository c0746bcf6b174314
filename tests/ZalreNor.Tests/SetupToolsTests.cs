/*
 * Drives the main window's Setup, Tools, Windows and Help menu items and checks both what the
 * forms show and what ends up in the stored info details or on disk. Each test logs in to a June
 * 2020 date through Start and opens a child form by clicking a menu item found by its field name.
 * It answers message boxes through ui.Run, so Messages then holds their texts in the order they
 * appeared. Tests that change the info details or create a temporary backup folder first take a
 * copy of the details. In finally they write that copy back and delete the folder, so later tests
 * see the original settings.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZalreNor.Tests
{
    /// <summary>
    /// Setup and Tools: change password, exit backup, settings, database backup, Windows and Help
    /// menus, in the year 2020-21 (Test2021).
    /// </summary>
    public class SetupToolsTests
    {
        /// <summary>
        /// Logs in to the financial year that contains 1 June 2020 and returns the main window
        /// already shown; the caller disposes it.
        /// </summary>
        static Master Start(UI ui)
        {
            return ui.Start(new DateTime(2020, 6, 1));
        }

        /// <summary>
        /// Finds the menu item by its field name through reflection and clicks it synchronously, so
        /// its effect can be checked right after the call.
        /// </summary>
        static void Click(Master m, string item)
        {
            UI.Get<ToolStripMenuItem>(m, item).PerformClick();
        }

        /// <summary>
        /// Single throws unless exactly one open child of type T exists, so a click that opened no
        /// window or a second one fails here.
        /// </summary>
        static T Child<T>(Master m)
        {
            return m.MdiChildren.OfType<T>().Single();
        }

        /// <summary>
        /// Overwrites only slots 2, 3 and 4 of the info details with encoded values and keeps the
        /// rest. The tests read these slots back as the backup folder, the interval in days and the
        /// last backup date, and the date is stored as dd/MM/yyyy.
        /// </summary>
        static void SetBackupInfo(string dir, string days, DateTime last)
        {
            string[] ss = General.GetInfoDetail();
            ss[2] = General.EC(dir);
            ss[3] = General.EC(days);
            ss[4] = General.EC(last.ToString("dd/MM/yyyy"));
            General.WriteInfoDetail(ss);
        }

        [Fact]
        public void ChangedPasswordLogsInAndWrongOldOrUnequalNewIsRefused()
        {
            UI ui = new UI();
            using (Master m = Start(ui))
            {
                Click(m, "toolStripMenuItem3");
                frm_chpassword f = Child<frm_chpassword>(m);
                Assert.Equal("Admn", UI.Get<ComboBox>(f, "cmb_user").Text);
                // Three attempts in order: new and confirm passwords differ, then a wrong old
                // password, then a valid change. Each save raises one message, so Messages[0], [1]
                // and [2] line up with the attempts.
                foreach (string[] p in new[] { new[] { "admin", "new1", "new2" }, new[] { "wrong", "new1", "new1" }, new[] { "admin", "new1", "new1" } })
                {
                    UI.Get<TextBox>(f, "txt_oldpwd").Text = p[0];
                    UI.Get<TextBox>(f, "txt_newpwd").Text = p[1];
                    UI.Get<TextBox>(f, "txt_confirm").Text = p[2];
                    // The answer callback declines every form, so the timer only closes message
                    // boxes while the save runs.
                    ui.Run(_ => false, UI.Get<Button>(f, "bt_save").PerformClick);
                }
                Assert.Equal("New password and confirm password do not match", ui.Messages[0]);
                Assert.StartsWith("Old password is wrong", ui.Messages[1]);
                Assert.Equal("Password changed", ui.Messages[2]);
                // Checks the stored credentials directly: the new password must match one staff
                // row and the old one none.
                AccountsGen acc = new AccountsGen();
                Assert.Equal(1, acc.CheckStaff("Admn", "new1").Rows.Count);
                Assert.Equal(0, acc.CheckStaff("Admn", "admin").Rows.Count);
                // Changes the password back to admin so other tests can still log in with it.
                acc.Changepassword("1", "admin", "new1");
            }
        }

        [Fact]
        public void ExitBacksUpOnlyWhenTheIntervalHasPassedAndMovesTheDate()
        {
            UI ui = new UI();
            string[] info = General.GetInfoDetail();
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            try
            {
                // Two runs against a 7-day interval, with the last backup 3 days ago and then 7
                // days ago. Only the second is expected to create the folder when the program
                // exits.
                foreach (int days in new[] { -3, -7 })
                    using (Master m = Start(ui))
                    {
                        SetBackupInfo(dir, "7", DateTime.Today.AddDays(days));
                        Click(m, "exitToolStripMenuItem");
                        // The folder has a fresh unique name under the temp path, so its existence
                        // shows that a backup ran.
                        Assert.Equal(days == -7, Directory.Exists(dir));
                    }
                // Exactly one file with the 2021_ prefix shows that only the second exit backed
                // up.
                Assert.Single(Directory.GetFiles(dir, "2021_*.bak"));
                // After that backup, the last-backup date in slot 4 must have moved to today.
                Assert.Equal(DateTime.Today.ToString("dd/MM/yyyy"), General.DC(General.GetInfoDetail()[4]));
            }
            finally
            {
                General.WriteInfoDetail(info);
                if (Directory.Exists(dir))
                    Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void SettingsFromTheMenuShowAndSaveTheCommaStyle()
        {
            UI ui = new UI();
            using (Master m = Start(ui))
            {
                Click(m, "OptionsMenuItem2");
                frm_settings f = Child<frm_settings>(m);
                ComboBox comma = UI.Get<ComboBox>(f, "cmb_comma");
                // The combo index is the comma style minus one, so style 1 shows index 0 and style
                // 2 shows index 1.
                Assert.Equal(General.CommaStyle - 1, comma.SelectedIndex);
                // 2 - style flips between the two choices. With style 1 this selects index 1
                // (style 2), and with style 2 it selects index 0 (style 1).
                comma.SelectedIndex = 2 - General.CommaStyle;
                UI.Get<Button>(f, "bt_save").PerformClick();
                // Saving closes the settings form, so no MDI child is left.
                Assert.Empty(m.MdiChildren);
                Click(m, "OptionsMenuItem2");
                // Reopening builds a new form, which must load the flipped value from what was
                // saved.
                Assert.Equal(comma.SelectedIndex, UI.Get<ComboBox>(Child<frm_settings>(m), "cmb_comma").SelectedIndex);
            }
        }

        [Fact]
        public void BackupFormSavesFolderAndIntervalAndBacksUpNow()
        {
            UI ui = new UI();
            string[] info = General.GetInfoDetail();
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            try
            {
                using (Master m = Start(ui))
                {
                    Click(m, "dataBaseBackUpToolStripMenuItem");
                    Backupdb_Form f = Child<Backupdb_Form>(m);
                    // The form first shows the decoded folder from slot 2 and the interval from
                    // slot 3.
                    Assert.Equal(General.DC(info[2]), UI.Get<TextBox>(f, "txt_path").Text);
                    Assert.Equal(General.DC(info[3]), UI.Get<TextBox>(f, "txt_days").Text);
                    UI.Get<TextBox>(f, "txt_path").Text = dir;
                    // "x" is refused as not a number before "5" is saved, which gives the first
                    // two expected messages in that order.
                    foreach (string days in new[] { "x", "5" })
                    {
                        UI.Get<TextBox>(f, "txt_days").Text = days;
                        ui.Run(_ => false, UI.Get<Button>(f, "bt_save").PerformClick);
                    }
                    ui.Run(_ => false, UI.Get<Button>(f, "bt_backup").PerformClick);
                    Assert.Equal(new[] { "Backup interval must be a number of days", "Saved", "Backup completed" }, ui.Messages);
                    string[] ss = General.GetInfoDetail();
                    Assert.Equal(dir, General.DC(ss[2]));
                    Assert.Equal("5", General.DC(ss[3]));
                    // Backing up now also records today as the last-backup date.
                    Assert.Equal(DateTime.Today.ToString("dd/MM/yyyy"), General.DC(ss[4]));
                    Assert.Single(Directory.GetFiles(dir, "2021_*.bak"));
                }
            }
            finally
            {
                General.WriteInfoDetail(info);
                if (Directory.Exists(dir))
                    Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void WindowsMenuLaysOutAndClosesTheChildrenAndHidesTheStatusBar()
        {
            UI ui = new UI();
            using (Master m = Start(ui))
            {
                // Opens two children, settings and backup, so the layout commands have a pair to
                // compare.
                Click(m, "OptionsMenuItem2");
                Click(m, "dataBaseBackUpToolStripMenuItem");
                // c[0] and c[1] stay the same two forms through every layout that follows.
                // Vertical tiling must give them the same top and different lefts, horizontal
                // tiling the reverse, and cascade offsets both.
                Form[] c = m.MdiChildren;
                Click(m, "tileVerticalToolStripMenuItem");
                Assert.Equal(c[0].Top, c[1].Top);
                Assert.NotEqual(c[0].Left, c[1].Left);
                Click(m, "tileHorizontalToolStripMenuItem");
                Assert.Equal(c[0].Left, c[1].Left);
                Assert.NotEqual(c[0].Top, c[1].Top);
                Click(m, "cascadeToolStripMenuItem");
                Assert.NotEqual(c[0].Top, c[1].Top);
                Assert.NotEqual(c[0].Left, c[1].Left);
                // A minimized child gives Arrange Icons something to act on; the test only checks
                // that the click completes.
                c[0].WindowState = FormWindowState.Minimized;
                Click(m, "arrangeIconsToolStripMenuItem");
                // One click must hide the status strip.
                Click(m, "statusBarToolStripMenuItem");
                Assert.False(UI.Get<StatusStrip>(m, "statusStrip").Visible);
                Click(m, "closeAllToolStripMenuItem");
                Assert.Empty(m.MdiChildren);
            }
        }

        [Fact]
        public void HelpFindsThePdfsBesideTheExeAndAboutOpens()
        {
            UI ui = new UI();
            using (Master m = Start(ui))
            {
                // Mono cannot hand a document to the desktop (Process.Start throws); Windows opens it.
                ui.Run(_ => false, () => Record.Exception(() => Click(m, "contentsToolStripMenuItem")));
                // Record.Exception catches whatever the click throws, so the check that follows is
                // only that neither help item raised a message box.
                ui.Run(_ => false, () => Record.Exception(() => Click(m, "indexToolStripMenuItem")));
                Assert.Empty(ui.Messages);
                // About opens as a visible MDI child.
                Click(m, "aboutToolStripMenuItem");
                Assert.True(Child<Frm_AboutNortenix>(m).Visible);
            }
        }
    }
}
