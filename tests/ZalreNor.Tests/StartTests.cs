/*
 * Covers start-up before anything is set up. With no user logged in, the main window must open
 * Login and enable only the login item. On a first run without a config file, the splash must ask
 * for the database setup, save it and then fail to connect.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ZalreNor.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowWithNobodyLoggedInOffersOnlyLogIn()
        {
            // UserId 0 means nobody is logged in; showing the main window then opens Login, which
            // the answer closes.
            General.UserId = 0;
            UI ui = new UI();
            using (Master m = new Master())
            {
                ui.Run(f => { if (f is Login) { f.Close(); return true; } return false; }, () => m.Show());
                Assert.False(UI.Get<ToolStripMenuItem>(m, "Master_menu").Enabled);
                Assert.False(UI.Get<ToolStripMenuItem>(m, "reportToolStripMenuItem").Enabled);
                Assert.True(UI.Get<ToolStripMenuItem>(m, "loginToolStripMenuItem").Enabled);
            }
        }

        [Fact]
        public void FirstRunAsksForTheDatabaseSetupAndSavesIt()
        {
            // Deleting the config file sends the splash down the first-run path.
            File.Delete(General.ConfigFile);
            UI ui = new UI();
            bool setupShown = false;
            ui.Run(f =>
            {
                if (!(f is Frm_DatabaseSetup))
                    return false;
                setupShown = true;
                UI.Get<TextBox>(f, "txt_server").Text = "127.0.0.1,1";
                UI.Get<TextBox>(f, "txt_user").Text = "sa";
                UI.Get<TextBox>(f, "txt_password").Text = "secret";
                UI.Get<TextBox>(f, "txt_dbname").Text = "Books";
                // Index 3 of the month list must be saved as AccMonth "4", as checked below.
                UI.Get<ComboBox>(f, "cmb_month").SelectedIndex = 3;
                UI.Get<Button>(f, "bt_save").PerformClick();
                return true;
            }, () =>
            {
                using (frmSplash s = new frmSplash())
                    Assert.NotEqual(DialogResult.OK, s.ShowDialog());
            });
            Assert.True(setupShown);
            // Clearing these two values first proves that GetConfigValues read them back from the
            // file rather than keeping what the form set.
            General.Dbn = General.DbPwd = "";
            General.GetConfigValues();
            Assert.Equal("Books", General.Dbn);
            Assert.Equal("secret", General.DbPwd);
            Assert.Equal("4", General.AccMonth);
            Assert.StartsWith("Error Connecting Database", ui.Messages[ui.Messages.Count - 1]);
            // Removes the file again; later tests write their own through Server.Configure.
            File.Delete(General.ConfigFile);
        }
    }
}
