using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace ZalreNor
{
    /// <summary>
    /// Values shared by the whole program: the configuration from config.dat, the logged-in session
    /// and financial year, the info file, the log, and the number and date formats of the reports.
    /// </summary>
    class General
    {
        // config.dat, written by Frm_DatabaseSetup
        public static int DBType = 1;
        public static string Server = "";
        public static string DbUser = "";
        public static string DbPwd = "";
        public static string Dbn = "";
        public static string AccMonth = "0";
        public static int AppType = 0;
        public static string RemServer = "";
        public static string RemDb = "";

        public static string AppPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        public static string Dbname = "";
        public static string AppDBPath = Path.Combine(AppPath, "Database");
        public static DateTime AppDate;

        // session, set by Login
        public static int UserId = 0;
        public static DateTime StartDate;
        public static DateTime Enddate;
        public static int CashLedger = 1;
        public static int CommaStyle = 0;
        public static string CurrencySymbol = "";

        private static readonly byte[] Key = Encoding.ASCII.GetBytes("ZalreNor.Accounts.2018.Key.Bytes");
        private static readonly byte[] IV = Encoding.ASCII.GetBytes("ZalreNor.IV.2018");

        public static string ConfigFile
        {
            get { return Path.Combine(AppPath, "config.dat"); }
        }

        public static string InfoFile
        {
            get { return Path.Combine(AppPath, "info.dat"); }
        }

        /// <summary>
        /// Encodes a text with a fixed key; the same text always gives the same result, and DC
        /// gives the text back.
        /// </summary>
        public static string EC(string text)
        {
            using (Aes aes = Aes.Create())
            using (ICryptoTransform t = aes.CreateEncryptor(Key, IV))
            {
                byte[] b = Encoding.UTF8.GetBytes(text ?? "");
                return Convert.ToBase64String(t.TransformFinalBlock(b, 0, b.Length));
            }
        }

        public static string DC(string text)
        {
            using (Aes aes = Aes.Create())
            using (ICryptoTransform t = aes.CreateDecryptor(Key, IV))
            {
                byte[] b = Convert.FromBase64String(text ?? "");
                return Encoding.UTF8.GetString(t.TransformFinalBlock(b, 0, b.Length));
            }
        }

        /// <summary>
        /// Loads config.dat (one encoded value a line: database type, server, login, password, base
        /// name, first month, application type, remote server, remote database). Without the file
        /// the values stay as they are.
        /// </summary>
        public static void GetConfigValues()
        {
            if (!File.Exists(ConfigFile))
                return;
            string[] v = File.ReadAllLines(ConfigFile);
            for (int i = 0; i < v.Length; i++)
            {
                v[i] = DC(v[i]);
            }
            DBType = Convert.ToInt32(v[0]);
            Server = v[1];
            DbUser = v[2];
            DbPwd = v[3];
            Dbn = v[4];
            AccMonth = v[5];
            AppType = Convert.ToInt32(v[6]);
            RemServer = v[7];
            RemDb = v[8];
        }

        public static void WriteConfigValues()
        {
            string[] v = { DBType.ToString(), Server, DbUser, DbPwd, Dbn, AccMonth, AppType.ToString(), RemServer, RemDb };
            for (int i = 0; i < v.Length; i++)
            {
                v[i] = EC(v[i]);
            }
            File.WriteAllLines(ConfigFile, v);
        }

        /// <summary>
        /// The info file's entries, decoded by the caller with DC: [2] backup folder, [3] backup
        /// interval in days, [4] last backup date, [5] last update check. Made with defaults when
        /// missing.
        /// </summary>
        public static string[] GetInfoDetail()
        {
            if (!File.Exists(InfoFile))
            {
                WriteInfoDetail(new string[] { EC(""), EC(""), EC(Path.Combine(AppPath, "Backup")), EC("7"), EC(DateTime.Today.ToString("dd/MM/yyyy")), EC("") });
            }
            return File.ReadAllLines(InfoFile);
        }

        public static void WriteInfoDetail(string[] det)
        {
            File.WriteAllLines(InfoFile, det);
        }

        public static void WriteLog(string text, bool stamp)
        {
            try
            {
                string dir = Path.Combine(AppPath, "Log");
                Directory.CreateDirectory(dir);
                File.AppendAllText(Path.Combine(dir, "Log.txt"), (stamp ? DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " " : "") + text + Environment.NewLine);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// A new file name in the Temp folder for a report preview.
        /// </summary>
        public static string GetFileName()
        {
            string dir = Path.Combine(AppPath, "Temp");
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, DateTime.Now.ToString("yyMMddHHmmss") + "_" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".txt");
        }

        /// <summary>
        /// Reads and writes dates as dd/MM/yyyy and groups digits by CommaStyle (1 = Indian 3,2;
        /// otherwise 3).
        /// </summary>
        public static void SetCulture()
        {
            CultureInfo c = (CultureInfo)CultureInfo.GetCultureInfo("en-GB").Clone();
            c.DateTimeFormat.DateSeparator = "/";
            c.DateTimeFormat.ShortDatePattern = "dd/MM/yyyy";
            int[] groups = CommaStyle == 1 ? new int[] { 3, 2 } : new int[] { 3 };
            c.NumberFormat.NumberGroupSizes = groups;
            c.NumberFormat.CurrencyGroupSizes = groups;
            c.NumberFormat.NumberNegativePattern = 1;
            c.NumberFormat.CurrencySymbol = CurrencySymbol;
            CultureInfo.DefaultThreadCurrentCulture = c;
            Thread.CurrentThread.CurrentCulture = c;
            Application.CurrentCulture = c;
        }

        /// <summary>
        /// A number as text with two decimals and the culture's digit groups, right-aligned to
        /// width when width is above 0. Text that is not a number (an empty amount) gives blanks.
        /// Without grouping the digits are not grouped.
        /// </summary>
        public static string NumFormat(string value, int width, bool grouping)
        {
            decimal d;
            string s = "";
            if (decimal.TryParse(value, NumberStyles.Number, CultureInfo.CurrentCulture, out d))
            {
                s = d.ToString(grouping ? "N2" : "F2", CultureInfo.CurrentCulture);
            }
            return width > 0 ? s.PadLeft(width) : s;
        }

        public static string NumFormat(string value)
        {
            return NumFormat(value, 0, true);
        }

        public static string AlignRight(string text, int width)
        {
            return text.PadLeft(width);
        }
    }
}
