/*
 * Exercises the download of run results from an SFTP station, and the window that lists a case's
 * results. The project helper puts a result zip for case T1 on the server. The download helper
 * clicks the button, then waits until the zip is gone from the server, the local temp_download
 * folder is gone and the status label has changed three times. The two download tests differ only
 * in the case's local start, which decides whether the zip's result is merged. The last test reads
 * results already on disk.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Ionic.Zip;
using Renci.SshNet;
using Xunit;

namespace automate.Tests
{
    public class ResultsTests
    {
        //A project with case T1 started at localStart, an SFTP station, and on the server a result zip of T1 started at zipStart
        private static MainForm project(string localStart, string zipStart)
        {
            MainForm main = Projects.NewProject();
            string dir = main.project.dir;
            Projects.Write(dir + "/runareas.xml", "<runareas>" + Sftp.Station("S", Projects.TempDir()) + "</runareas>");
            Projects.Write(dir + "/testlist.xml", "<list><case id=\"T1\" start_date=\"" + localStart + "\" end_date=\"--\" status=\"running\" tag=\"\">Login</case></list>");
            Projects.Write(dir + "/tests/T1/reports.xml", "<reports></reports>");
            // The zip is built in memory and holds a testlist.xml, the case's reports.xml and one
            // log file.
            using (ZipFile zip = new ZipFile())
            using (SftpClient client = Sftp.Connect())
            using (MemoryStream stream = new MemoryStream())
            {
                zip.AddEntry("testlist.xml", "<list><case id=\"T1\" start_date=\"" + zipStart + "\" end_date=\"10 Dec 2026 10:05:00\" status=\"passed\" tag=\"\">Login</case></list>");
                zip.AddEntry("tests/T1/reports.xml", "<reports><result start_date=\"" + zipStart + "\" status=\"passed\">run1</result></reports>");
                zip.AddEntry("tests/T1/reports/run1/log.txt", "all good");
                zip.Save(stream);
                // Save leaves the stream at its end, and UploadFile reads from the current
                // position, so the stream is rewound first.
                stream.Position = 0;
                client.UploadFile(stream, Sftp.Setting("DIR") + "/T1.zip");
            }
            UI.Call(main, "refreshButton_Click");
            return main;
        }

        //the download, whose status is shown from the main window's own thread
        private static void download(MainForm main)
        {
            List<bool> fromOtherThread = new List<bool>();
            // Each change of the status text records InvokeRequired, which is true only when the
            // change runs off the window's thread.
            UI.Get<ToolStripStatusLabel>(main, "downloadStatus").TextChanged += (s, e) => fromOtherThread.Add(main.InvokeRequired);
            UI.Call(main, "downloadButton_Click");
            using (SftpClient client = Sftp.Connect())
                Assert.True(UI.WaitFor(() => !client.Exists(Sftp.Setting("DIR") + "/T1.zip") && !Directory.Exists(main.project.dir + "/temp_download") && fromOtherThread.Count == 3));
            // One more pump lets anything still queued on the window run before the list is
            // checked.
            Application.DoEvents();
            // Exactly three status changes are expected, all made on the window's thread.
            Assert.Equal(new[] { false, false, false }, fromOtherThread);
        }

        [Fact]
        public void DownloadMergesANewerResult()
        {
            MainForm main = project("--", "10 Dec 2026 10:00:00");
            download(main);
            string dir = main.project.dir;
            // The list can update after the files do, so the test waits on the status column.
            Assert.True(UI.WaitFor(() => UI.Get<ListView>(main, "testCaseList").Items[0].SubItems[1].Text == "passed"));
            Assert.Equal(new[] { "Login", "passed", "10 Dec 2026 10:00:00", "10 Dec 2026 10:05:00" },
                UI.Get<ListView>(main, "testCaseList").Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
            XmlNode result = Projects.Xml(dir + "/tests/T1/reports.xml").SelectSingleNode("/reports/result");
            // The zip's result entry is copied into the local reports.xml with its name, status
            // and start.
            Assert.Equal("run1 passed 10 Dec 2026 10:00:00", result.InnerText + " " + result.Attributes["status"].Value + " " + result.Attributes["start_date"].Value);
            Assert.Equal("all good", File.ReadAllText(dir + "/tests/T1/reports/run1/log.txt"));
            main.Close();
        }

        [Fact]
        public void DownloadLeavesACaseStartedAfterTheResult()
        {
            // The case started locally later than the result in the zip, so it stays running and
            // no result is added.
            MainForm main = project("10 Dec 2026 12:00:00", "10 Dec 2026 10:00:00");
            download(main);
            Assert.Equal("running", Projects.Xml(main.project.dir + "/testlist.xml").SelectSingleNode("//case").Attributes["status"].Value);
            Assert.Empty(Projects.Xml(main.project.dir + "/tests/T1/reports.xml").SelectNodes("//result"));
            main.Close();
        }

        [Fact]
        public void DetailedResultsListTheResultsAndTheSelectedOnesFiles()
        {
            MainForm main = Projects.NewProject();
            string dir = main.project.dir;
            Projects.Write(dir + "/testlist.xml", "<list><case id=\"T1\" start_date=\"\" end_date=\"\" status=\"\" tag=\"\">Login</case></list>");
            Projects.Write(dir + "/tests/T1/reports.xml", "<reports><result start_date=\"01 Dec 2026 10:00:00\" status=\"failed\">r1</result>" +
                "<result start_date=\"02 Dec 2026 10:00:00\" status=\"passed\">r2</result></reports>");
            Projects.Write(dir + "/tests/T1/reports/r1/a.txt", "");
            Projects.Write(dir + "/tests/T1/reports/r2/b.txt", "");
            Projects.Write(dir + "/tests/T1/reports/r2/c.txt", "");
            UI.Call(main, "refreshButton_Click");
            // Without a selected case, the button only shows this message.
            Assert.Equal(new[] { "Select a test case" }, UI.Answer(() => UI.Call(main, "resultsButton_Click")));
            UI.Get<ListView>(main, "testCaseList").Items[0].Selected = true;
            UI.Answer(() => UI.Call(main, "resultsButton_Click"), dlg =>
            {
                ListView results = UI.Get<ListView>(dlg, "resultList");
                // Rows keep the file's order and show start, status and name.
                Assert.Equal(new[] { "01 Dec 2026 10:00:00 failed r1", "02 Dec 2026 10:00:00 passed r2" },
                    results.Items.Cast<ListViewItem>().Select(i => string.Join(" ", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))));
                results.Items[1].Selected = true;
                // Selecting the second result lists the files in its folder; they are sorted here
                // so the check does not depend on the list's order.
                Assert.Equal(new[] { "b.txt", "c.txt" }, UI.Get<ListBox>(dlg, "fileList").Items.Cast<string>().OrderBy(f => f));
                // Closing the dialog ends its modal loop, so the Answer action can return.
                dlg.Close();
            });
            main.Close();
        }
    }
}
