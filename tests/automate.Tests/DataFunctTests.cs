/*
 * xUnit tests that run dialogs of a freshly created project and check the XML they write. They
 * cover data functions added, renamed and deleted in datafunct.xml, condition values stored under
 * the element each box belongs to, and a function chosen in UseDataFunctDlg inserted at the caret
 * and kept in the saved condition.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace automate.Tests
{
    public class DataFunctTests
    {
        /// <summary>
        /// The returned list is compared with error texts in the tests and ignored for valid names.
        /// </summary>
        private static List<string> add(DataFunctDlg dlg, string name, string parameters)
        {
            UI.Set(dlg, "nameText", name);
            UI.Set(dlg, "paramText", parameters);
            return UI.Answer(() => UI.Call(dlg, "addButton_Click"));
        }

        private static string functs(MainForm main)
        {
            // Renders each funct as name(params), joined by ';'. For example, gen with count and
            // kind plus a paramless date gives gen(count,kind);date().
            return string.Join(";", Projects.Xml(main.project.dir + "/datafunct.xml").SelectNodes("/functlist/funct").Cast<XmlNode>()
                .Select(f => f.Attributes["name"].Value + "(" + string.Join(",", f.SelectNodes("param/@name").Cast<XmlNode>().Select(p => p.Value)) + ")"));
        }

        [Fact]
        public void DataFunctionsAreAddedEditedAndDeleted()
        {
            MainForm main = Projects.NewProject();
            UI.Call(main, "dataFunctionsToolStripMenuItem_Click");
            DataFunctDlg dlg = Application.OpenForms.OfType<DataFunctDlg>().Last();
            // Params are given one per line, so this gives gen two params, and an empty text gives
            // date none.
            add(dlg, "gen", "count\r\nkind");
            add(dlg, "date", "");
            // The refused duplicate and empty names leave the file unchanged, as the next assert
            // confirms.
            Assert.Equal(new[] { "Error: Function name already exist" }, add(dlg, "gen", "x"));
            Assert.Equal(new[] { "Error: Invalid function name" }, add(dlg, "", "x"));
            Assert.Equal("gen(count,kind);date()", functs(main));

            // Saving over date renames it in place, so it stays after gen.
            UI.Get<ListBox>(dlg, "functList").SelectedIndex = 1;
            UI.Set(dlg, "nameText", "day");
            UI.Set(dlg, "paramText", "format");
            UI.Call(dlg, "saveButton_Click");
            Assert.Equal("gen(count,kind);day(format)", functs(main));

            // Deleting index 0 removes gen and leaves only day.
            UI.Get<ListBox>(dlg, "functList").SelectedIndex = 0;
            UI.Call(dlg, "deleteButton_Click");
            Assert.Equal("day(format)", functs(main));
            dlg.Close();
            main.Close();
        }

        [Fact]
        public void ConditionValuesAreSavedUnderTheirOwnElements()
        {
            MainForm main = Projects.NewProject();
            string dir = main.project.dir;
            Projects.Write(dir + "/interface.xml", "<project name=\"P\"><element name=\"User\" key=\"USERKEYAAA\" type=\"Element\"><enter /><verify /></element>" +
                "<element name=\"Name\" key=\"NAMEKEYAAA\" type=\"Element\"><enter /><verify /></element></project>");
            XmlDocument doc = Projects.Xml(dir + "/interface.xml");
            // Nodes come in Name, User order but keys in User, Name order, so the test tells which
            // list places each value.
            DataDlg data = new DataDlg(dir, new List<XmlNode> { doc.SelectSingleNode("//element[@name='Name']"), doc.SelectSingleNode("//element[@name='User']") },
                new List<string> { "//element[@key='USERKEYAAA']", "//element[@key='NAMEKEYAAA']" }, null, false, "");
            data.Show();
            UI.Get<List<TextBox>>(data, "elementTextBox")[0].Text = "Zoë";
            UI.Get<List<TextBox>>(data, "elementTextBox")[1].Text = "alice";
            UI.Set(data, "conditionText", "c1");
            UI.Call(data, "saveButton_Click");
            doc = Projects.Xml(dir + "/interface.xml");
            // Zoë from box 0 lands under Name and alice from box 1 under User, so values follow
            // the node list. Zoë also checks that non-ASCII text survives the save.
            Assert.Equal("alice Zoë", doc.SelectSingleNode("//element[@name='User']/condition").InnerText + " " + doc.SelectSingleNode("//element[@name='Name']/condition").InnerText);
            main.Close();
        }

        [Fact]
        public void InsertedDataFunctionReachesTheCondition()
        {
            MainForm main = Projects.NewProject();
            string dir = main.project.dir;
            // One function, gen, with two params, so the dialog builds two boxes.
            Projects.Write(dir + "/datafunct.xml", "<functlist><funct name=\"gen\"><param name=\"count\" /><param name=\"kind\" /></funct></functlist>");
            Projects.Write(dir + "/interface.xml", "<project name=\"P\"><element name=\"User\" key=\"USERKEYAAA\" type=\"Element\"><enter>type ${var1}</enter><verify /></element></project>");
            XmlNode user = Projects.Xml(dir + "/interface.xml").SelectSingleNode("//element");
            DataDlg data = new DataDlg(dir, new List<XmlNode> { user }, new List<string> { "//element[@key='USERKEYAAA']" }, null, false, "");
            data.Show();
            TextBox box = UI.Get<List<TextBox>>(data, "elementTextBox")[0];
            box.Text = "ab";
            box.Focus();
            // Puts the caret between a and b to test where the call is inserted.
            box.SelectionStart = 1;
            Assert.True(box.Focused);
            UI.Answer(() => UI.Call(data, "functButton_Click"), dlg =>
            {
                UI.Get<ListBox>(dlg, "functList").SelectedIndex = 0;
                List<TextBox> values = UI.Get<List<TextBox>>(dlg, "paramBoxes");
                values[0].Text = "5";
                values[1].Text = "x";
                UI.Call(dlg, "okButton_Click");
            });
            // The call lands at the caret, splitting ab, with the function name plus .py and each
            // value quoted and comma-joined.
            Assert.Equal("a@funct(gen.py \"5\",\"x\")b", box.Text);

            UI.Set(data, "conditionText", "c1");
            UI.Call(data, "saveButton_Click");
            // The saved condition c1 keeps the text with the inserted call.
            Assert.Equal("a@funct(gen.py \"5\",\"x\")b", Projects.Xml(dir + "/interface.xml").SelectSingleNode("//element/condition[@name='c1']").InnerText);
            main.Close();
        }
    }
}
