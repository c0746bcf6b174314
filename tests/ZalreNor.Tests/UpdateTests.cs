/*
 * Tests the version check at start-up and the manual update form against an update server reached
 * through http_proxy. Before each test it rewrites Nortenix.txt in the served folder. The file's
 * second line is the offered version and its third line is the file the update fetches.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ZalreNor.Tests
{
    /// <summary>
    /// Against the update server stand-in that tests/run.sh starts on the folder in
    /// ZALRENOR_UPDATES, reached through http_proxy.
    /// </summary>
    public class UpdateTests
    {
        /// <summary>
        /// The served folder, taken from the environment; the tests fail without it.
        /// </summary>
        static readonly string folder = Environment.GetEnvironmentVariable("ZALRENOR_UPDATES");

        /// <summary>
        /// Writes the offered version, configures the database and shows the splash, which must
        /// finish with OK. Messages raised during start-up stay in the returned UI.
        /// </summary>
        static UI Start(string version)
        {
            File.WriteAllLines(Path.Combine(folder, "Nortenix.txt"), new[] { "ZalreNor", version, "upd-a.txt" });
            Server.Configure();
            UI ui = new UI();
            ui.Run(f => false, () =>
            {
                using (frmSplash s = new frmSplash())
                    Assert.Equal(DialogResult.OK, s.ShowDialog());
            });
            return ui;
        }

        [Fact]
        public void StartAnnouncesANewerVersion()
        {
            Assert.Contains(Start("9.9").Messages, m => m.StartsWith("New Version 9.9 is Available"));
        }

        [Fact]
        public void StartWithoutNewerVersionStoresTheCheckDate()
        {
            // Blanks slot 5, so the date found there afterwards can only have been written by this
            // start-up.
            string[] info = General.GetInfoDetail();
            info[5] = General.EC("");
            General.WriteInfoDetail(info);
            Assert.Empty(Start("0.1").Messages);
            Assert.Equal(DateTime.Today.ToString("dd/MM/yyyy"), General.DC(General.GetInfoDetail()[5]));
        }

        [Fact]
        public void ManualUpdateIsNotOfferedForTheInstalledVersion()
        {
            // The offered 1.0 must count as the installed version, leaving the update button
            // disabled.
            File.WriteAllLines(Path.Combine(folder, "Nortenix.txt"), new[] { "ZalreNor", "1.0", "upd-a.txt" });
            UI ui = new UI();
            using (Master m = ui.Start(new DateTime(2020, 6, 1)))
                Assert.False(UI.Get<Button>(ui.Open<UpdateMe>(m, "manualUpdateToolStripMenuItem"), "bt_update").Enabled);
        }

        [Fact]
        public void ManualUpdateFetchesTheListedFiles()
        {
            File.WriteAllLines(Path.Combine(folder, "Nortenix.txt"), new[] { "ZalreNor", "9.9", "upd-a.txt" });
            // A 5000-byte file lets the download totals be checked exactly.
            File.WriteAllText(Path.Combine(folder, "upd-a.txt"), new string('x', 5000));
            string target = Path.Combine(Application.StartupPath, "upd-a.txt");
            // Removes any earlier copy so the length check below sees this download.
            File.Delete(target);
            UI ui = new UI();
            using (Master m = ui.Start(new DateTime(2020, 6, 1)))
            {
                UpdateMe u = ui.Open<UpdateMe>(m, "manualUpdateToolStripMenuItem");
                Assert.EndsWith("9.9", UI.Get<Label>(u, "lbl_offered").Text);
                List<int> downloaded = new List<int>();
                // Records each report from the static event; the handler is removed afterwards so
                // later downloads don't add to the list.
                BytesDownloadedEventHandler count = e => downloaded.Add(e.downloaded);
                webdata.bytesDownloaded += count;
                ui.Run(f => false, () => UI.Get<Button>(u, "bt_update").PerformClick());
                webdata.bytesDownloaded -= count;
                ProgressBar pb = UI.Get<ProgressBar>(u, "pb_download");
                // More than five reports show the download arrived in steps, and the
                // second-to-last report must already be the full 5000.
                Assert.True(downloaded.Count > 5);
                Assert.Equal(5000, downloaded[downloaded.Count - 2]);
                Assert.Equal(5000, pb.Maximum);
                Assert.Equal(5000, pb.Value);
            }
            // The fetched file lands beside the program with the full 5000 bytes.
            Assert.Equal(5000, new FileInfo(target).Length);
            Assert.StartsWith("Update completed", ui.Messages[0]);
            File.Delete(target);
        }
    }
}
