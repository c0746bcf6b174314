using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;

namespace ZalreNor
{
    /// <summary>
    /// The shared connections: SqlCon to the financial year's database (General.Dbname) and
    /// SqlRemCon to the remote transfer database. DBType 0 attaches the local database file under
    /// General.AppDBPath through LocalDB; otherwise the configured server is used.
    /// </summary>
    class NortenixConnection
    {
        public static SqlConnection SqlCon = new SqlConnection();
        public static SqlConnection SqlRemCon = new SqlConnection();
        private static string conStr = "";
        private static string remConStr = "";

        private static string ConnectionString(string server, string database)
        {
            if (General.DBType == 0)
            {
                return @"Data Source=(LocalDB)\v11.0;Integrated Security=True;" + (database == "" ? "" : "AttachDbFilename=" + General.AppDBPath + "\\" + database + ";");
            }
            SqlConnectionStringBuilder sb = new SqlConnectionStringBuilder();
            sb.DataSource = server;
            sb.InitialCatalog = database == "" ? "master" : database;
            if (General.DbUser == "")
            {
                sb.IntegratedSecurity = true;
            }
            else
            {
                sb.UserID = General.DbUser;
                sb.Password = General.DbPwd;
            }
            return sb.ConnectionString;
        }

        private static bool Open(SqlConnection con, ref string current, string constr)
        {
            try
            {
                if (con.State != ConnectionState.Closed && current == constr)
                    return true;
                con.Close();
                current = constr;
                con.ConnectionString = constr;
                con.Open();
                return true;
            }
            catch (Exception ex)
            {
                General.WriteLog("Connection failed: " + ex.Message, true);
                return false;
            }
        }

        /// <summary>
        /// Opens SqlCon on General.Dbname, reusing it when it is already open there.
        /// </summary>
        public static bool GetConnect()
        {
            return Open(SqlCon, ref conStr, ConnectionString(General.Server, General.Dbname));
        }

        /// <summary>
        /// 0 when there is no configuration yet, 1 when the database server answers, 2 when it
        /// does not.
        /// </summary>
        public static int ChkConnect()
        {
            if (!File.Exists(General.ConfigFile))
                return 0;
            return Open(SqlCon, ref conStr, ConnectionString(General.Server, "")) ? 1 : 2;
        }

        public static bool GetRemoteConnect()
        {
            return Open(SqlRemCon, ref remConStr, ConnectionString(General.RemServer, General.RemDb));
        }
    }
}
