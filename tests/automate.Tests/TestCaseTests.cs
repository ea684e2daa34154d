/*
 * Xunit tests drive the test-case editor and the main window by calling their private handlers
 * through the UI helpers, then check the XML files saved under the new project's directory. Most
 * tests write the Interface fixture to interface.xml and open an editor with newTest, then add
 * steps with drop and rearrange them with moveStep. steps reads the saved steps back so each
 * action can be checked on disk. Each test makes its own project and closes the forms it opened.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace automate.Tests
{
    public class TestCaseTests
    {
        /// <summary>
        /// Fixture interface: a container Login holding User and User's pass (a name with an
        /// apostrophe), plus a top-level Exit; the ten-character keys come back in the saved step
        /// attributes.
        /// </summary>
        const string Interface = "<project name=\"P\"><element name=\"Login\" key=\"LOGINKEYAA\" type=\"Container\">" +
            "<element name=\"User\" key=\"USERKEYAAA\" type=\"Element\"><enter>type ${var1}</enter><verify>see ${var1}</verify></element>" +
            "<element name=\"User's pass\" key=\"PASSKEYAAA\" type=\"Element\"><enter>type ${var1}</enter><verify>see ${var1}</verify></element></element>" +
            "<element name=\"Exit\" key=\"EXITKEYAAA\" type=\"Element\"><enter>click</enter><verify>gone</verify></element></project>";

        //Test Case > New from the main window, answered with the id: the editor in "new" mode
        private static NewTestCase newTest(MainForm main, string id)
        {
            // The fixture is written before New is clicked, so the editor's interface tree, which
            // drop searches, holds these elements.
            Projects.Write(main.project.dir + "/interface.xml", Interface);
            UI.Answer(() => UI.Call(main, "newToolStripMenuItem_Click"), dlg =>
            {
                UI.Set(dlg, "idText", id);
                UI.Call(dlg, "okButton_Click");
            });
            // Application.OpenForms can hold more than one editor, so Last takes the most recently
            // opened one.
            return Application.OpenForms.OfType<NewTestCase>().Last();
        }

        //an interface element dropped on the steps, as a drag from the interface tree ends
        private static void drop(NewTestCase test, string name)
        {
            TreeView tree = UI.Get<TreeView>(test, "interfaceTree");
            // Only the children of the tree's first root node are searched, so only top-level
            // fixture elements such as Login or Exit can be dropped.
            TreeNode node = tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == name);
            tree.SelectedNode = node;
            // treeDragDrop is called directly with no real drag, so the private dragMode a drag
            // would have set is written by reflection.
            typeof(NewTestCase).GetField("dragMode", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(test, "interface");
            UI.Call(test, "treeDragDrop", UI.Get<TreeView>(test, "stepTree"), new DragEventArgs(new DataObject(node), 0, -5000, -5000, DragDropEffects.Move, DragDropEffects.Move));
        }

        private static XmlNodeList steps(MainForm main, string id)
        {
            // Steps are read from tests/<id>/<id>.xml, so each assertion sees what the editor
            // saved, not the tree.
            return Projects.Xml(main.project.dir + "/tests/" + id + "/" + id + ".xml").SelectNodes("/test/step");
        }

        [Fact]
        public void NewTestCaseIsSavedToTheList()
        {
            MainForm main = Projects.NewProject();
            NewTestCase test = newTest(main, "T1");
            UI.Set(test, "nameText", "Login works");
            UI.Get<ToolStripButton>(test, "saveButton").PerformClick();
            // Saving puts the case name in testlist.xml under the case id, shows it in the main
            // list, and creates tests/T1/reports.xml with a reports root.
            Assert.Equal("Login works", Projects.Xml(main.project.dir + "/testlist.xml").SelectSingleNode("/list/case[@id='T1']").InnerText);
            Assert.Equal("Login works", UI.Get<ListView>(main, "testCaseList").Items.Cast<ListViewItem>().Single().Text);
            Assert.NotNull(Projects.Xml(main.project.dir + "/tests/T1/reports.xml").SelectSingleNode("/reports"));
            main.Close();
        }

        //a step dragged from the step tree and dropped on the node given, as the drop ends
        private static void moveStep(NewTestCase test, int index, TreeNode target)
        {
            // As in drop, the drag state is set by reflection: "step" mode plus the index of the
            // step being dragged.
            typeof(NewTestCase).GetField("dragMode", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(test, "step");
            typeof(NewTestCase).GetField("dragStepIndex", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(test, index);
            // DragEventArgs carries screen coordinates, so a point 2 pixels inside the target's
            // bounds is converted with PointToScreen; the target must be visible, or its Bounds
            // are empty.
            System.Drawing.Point point = target.TreeView.PointToScreen(new System.Drawing.Point(target.Bounds.X + 2, target.Bounds.Y + 2));
            UI.Call(test, "treeDragDrop", target.TreeView, new DragEventArgs(null, 0, point.X, point.Y, DragDropEffects.Move, DragDropEffects.Move));
        }

        [Fact]
        public void DroppedContainerStepBringsItsElementsAndAStepDroppedOnAStepMovesAfterIt()
        {
            MainForm main = Projects.NewProject();
            NewTestCase test = newTest(main, "T1");
            drop(test, "Login");
            drop(test, "Exit");
            XmlNodeList added = steps(main, "T1");
            Assert.Equal(new[] { "Login Container LOGINKEYAA", "Exit Element EXITKEYAAA" }, added.Cast<XmlNode>().Select(s => s.Attributes["name"].Value + " " + s.Attributes["type"].Value + " " + s.Attributes["key"].Value));
            // A dropped container brings its elements as child-level steps, in interface order.
            Assert.Equal(new[] { "User", "User's pass" }, added[0].SelectNodes("step[@level='child']/@name").Cast<XmlNode>().Select(n => n.Value));
            Assert.Equal(new[] { "Login", "Exit" }, UI.Get<TreeView>(test, "stepTree").Nodes.Cast<TreeNode>().Select(n => n.Text));

            TreeView stepTree = UI.Get<TreeView>(test, "stepTree"), interfaceTree = UI.Get<TreeView>(test, "interfaceTree");
            moveStep(test, 0, stepTree.Nodes[0]);
            // Expanding makes Login's child nodes visible so that Nodes[0].Nodes[1] has real
            // bounds for the drop point.
            interfaceTree.ExpandAll();
            // A step dropped on the interface tree is not moved either.
            moveStep(test, 0, interfaceTree.Nodes[0].Nodes[1]);
            Assert.Equal(new[] { "Login", "Exit" }, steps(main, "T1").Cast<XmlNode>().Select(s => s.Attributes["name"].Value));
            // Step 0 (Login) dropped on step 1 (Exit) moves after it, giving Exit then Login.
            moveStep(test, 0, stepTree.Nodes[1]);
            Assert.Equal(new[] { "Exit", "Login" }, steps(main, "T1").Cast<XmlNode>().Select(s => s.Attributes["name"].Value));
            test.Close();
            main.Close();
        }

        private static void onChecked(NewTestCase test, string handler, params int[] indices)
        {
            // Only the listed nodes are checked and none is cleared, so checks from earlier calls
            // stay unless a handler clears them.
            foreach (int i in indices)
                UI.Get<TreeView>(test, "stepTree").Nodes[i].Checked = true;
            // Any messages the handler shows are answered and the returned texts dropped.
            UI.Answer(() => UI.Call(test, handler));
        }

        [Fact]
        public void CheckedStepsAreSetDisabledCopiedPastedAndDeleted()
        {
            MainForm main = Projects.NewProject();
            NewTestCase test = newTest(main, "T1");
            drop(test, "Login");
            drop(test, "Exit");
            // Both steps are set to verify, then step 0 back to enter and step 1 disabled, giving
            // "enter f" and "verify t"; "f" is the disable value of steps not disabled.
            onChecked(test, "verifyButton_Click", 0, 1);
            onChecked(test, "actionButton_Click", 0);
            onChecked(test, "disableButton_Click", 1);
            Assert.Equal(new[] { "enter f", "verify t" }, steps(main, "T1").Cast<XmlNode>().Select(s => s.Attributes["action"].Value + " " + s.Attributes["disable"].Value));
            // Highlight is called with no new checks; both steps turn yellow.
            UI.Call(test, "highlightButton_Click");
            Assert.Equal(new[] { System.Drawing.Color.Yellow, System.Drawing.Color.Yellow }, UI.Get<TreeView>(test, "stepTree").Nodes.Cast<TreeNode>().Select(n => n.BackColor));

            onChecked(test, "copyButton_Click", 1);
            UI.Get<TreeView>(test, "stepTree").SelectedNode = UI.Get<TreeView>(test, "stepTree").Nodes[0];
            // Exit is copied, Login selected, and the paste goes in after the selected step:
            // Login, Exit, Exit.
            Assert.Equal(new[] { "Step pasted" }, UI.Answer(() => UI.Call(test, "pasteButton_Click")));
            Assert.Equal(new[] { "Login", "Exit", "Exit" }, steps(main, "T1").Cast<XmlNode>().Select(s => s.Attributes["name"].Value));

            // Step 0 stays checked from the copy, and deleting it leaves the two Exit steps.
            onChecked(test, "deleteButton_Click", 0);
            Assert.Equal(new[] { "Exit", "Exit" }, steps(main, "T1").Cast<XmlNode>().Select(s => s.Attributes["name"].Value));
            test.Close();
            main.Close();
        }

        //DataDlg answered with one value for the selected step's element
        private static List<string> data(NewTestCase test, string handler, string name, string value)
        {
            // The dialog is filled with the condition name and a value in its first element text
            // box, then saved; the returned list holds the messages the test checks.
            return UI.Answer(() => UI.Call(test, handler), dlg =>
            {
                UI.Set(dlg, "conditionText", name);
                UI.Get<List<TextBox>>(dlg, "elementTextBox")[0].Text = value;
                UI.Call(dlg, "saveButton_Click");
            });
        }

        [Fact]
        public void ConditionIsMadeAssociatedEditedAndDeleted()
        {
            MainForm main = Projects.NewProject();
            NewTestCase test = newTest(main, "T1");
            drop(test, "Exit");
            UI.Get<TreeView>(test, "stepTree").SelectedNode = UI.Get<TreeView>(test, "stepTree").Nodes[0];
            // The condition controls are on the second tab, and the selected element in
            // elementListView is the one the new condition belongs to.
            UI.Get<TabControl>(test, "stepTab").SelectedIndex = 1;
            UI.Get<ListView>(test, "elementListView").Items[0].Selected = true;
            data(test, "newCondition_Click", "c1", "bye");
            // A new condition is stored in interface.xml as a condition child of its element, with
            // the value as inner text.
            XmlNode condition = Projects.Xml(main.project.dir + "/interface.xml").SelectSingleNode("//element[@name='Exit']/condition[@name='c1']");
            Assert.Equal("bye", condition.InnerText);

            ComboBox conditions = UI.Get<ComboBox>(test, "conditionBox");
            // Index 0 is not a condition: associating reports an invalid value and deleting asks
            // for one to be selected.
            conditions.SelectedIndex = 0;
            Assert.Equal(new[] { "Value associated is not valid" }, UI.Answer(() => UI.Call(test, "associateButton_Click")));
            Assert.Equal(new[] { "Select a condition" }, UI.Answer(() => UI.Call(test, "deleteDataButton_Click")));
            conditions.SelectedIndex = 1;
            Assert.Equal(new[] { "Association Completed" }, UI.Answer(() => UI.Call(test, "associateButton_Click")));
            // Association writes the condition's key into the step's condition attribute.
            Assert.Equal(condition.Attributes["key"].Value, steps(main, "T1")[0].Attributes["condition"].Value);

            // The element is selected again and c1 chosen before editing, so the dialog changes
            // that condition.
            UI.Get<ListView>(test, "elementListView").Items[0].Selected = true;
            conditions.SelectedIndex = 1;
            data(test, "editButton_Click", "c1", "later");
            Assert.Equal("later", Projects.Xml(main.project.dir + "/interface.xml").SelectSingleNode("//element[@name='Exit']/condition[@name='c1']").InnerText);

            conditions.SelectedIndex = 1;
            UI.Call(test, "deleteDataButton_Click");
            // After the delete, interface.xml has no condition left anywhere.
            Assert.Null(Projects.Xml(main.project.dir + "/interface.xml").SelectSingleNode("//condition"));
            test.Close();
            main.Close();
        }

        [Fact]
        public void ModifyOpensTheStepsAndSavesTheName()
        {
            MainForm main = Projects.NewProject();
            string dir = main.project.dir;
            Projects.Write(dir + "/interface.xml", Interface);
            // The test's steps and its list entry are written by hand, so Modify loads saved
            // files, not ones made by the editor.
            Projects.Write(dir + "/tests/T1/T1.xml", "<test name=\"Login\" id=\"T1\"><step name=\"Exit\" level=\"parent\" action=\"enter\" disable=\"f\" key=\"EXITKEYAAA\" type=\"Element\" /></test>");
            Projects.Write(dir + "/testlist.xml", "<list><case id=\"T1\" start_date=\"\" end_date=\"\" status=\"\" tag=\"\">Login</case></list>");
            // Refresh reloads testlist.xml so the hand-written case appears in the list before it
            // is selected.
            UI.Call(main, "refreshButton_Click");
            UI.Get<ListView>(main, "testCaseList").Items[0].Selected = true;
            UI.Call(main, "modifyButton_Click");
            NewTestCase test = Application.OpenForms.OfType<NewTestCase>().Last();
            Assert.Equal(new[] { "Exit" }, UI.Get<TreeView>(test, "stepTree").Nodes.Cast<TreeNode>().Select(n => n.Text));
            UI.Set(test, "nameText", "Login again");
            UI.Get<ToolStripButton>(test, "saveButton").PerformClick();
            // Saving a modified case updates its existing list item in place.
            Assert.Equal("Login again", UI.Get<ListView>(main, "testCaseList").Items[0].Text);
            main.Close();
        }

        [Fact]
        public void SearchShowsTheCasesWhoseNameHoldsTheKeyword()
        {
            MainForm main = Projects.NewProject();
            Projects.Write(main.project.dir + "/testlist.xml", "<list><case id=\"T1\" start_date=\"\" end_date=\"\" status=\"\" tag=\"\">Login</case>" +
                "<case id=\"T2\" start_date=\"\" end_date=\"\" status=\"\" tag=\"\">Logout</case><case id=\"T3\" start_date=\"\" end_date=\"\" status=\"\" tag=\"\">Pay by 'card'</case></list>");
            // "Log" is found inside Login and Logout but not in the third name.
            UI.Set(main, "keywordText", "Log");
            UI.Call(main, "searchButton_Click");
            Assert.Equal(new[] { "Login", "Logout" }, UI.Get<ListView>(main, "testCaseList").Items.Cast<ListViewItem>().Select(i => i.Text));
            // A keyword with apostrophes still finds the name that contains it.
            UI.Set(main, "keywordText", "'card'");
            UI.Call(main, "searchButton_Click");
            Assert.Equal(new[] { "Pay by 'card'" }, UI.Get<ListView>(main, "testCaseList").Items.Cast<ListViewItem>().Select(i => i.Text));
            main.Close();
        }
    }
}
