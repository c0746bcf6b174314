/*
 * Logs in both through the Server test helper and through Master's own menus, and checks the
 * static General fields that a login fills. A login date picks the financial year from 1 April to
 * 31 March that holds it, and that year names the database, as in Test2526 for 15 February 2026.
 * General is static, so its values carry over between tests. The Master test therefore clears
 * UserId first, so that its checks cannot pass on a leftover login.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Xunit;

namespace ZalreNor.Tests
{
    public class LoginTests
    {
        [Fact]
        public void RightPasswordLogsIntoTheYearOfTheDateAndMakesTheSettingsRow()
        {
            Server.Configure();
            UI ui = new UI();
            // A misspelt password must leave General.UserId at 0 and show the error on the login
            // form itself.
            Login wrong = Server.LogIn(ui, new DateTime(2026, 2, 15), "admn");
            Assert.Equal(0, General.UserId);
            Assert.Equal("Invalid User", UI.Get<Label>(wrong, "lbl_er").Text);

            Server.LogIn(ui, new DateTime(2026, 2, 15), "admin");
            Assert.Equal(1, General.UserId);
            // 15 February 2026 falls before April, so the year is 2025-26 and the name is built
            // from 25 and 26.
            Assert.Equal("Test2526", General.Dbname);
            Assert.Equal(new DateTime(2025, 4, 1), General.StartDate);
            Assert.Equal(new DateTime(2026, 3, 31), General.Enddate);
            DataTable settings = new AccountsGen().GetMainsttings();
            // The login must leave exactly one settings row, and its CommaStyle of 1 must also be
            // copied into General.
            Assert.Equal(1, settings.Rows.Count);
            Assert.Equal("1", settings.Rows[0]["CommaStyle"].ToString());
            Assert.Equal(1, General.CommaStyle);
        }

        [Fact]
        public void YearWithoutDatabaseIsRefused()
        {
            Server.Configure("1");
            UI ui = new UI();
            Server.LogIn(ui, new DateTime(2026, 2, 15), "admin");
            // With Configure("1") the same date is expected to give Test2626, and the test expects
            // that database to be refused.
            Assert.Equal("Test2626", General.Dbname);
            Assert.StartsWith("Invalid Database or Date", ui.Messages[0]);
        }

        [Fact]
        public void MasterLogsInOutAndInAgain()
        {
            Server.Configure();
            General.UserId = 0;
            UI ui = new UI();
            int tries = 0;
            Func<Form, bool> answer = f =>
            {
                // Any form that Server.SaveSettings handles counts as handled before the Login
                // checks run.
                if (Server.SaveSettings(f))
                    return true;
                Login login = f as Login;
                if (login == null || !login.Visible)
                    return false;
                // After three tries the callback closes the login and stops filling it in, so a
                // login that keeps failing does not loop on.
                if (++tries > 3)
                {
                    login.Close();
                    return true;
                }
                UI.Get<DateTimePicker>(login, "dt_picker").Value = new DateTime(2024, 12, 1);
                UI.Get<TextBox>(login, "txt_password").Text = "admin";
                // BeginInvoke queues the click on the login form's message loop, so it runs after
                // this callback has returned rather than inside it.
                login.BeginInvoke((MethodInvoker)UI.Get<Button>(login, "Submit").PerformClick);
                return true;
            };
            using (Master m = new Master())
            {
                ui.Run(answer, () => m.Show());
                // 1 December 2024 lies in the year from April 2024 to March 2025, which the
                // Master's title is expected to show.
                Assert.Equal("Accounts 2024-2025", m.Text);
                Assert.True(UI.Get<ToolStripMenuItem>(m, "Master_menu").Enabled);
                Assert.False(UI.Get<ToolStripMenuItem>(m, "loginToolStripMenuItem").Enabled);

                // Any Login form that opens on logout is closed at once, and only Login forms
                // count as handled.
                ui.Run(f => { if (f is Login) f.Close(); return f is Login; }, () => UI.Get<ToolStripMenuItem>(m, "logoutToolStripMenuItem").PerformClick());
                Assert.Equal(0, General.UserId);
                Assert.True(UI.Get<ToolStripMenuItem>(m, "loginToolStripMenuItem").Enabled);

                // Resetting tries gives the second login its own three attempts.
                tries = 0;
                ui.Run(answer, () => UI.Get<ToolStripMenuItem>(m, "loginToolStripMenuItem").PerformClick());
                Assert.Equal(1, General.UserId);
                Assert.True(UI.Get<ToolStripMenuItem>(m, "reportToolStripMenuItem").Enabled);
            }
        }
    }
}
