/*
 * Edits a project's interface map, the nested element nodes of interface.xml, shown in a tree
 * under a root node named after the document element's name attribute. Each element has a name, a
 * random key and a type of Container or Element; an Element also has enter and verify children.
 * Tree nodes keep the element's key in Tag, and getSelElement turns the selected node back into
 * its XML node, with the untagged root standing for the document element. Every edit loads the
 * file, changes it and calls save, which writes it and rebuilds the tree around the key it is
 * given.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace automate
{
    public partial class InterfaceView : Form
    {
        /// <summary>
        /// One window per project folder string; GetInstance returns the stored window until it has
        /// been closed and disposed.
        /// </summary>
        private static Dictionary<string, InterfaceView> instances = new Dictionary<string, InterfaceView>();
        private static Random random = new Random();
        private string dir;
        /// <summary>
        /// Type nodes of the function last picked in functionBox; their order matches
        /// functTypeBox's items, so useFunctionButton_Click indexes them with that box's selected
        /// index.
        /// </summary>
        private XmlNodeList functionTypes;

        //the map window that is open for the project, else a new one
        public static InterfaceView GetInstance(string dir)
        {
            InterfaceView view;
            if (!instances.TryGetValue(dir, out view) || view.IsDisposed)
            {
                view = new InterfaceView(dir);
                instances[dir] = view;
            }
            return view;
        }

        private InterfaceView(string dir)
        {
            InitializeComponent();
            this.dir = dir;
            loadTree(null);
        }

        //Generate the key for an element: 10 random capital letters
        private string generateKey()
        {
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < 10; i++)
                builder.Append(Convert.ToChar(Convert.ToInt32(Math.Floor(26 * random.NextDouble() + 65))));
            return builder.ToString();
        }

        private XmlDocument loadInterface()
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(dir + "/interface.xml");
            return doc;
        }

        private void save(XmlDocument doc, string selKey)
        {
            XmlTextWriter writer = new XmlTextWriter(dir + "/interface.xml", Encoding.UTF8);
            writer.Formatting = Formatting.Indented;
            doc.WriteTo(writer);
            writer.Close();
            loadTree(selKey);
        }

        //the tree with the project's name at its root; each element's node holds its key
        private void loadTree(string selKey)
        {
            interfaceTree.Nodes.Clear();
            XmlDocument doc = loadInterface();
            TreeNode root = interfaceTree.Nodes.Add(doc.DocumentElement.Attributes["name"].Value);
            addNodes(doc.DocumentElement, root, selKey);
            interfaceTree.ExpandAll();
            // No node matched selKey, as when it is null or its element was deleted, so the root
            // is selected; setting the selection raises AfterSelect, which fills the fields.
            if (interfaceTree.SelectedNode == null)
                interfaceTree.SelectedNode = root;
        }

        private void addNodes(XmlNode parent, TreeNode treeNode, string selKey)
        {
            foreach (XmlNode element in parent.SelectNodes("element"))
            {
                TreeNode child = treeNode.Nodes.Add(element.Attributes["name"].Value);
                child.Tag = element.Attributes["key"].Value;
                // Tag holds a string, so Equals compares text; a null selKey never matches.
                if (child.Tag.Equals(selKey))
                    interfaceTree.SelectedNode = child;
                addNodes(element, child, selKey);
            }
        }

        //the selected element, or the project's root
        private XmlNode getSelElement(XmlDocument doc)
        {
            if (interfaceTree.SelectedNode == null || interfaceTree.SelectedNode.Tag == null)
                return doc.DocumentElement;
            // The key is looked up at any depth and the first match is taken.
            return doc.DocumentElement.SelectNodes("//element[@key='" + interfaceTree.SelectedNode.Tag + "']")[0];
        }

        //refuses an empty name or one that the parent already holds
        private bool isValidName(XmlNode parent, XmlNode self)
        {
            if (String.IsNullOrEmpty(nameText.Text))
            {
                MessageBox.Show("Error: Invalid name");
                return false;
            }
            // Only direct children of the same parent are checked, so a name may repeat under
            // different containers; self is skipped so an element can keep its own name, and
            // adding passes null.
            foreach (XmlNode sibling in parent.SelectNodes("element"))
            {
                if (sibling != self && sibling.Attributes["name"].Value == nameText.Text)
                {
                    MessageBox.Show("Error: Name already exists");
                    return false;
                }
            }
            return true;
        }

        private void interfaceTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            XmlNode element = getSelElement(loadInterface());
            // Selecting the root returns here, leaving the fields with their last text.
            if (element.Name != "element")
                return;
            nameText.Text = element.Attributes["name"].Value;
            typeBox.Text = element.Attributes["type"].Value;
            enterText.Text = element["enter"] != null ? element["enter"].InnerText : "";
            verifyText.Text = element["verify"] != null ? element["verify"].InnerText : "";
            paramText.Text = element.Attributes["param"] != null ? element.Attributes["param"].Value : "";
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            XmlDocument doc = loadInterface();
            XmlNode parent = getSelElement(doc);
            // Children go only under the root or a Container.
            if (parent.Name == "element" && parent.Attributes["type"].Value != "Container")
            {
                MessageBox.Show("Select the project or a container");
                return;
            }
            if (!isValidName(parent, null))
                return;
            XmlElement element = doc.CreateElement("element");
            element.SetAttribute("name", nameText.Text);
            element.SetAttribute("key", generateKey());
            element.SetAttribute("type", typeBox.Text);
            // saveButton_Click and useFunctionButton_Click write into these enter and verify
            // children, so an Element depends on their being created here.
            if (typeBox.Text == "Element")
            {
                element.AppendChild(doc.CreateElement("enter")).InnerText = enterText.Text;
                element.AppendChild(doc.CreateElement("verify")).InnerText = verifyText.Text;
            }
            parent.AppendChild(element);
            // Passing the parent's key keeps the parent selected after the reload; the root's Tag
            // is null, so the selection falls back to the root.
            save(doc, (string)interfaceTree.SelectedNode.Tag);
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            XmlDocument doc = loadInterface();
            XmlNode element = getSelElement(doc);
            if (element.Name != "element")
            {
                MessageBox.Show("Select an element");
                return;
            }
            if (!isValidName(element.ParentNode, element))
                return;
            element.Attributes["name"].Value = nameText.Text;
            // The type attribute is not changed here, even when typeBox shows another type.
            if (element.Attributes["type"].Value == "Element")
            {
                element["enter"].InnerText = enterText.Text;
                element["verify"].InnerText = verifyText.Text;
            }
            save(doc, element.Attributes["key"].Value);
        }

        private void deleteButton_Click(object sender, EventArgs e)
        {
            XmlDocument doc = loadInterface();
            XmlNode element = getSelElement(doc);
            if (element.Name != "element")
            {
                MessageBox.Show("Select an element");
                return;
            }
            // Removing the node drops its whole subtree; the null key leaves the root selected.
            element.ParentNode.RemoveChild(element);
            save(doc, null);
        }

        //the functions of functions.xml, read anew each time the list opens
        private void functionBox_DropDown(object sender, EventArgs e)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(dir + "/functions.xml");
            // Clearing functTypeBox as well means a type must be chosen again before
            // useFunctionButton_Click goes on.
            functionBox.Items.Clear();
            functTypeBox.Items.Clear();
            foreach (XmlNode function in doc.DocumentElement.SelectNodes("//function"))
                functionBox.Items.Add(function.Attributes["name"].Value);
        }

        private void functionBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            functTypeBox.Items.Clear();
            if (functionBox.SelectedIndex < 0)
                return;
            XmlDocument doc = new XmlDocument();
            doc.Load(dir + "/functions.xml");
            // Indexes the same //function query that filled functionBox, so the selected position
            // names the same node.
            functionTypes = doc.DocumentElement.SelectNodes("//function")[functionBox.SelectedIndex].SelectNodes("type");
            foreach (XmlNode type in functionTypes)
                functTypeBox.Items.Add(type.Attributes["name"].Value);
        }

        //ties the selected Element to a function type: its enter and verify are the type's with ${param1} replaced by param
        private void useFunctionButton_Click(object sender, EventArgs e)
        {
            XmlDocument doc = loadInterface();
            XmlElement element = (XmlElement)getSelElement(doc);
            // DocumentElement is an XmlElement too, so the cast holds for the root, and the name
            // test rejects it first.
            if (element.Name != "element" || element.GetAttribute("type") != "Element" || functTypeBox.SelectedIndex < 0)
            {
                MessageBox.Show("Select an element and a function type");
                return;
            }
            XmlNode type = functionTypes[functTypeBox.SelectedIndex];
            // The type's key and the param are stored on the element; AfterSelect shows the param
            // again.
            element.SetAttribute("function", type.Attributes["key"].Value);
            element.SetAttribute("param", paramText.Text);
            // Every occurrence of the exact text ${param1} is replaced: with param OK, an enter
            // text of 'click ${param1}' becomes 'click OK'.
            element["enter"].InnerText = type["enter"].InnerText.Replace("${param1}", paramText.Text);
            element["verify"].InnerText = type["verify"].InnerText.Replace("${param1}", paramText.Text);
            save(doc, element.GetAttribute("key"));
        }
    }
}
