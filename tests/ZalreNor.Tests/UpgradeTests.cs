/*
 * Sets the last update date of the 2016-17 database to 1 January 2017 and the program's date to 7
 * April 2018. Login must then leave UserId at 0 and raise an upgrade message.
 */
using System;
using System.Data.SqlClient;
using Xunit;

namespace ZalreNor.Tests
{
    public class UpgradeTests
    {
        [Fact]
        public void ServerDatabaseOlderThanTheProgramLogsNobodyIn()
        {
            Server.Configure();
            General.Dbname = "Test1617";
            NortenixConnection.GetConnect();
            new SqlCommand("update AppUPdate set LstDate = '20170101'", NortenixConnection.SqlCon).ExecuteNonQuery();
            General.AppDate = new DateTime(2018, 4, 7);
            UI ui = new UI();
            Server.LogIn(ui, new DateTime(2016, 6, 1), "admin");
            Assert.Equal(0, General.UserId);
            Assert.StartsWith("DB Upgrade required", ui.Messages[0]);
        }
    }
}
