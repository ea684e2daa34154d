/*
 * Drives the Interface map and Functions windows through their own click handlers and checks what
 * they save to the project's interface.xml and functions.xml. Each test starts from a fresh
 * project made by Projects.NewProject. It selects a tree node or list entry before adding,
 * deleting or using, because those handlers act on the current selection. Files are reloaded from
 * disk after each action, so the checks see what was written, not what the windows hold. The last
 * test keeps both windows open at once, ties an element to a function type and then edits that
 * type.
 */
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace automate.Tests
{
    public class InterfaceTests
    {
        //Interface > Map from the main window
        private static InterfaceView openMap(MainForm main)
        {
            UI.Call(main, "editToolStripMenuItem_Click");
            return UI.Get<InterfaceView>(main, "interfaceView");
        }

        private static void select(InterfaceView view, params string[] path)
        {
            // Nodes[0] is the project node, and each name steps one level down by exact text; an
            // empty path selects the project itself, and a name that is not there makes First
            // throw.
            TreeNode node = UI.Get<TreeView>(view, "interfaceTree").Nodes[0];
            foreach (string name in path)
                node = node.Nodes.Cast<TreeNode>().First(n => n.Text == name);
            node.TreeView.SelectedNode = node;
        }

        /// <summary>
        /// Every field is set on each call, so enter and verify fall back to empty instead of
        /// keeping the previous call's text. The message boxes the click raised are returned; no
        /// form handler is passed, so only message boxes are expected.
        /// </summary>
        private static System.Collections.Generic.List<string> add(InterfaceView view, string name, string type, string enter = "", string verify = "")
        {
            UI.Set(view, "nameText", name);
            UI.Get<ComboBox>(view, "typeBox").SelectedItem = type;
            UI.Set(view, "enterText", enter);
            UI.Set(view, "verifyText", verify);
            return UI.Answer(() => UI.Call(view, "addButton_Click"));
        }

        [Fact]
        public void MapWritesContainersAndElementsAndDeletes()
        {
            MainForm main = Projects.NewProject("Shop");
            InterfaceView view = openMap(main);
            // The map opened from the menu is the one InterfaceView keeps for this project's
            // folder.
            Assert.Same(view, InterfaceView.GetInstance(main.project.dir));
            add(view, "Login", "Container");
            select(view, "Login");
            add(view, "User", "Element", "type ${var1}", "see ${var1}");
            add(view, "Pass", "Element", "type ${var1}", "see ${var1}");
            select(view);
            // The accented verify text checks that non-ASCII characters survive the write to
            // interface.xml.
            add(view, "Exit", "Element", "click", "fermé");

            XmlDocument doc = Projects.Xml(main.project.dir + "/interface.xml");
            XmlNode login = doc.SelectSingleNode("/project[@name='Shop']/element[@name='Login' and @type='Container']");
            Assert.Equal(new[] { "User", "Pass" }, login.SelectNodes("element[@type='Element']").Cast<XmlNode>().Select(n => n.Attributes["name"].Value));
            Assert.Equal("type ${var1}", login.SelectSingleNode("element[@name='User']/enter").InnerText);
            Assert.Equal("fermé", doc.SelectSingleNode("/project/element[@name='Exit']/verify").InnerText);
            // Four elements were added, so four distinct keys of ten uppercase letters are
            // expected; a repeated key or a lower-case letter makes the count drop below 4.
            Assert.Equal(4, doc.SelectNodes("//element").Cast<XmlNode>().Select(n => n.Attributes["key"].Value).Where(k => k.Length == 10 && k.All(char.IsUpper)).Distinct().Count());

            select(view, "Login");
            UI.Call(view, "deleteButton_Click");
            // Deleting the container also removes the two elements inside it, which leaves only
            // Exit.
            Assert.Equal(new[] { "Exit" }, Projects.Xml(main.project.dir + "/interface.xml").SelectNodes("//element").Cast<XmlNode>().Select(n => n.Attributes["name"].Value));
            view.Close();
            main.Close();
        }

        [Fact]
        public void MapRefusesEmptyAndRepeatedNames()
        {
            MainForm main = Projects.NewProject();
            InterfaceView view = openMap(main);
            add(view, "Login", "Container");
            select(view);
            // With the project node selected, an empty name and a name already used at that level
            // are each refused with one message, even though the repeated name has a different
            // type.
            Assert.Equal(new[] { "Error: Invalid name" }, add(view, "", "Element"));
            Assert.Equal(new[] { "Error: Name already exists" }, add(view, "Login", "Element"));
            select(view, "Login");
            add(view, "User", "Element");
            // An element is not a valid parent, so adding under User is refused.
            select(view, "Login", "User");
            UI.Set(view, "nameText", "Other");
            Assert.Equal(new[] { "Select the project or a container" }, UI.Answer(() => UI.Call(view, "addButton_Click")));
            Assert.Equal(1, Projects.Xml(main.project.dir + "/interface.xml").SelectNodes("//element[@name='Login']").Count);
            view.Close();
            main.Close();
        }

        //Interface > Functions: a function "Bob's click" with a type "Bob's button"
        private static FunctionView addFunctionType(MainForm main)
        {
            UI.Call(main, "functionsMenu_Click");
            // Call returns with no Answer around it, so the window is expected to open modeless;
            // Last takes the newest one if several are open.
            FunctionView functions = Application.OpenForms.OfType<FunctionView>().Last();
            UI.Set(functions, "functionNameText", "Bob's click");
            UI.Call(functions, "addFunctionButton_Click");
            UI.Get<ListBox>(functions, "functionList").SelectedIndex = 0;
            UI.Set(functions, "typeText", "Bob's button");
            UI.Set(functions, "enterText", "click ${param1}");
            UI.Set(functions, "verifyText", "see ${param1}");
            UI.Call(functions, "addTypeButton_Click");
            return functions;
        }

        [Fact]
        public void FunctionViewAddsAFunctionAndAType()
        {
            MainForm main = Projects.NewProject();
            FunctionView functions = addFunctionType(main);
            // The XPath uses double quotes because both names contain an apostrophe.
            XmlNode type = Projects.Xml(main.project.dir + "/functions.xml").SelectSingleNode("/template/function[@name=\"Bob's click\"]/type[@name=\"Bob's button\"]");
            Assert.Equal("click ${param1}", type["enter"].InnerText);
            Assert.Equal("see ${param1}", type["verify"].InnerText);
            Assert.Equal(10, type.Attributes["key"].Value.Length);

            UI.Set(functions, "functionNameText", "other");
            UI.Call(functions, "addFunctionButton_Click");
            UI.Get<ListBox>(functions, "functionList").SelectedIndex = 0;
            UI.Set(functions, "functionNameText", "other");
            // With the first entry selected and "other" typed, the test expects the delete to
            // leave only the function named "other" in the file.
            UI.Call(functions, "deleteFunctionButton_Click");
            Assert.Equal(new[] { "other" }, Projects.Xml(main.project.dir + "/functions.xml").SelectNodes("//function/@name").Cast<XmlNode>().Select(n => n.Value));
            functions.Close();
            main.Close();
        }

        [Fact]
        public void ElementTiedToAFunctionTypeFollowsTheTypesChange()
        {
            MainForm main = Projects.NewProject();
            FunctionView functions = addFunctionType(main);
            InterfaceView view = openMap(main);
            add(view, "OK", "Element");
            select(view, "OK");
            // Opening the drop-down is expected to fill the function list from the project, so
            // that index 0 exists when it is set.
            UI.Call(view, "functionBox_DropDown");
            UI.Get<ComboBox>(view, "functionBox").SelectedIndex = 0;
            UI.Get<ComboBox>(view, "functTypeBox").SelectedIndex = 0;
            // The parameter replaces ${param1} in both templates, so "click ${param1}" becomes
            // "click okButton".
            UI.Set(view, "paramText", "okButton");
            UI.Call(view, "useFunctionButton_Click");
            XmlNode element = Projects.Xml(main.project.dir + "/interface.xml").SelectSingleNode("//element[@name='OK']");
            Assert.Equal("click okButton", element["enter"].InnerText);
            Assert.Equal("see okButton", element["verify"].InnerText);

            // Saving the edited type rewrites the tied element: "press ${param1}" gives "press
            // okButton", while the unchanged verify template still gives "see okButton".
            UI.Get<ListBox>(functions, "typeList").SelectedIndex = 0;
            UI.Set(functions, "enterText", "press ${param1}");
            UI.Call(functions, "saveTypeButton_Click");
            element = Projects.Xml(main.project.dir + "/interface.xml").SelectSingleNode("//element[@name='OK']");
            Assert.Equal("press okButton", element["enter"].InnerText);
            Assert.Equal("see okButton", element["verify"].InnerText);
            view.Close();
            functions.Close();
            main.Close();
        }
    }
}
