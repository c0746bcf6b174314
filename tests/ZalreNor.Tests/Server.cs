using System;
using System.Windows.Forms;

namespace ZalreNor.Tests
{
    /// <summary>
    /// The SQL Server stand-in that tests/run.sh starts (address in ZALRENOR_SQL), with a
    /// database "Test" + years for each financial year the tests log in to.
    /// </summary>
    static class Server
    {
        public static void Configure(string month = "4")
        {
            General.DBType = 1;
            General.Server = General.RemServer = Environment.GetEnvironmentVariable("ZALRENOR_SQL");
            General.DbUser = "sa";
            General.DbPwd = "Test-Pass1";
            General.Dbn = "Test";
            General.AccMonth = month;
            General.AppType = 0;
            General.WriteConfigValues();
        }

        /// <summary>
        /// Fills in the login form for the date and clicks Login, answering the settings form of a first login.
        /// </summary>
        public static Login LogIn(UI ui, DateTime date, string password)
        {
            Login login = new Login();
            login.Show();
            UI.Get<DateTimePicker>(login, "dt_picker").Value = date;
            UI.Get<TextBox>(login, "txt_password").Text = password;
            ui.Run(SaveSettings, UI.Get<Button>(login, "Submit").PerformClick);
            return login;
        }

        public static bool SaveSettings(Form f)
        {
            if (!(f is frm_settings))
                return false;
            UI.Get<Button>(f, "bt_save").PerformClick();
            return true;
        }
    }
}
