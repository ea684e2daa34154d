/*
 * Tests managing run stations and running a test case on a local station and on an SFTP station.
 * Sftp reads the server's host, port, user, password and directory from AUTOMATE_SFTP_ environment
 * variables and turns them into a connected client or a station entry for runareas.xml. The
 * project helper writes a project whose one case enters and verifies elements through a
 * condition's values. The run helper answers the run dialog by clicking its own run button.
 * assertCommands then checks the commands written for the station, read either from the local
 * run.xml or from final.xml on the server.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Renci.SshNet;
using Xunit;

namespace automate.Tests
{
    //The SFTP server that the test command starts on this machine
    static class Sftp
    {
        public static string Setting(string name)
        {
            string value = Environment.GetEnvironmentVariable("AUTOMATE_SFTP_" + name);
            // A missing or empty variable fails the test here with a message, before any
            // connection is tried.
            Assert.False(string.IsNullOrEmpty(value), "AUTOMATE_SFTP_" + name + " is not set: run the tests with tests/run");
            return value;
        }

        public static SftpClient Connect()
        {
            // Convert.ToInt32 throws FormatException if the port setting is not a number; the
            // caller disposes the connected client.
            SftpClient client = new SftpClient(Setting("HOST"), Convert.ToInt32(Setting("PORT")), Setting("USER"), Setting("PASS"));
            client.Connect();
            return client;
        }

        public static string Station(string name, string dir)
        {
            return "<station name=\"" + name + "\" dir=\"" + dir + "\" os=\"Linux\" method=\"SFTP\" ftphost=\"" + Setting("HOST") + "\" ftpport=\"" + Setting("PORT") +
                "\" ftpuser=\"" + Setting("USER") + "\" ftppass=\"" + Setting("PASS") + "\" ftpdir=\"" + Setting("DIR") + "\" />";
        }
    }

    public class RunTests
    {
        [Fact]
        public void ManageStationsAddsEditsAndDeletes()
        {
            MainForm main = Projects.NewProject();
            // The station folder has an accented name and does not exist yet; adding the station
            // is expected to create it with an empty final.xml, otherwise FileInfo.Length throws.
            string dir = main.project.dir, local = Projects.TempDir() + "/lócal";
            List<string> messages = UI.Answer(() => UI.Call(main, "manageRunAreasToolStripMenuItem_Click"), dlg =>
            {
                UI.Set(dlg, "nameText", "S1");
                UI.Set(dlg, "dirText", local);
                UI.Set(dlg, "osText", "Linux");
                UI.Call(dlg, "addButton_Click");
                XmlNode station = Projects.Xml(dir + "/runareas.xml").SelectSingleNode("/runareas/station");
                // A new station defaults to the Local method, with all five FTP fields empty.
                Assert.Equal(new[] { "S1", local, "Linux", "Local", "", "", "", "", "" },
                    new[] { "name", "dir", "os", "method", "ftphost", "ftpport", "ftpuser", "ftppass", "ftpdir" }.Select(a => station.Attributes[a].Value));
                Assert.Equal(0, new FileInfo(local + "/final.xml").Length);

                // Editing acts on the selected station, and saving changes it in place, so the
                // file still holds a single station.
                UI.Get<ListBox>(dlg, "stationList").SelectedIndex = 0;
                UI.Set(dlg, "nameText", "S2");
                UI.Get<ComboBox>(dlg, "methodBox").SelectedItem = "SFTP";
                UI.Set(dlg, "hostText", "localhost");
                UI.Set(dlg, "portText", "2222");
                UI.Call(dlg, "saveButton_Click");
                station = Projects.Xml(dir + "/runareas.xml").SelectSingleNode("/runareas/station");
                Assert.Equal("S2 SFTP localhost 2222", string.Join(" ", new[] { "name", "method", "ftphost", "ftpport" }.Select(a => station.Attributes[a].Value)));

                // The name box still holds S2, so this add is refused with the duplicate message
                // that is checked after the dialog closes; the S3 add then succeeds.
                UI.Call(dlg, "addButton_Click");
                UI.Set(dlg, "nameText", "S3");
                UI.Call(dlg, "addButton_Click");
                // Index 0 is S2, so deleting it leaves only S3.
                UI.Get<ListBox>(dlg, "stationList").SelectedIndex = 0;
                UI.Call(dlg, "deleteButton_Click");
                Assert.Equal("S3", Projects.Xml(dir + "/runareas.xml").SelectSingleNode("//station").Attributes["name"].Value);
                dlg.Close();
            });
            Assert.Equal(new[] { "Error: Station name already exist" }, messages);
            // The main window's station list reflects the dialog's changes once the dialog closes.
            Assert.Equal("S3", main.project.stationList.Single().name);
            main.Close();
        }

        //A project with one case T1 whose steps enter and verify the data of condition c1, and the station given
        private static MainForm project(string station)
        {
            MainForm main = Projects.NewProject();
            string dir = main.project.dir;
            // Both elements hold a value for condition c1 under the same key, and each step names
            // its element and that condition by key.
            Projects.Write(dir + "/interface.xml", "<project name=\"P\"><element name=\"Login\" key=\"LOGINKEYAA\" type=\"Container\">" +
                "<element name=\"User\" key=\"USERKEYAAA\" type=\"Element\"><enter>type ${var1}</enter><verify>see ${var1}</verify><condition name=\"c1\" key=\"CONDKEYAAA\">alice</condition></element>" +
                "<element name=\"Name\" key=\"NAMEKEYAAA\" type=\"Element\"><enter>type ${var1}</enter><verify>see ${var1}</verify><condition name=\"c1\" key=\"CONDKEYAAA\">bob</condition></element>" +
                "</element></project>");
            Projects.Write(dir + "/tests/T1/T1.xml", "<test name=\"Login\" id=\"T1\">" +
                "<step name=\"User\" level=\"parent\" action=\"enter\" disable=\"f\" key=\"USERKEYAAA\" type=\"Element\" condition=\"CONDKEYAAA\" />" +
                "<step name=\"Name\" level=\"parent\" action=\"verify\" disable=\"f\" key=\"NAMEKEYAAA\" type=\"Element\" condition=\"CONDKEYAAA\" /></test>");
            Projects.Write(dir + "/testlist.xml", "<list><case id=\"T1\" start_date=\"\" end_date=\"\" status=\"\" tag=\"\">Login</case></list>");
            Projects.Write(dir + "/runareas.xml", "<runareas>" + station + "</runareas>");
            UI.Call(main, "refreshButton_Click");
            UI.Get<ListView>(main, "testCaseList").Items[0].Selected = true;
            return main;
        }

        private static void run(MainForm main)
        {
            // The main run button opens a modal dialog, and the handler clicks that dialog's own
            // run button.
            UI.Answer(() => UI.Call(main, "runButton_Click"), dlg => UI.Call(dlg, "runButton_Click"));
        }

        private static void assertCommands(XmlDocument run)
        {
            // The enter step fills ${var1} in User's enter template with User's c1 value. The
            // verify step carries Name's c1 value in its compare attribute instead.
            Assert.Equal("type alice", run.SelectSingleNode("//step[@name='User']/execute[@action='enter']").InnerText);
            Assert.Equal("bob", run.SelectSingleNode("//step[@name='Name']/execute[@action='verify']").Attributes["compare"].Value);
        }

        [Fact]
        public void RunOnALocalStationWritesTheCommandsAndStartsTheRunner()
        {
            string station = Projects.TempDir();
            File.Create(station + "/final.xml").Close();
            // The station gets an empty final.xml and the run.bat from the repository's
            // stubs/station folder, which chmod makes executable for the Linux station.
            File.Copy(Projects.Root() + "/stubs/station/run.bat", station + "/run.bat");
            Process.Start("chmod", "+x " + station + "/run.bat").WaitForExit();
            MainForm main = project("<station name=\"S\" dir=\"" + station + "\" os=\"Linux\" method=\"Local\" ftphost=\"\" ftpport=\"\" ftpuser=\"\" ftppass=\"\" ftpdir=\"\" />");

            run(main);
            assertCommands(Projects.Xml(station + "/run.xml"));
            // The root of run.xml points back at the project folder through its source attribute.
            Assert.Equal(main.project.dir, Projects.Xml(station + "/run.xml").DocumentElement.Attributes["source"].Value);
            Assert.Equal("running", Projects.Xml(main.project.dir + "/testlist.xml").SelectSingleNode("//case[@id='T1']").Attributes["status"].Value);
            // FileInfo.Length throws inside WaitFor if final.xml is gone, so the file must still
            // exist and read empty within ten seconds.
            Assert.True(UI.WaitFor(() => new FileInfo(station + "/final.xml").Length == 0), "the runner did not take final.xml");
            main.Close();
        }

        [Fact]
        public void RunOnAnSftpStationSendsFinalXml()
        {
            string station = Projects.TempDir();
            File.Create(station + "/final.xml").Close();
            MainForm main = project(Sftp.Station("S", station));
            run(main);
            using (SftpClient client = Sftp.Connect())
            {
                XmlDocument sent = new XmlDocument();
                // The commands reach the server's directory as final.xml, with run as the root
                // element.
                sent.LoadXml(client.ReadAllText(Sftp.Setting("DIR") + "/final.xml"));
                Assert.Equal("run", sent.DocumentElement.Name);
                assertCommands(sent);
                // Deleting the remote file keeps the shared server directory from carrying it into
                // later tests.
                client.DeleteFile(Sftp.Setting("DIR") + "/final.xml");
            }
            // Nothing is written to final.xml in the local station folder.
            Assert.Equal(0, new FileInfo(station + "/final.xml").Length);
            main.Close();
        }

        [Fact]
        public void RunWithoutStationsSaysSo()
        {
            MainForm main = Projects.NewProject();
            // With no stations, the run button shows only this message.
            Assert.Equal(new[] { "No run stations are found. Please set up a run station." }, UI.Answer(() => UI.Call(main, "runButton_Click")));
            main.Close();
        }
    }
}
