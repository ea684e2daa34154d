using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace automate.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void StartShowsTheMainWindowWithItsMenus()
        {
            MainForm main = new MainForm();
            main.Show();
            Application.DoEvents();
            Assert.True(main.Visible);
            MenuStrip menu = UI.Get<MenuStrip>(main, "menuStrip1");
            Assert.Equal(new[] { "File", "Test Case", "Interface", "Data", "Run Stations" }, menu.Items.Cast<ToolStripItem>().Select(i => i.Text));
            main.Close();
        }

        [Fact]
        public void NewProjectMakesTheFolderWithItsFiles()
        {
            MainForm main = Projects.NewProject("Shop");
            string dir = Projects.Dir(main);
            foreach (string file in new[] { "interface.xml", "functions.xml", "datafunct.xml", "testlist.xml", "runareas.xml" })
                Assert.True(File.Exists(dir + "/" + file), file);
            Assert.Equal("Shop", Projects.Xml(dir + "/interface.xml").DocumentElement.Attributes["name"].Value);
            main.Close();
        }
    }
}
