/*
 * Checks the main window before any project exists, and the two ways of getting one: File > New
 * Project and Load Project. Each test builds MainForm directly, shows it and clicks through its
 * handlers. UI.Answer closes the message boxes and returns their texts, so each assertion compares
 * the exact list of messages a click produced. Project folders go into fresh temp directories, so
 * the tests do not share files.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace automate.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void StartShowsTheMainWindowWithItsMenusAndAsksForAProject()
        {
            MainForm main = new MainForm();
            main.Show();
            Application.DoEvents();
            Assert.True(main.Visible);
            MenuStrip menu = UI.Get<MenuStrip>(main, "menuStrip1");
            // The top menu must list exactly these five items, in this order.
            Assert.Equal(new[] { "File", "Test Case", "Interface", "Data", "Run Stations" }, menu.Items.Cast<ToolStripItem>().Select(i => i.Text));
            // Each of these handlers, run with no project, must show just the one message box
            // below; no form handler is passed to Answer.
            foreach (string handler in new[] { "newToolStripMenuItem_Click", "newTestCaseButton_Click", "functionsMenu_Click", "dataFunctionsToolStripMenuItem_Click",
                "manageRunAreasToolStripMenuItem_Click", "runButton_Click", "refreshButton_Click", "searchButton_Click", "resultsButton_Click", "downloadButton_Click" })
                Assert.Equal(new[] { "Project is not found. Load or create a project." }, UI.Answer(() => UI.Call(main, handler)));
            main.Close();
        }
    }

    public class ProjectTests
    {
        [Fact]
        public void NewProjectMakesTheFolderWithItsFiles()
        {
            MainForm main = Projects.NewProject("Shop");
            string dir = main.project.dir;
            // A new project needs these five files and the datafunct folder.
            foreach (string file in new[] { "interface.xml", "functions.xml", "datafunct.xml", "testlist.xml", "runareas.xml" })
                Assert.True(File.Exists(dir + "/" + file), file);
            Assert.True(Directory.Exists(dir + "/datafunct"));
            // The root of interface.xml carries the project name.
            Assert.Equal("Shop", Projects.Xml(dir + "/interface.xml").DocumentElement.Attributes["name"].Value);
            main.Close();
        }

        /// <summary>
        /// Answers the load dialog by putting dir into the main window's loadDlg and closing the
        /// modal window with OK, then returns the message boxes that were shown.
        /// </summary>
        private static System.Collections.Generic.List<string> load(MainForm main, string dir)
        {
            return UI.Answer(() => UI.Call(main, "loadProjectToolStripMenuItem_Click"), dlg =>
            {
                UI.Get<FolderBrowserDialog>(main, "loadDlg").SelectedPath = dir;
                dlg.DialogResult = DialogResult.OK;
            });
        }

        [Fact]
        public void LoadProjectReadsNameStationsAndTestCases()
        {
            // Builds a project by hand with only interface.xml, testlist.xml and runareas.xml, and
            // the load is expected to accept it.
            string dir = Projects.TempDir();
            Projects.Write(dir + "/interface.xml", "<project name=\"Bank\" />");
            Projects.Write(dir + "/testlist.xml", "<list><case id=\"T1\" start_date=\"\" end_date=\"\" status=\"\" tag=\"\">Login</case>" +
                "<case id=\"T2\" start_date=\"\" end_date=\"\" status=\"passed\" tag=\"\">Logout</case></list>");
            Projects.Write(dir + "/runareas.xml", "<runareas><station name=\"S1\" dir=\"/tmp/s1\" os=\"Linux\" method=\"Local\" ftphost=\"\" ftpport=\"\" ftpuser=\"\" ftppass=\"\" ftpdir=\"\" /></runareas>");
            MainForm main = new MainForm();
            main.Show();
            load(main, dir);

            Assert.Equal("Bank", main.project.name);
            Assert.Equal("S1", main.project.stationList.Single().name);
            ListView list = UI.Get<ListView>(main, "testCaseList");
            Assert.Equal(new[] { "Login", "Logout" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
            // SubItems[1] is the status column, so the second case shows "passed".
            Assert.Equal("passed", list.Items[1].SubItems[1].Text);
            main.Close();
        }

        [Fact]
        public void LoadProjectRefusesAFolderThatIsNotAProject()
        {
            MainForm main = new MainForm();
            main.Show();
            // An empty folder and a folder that holds only a tests subfolder are both refused, and
            // project stays null.
            Assert.Equal(new[] { "The selected folder is not a project" }, load(main, Projects.TempDir()));
            string tests = Projects.TempDir();
            System.IO.Directory.CreateDirectory(tests + "/tests");
            Assert.Equal(new[] { "The selected folder is not a project" }, load(main, tests));
            Assert.Null(main.project);
            main.Close();
        }
    }
}
