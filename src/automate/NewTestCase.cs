/*
 * Edits one test case kept as XML under the project directory, built from elements described in
 * interface.xml. The interface tree shows the element hierarchy, and dragging from it adds
 * top-level steps to the test file. Each handler loads its documents from disk, changes them,
 * writes the file back with an indented UTF-8 writer and usually calls reloadXmlSteps to rebuild
 * the step tree, so the files on disk are the state the handlers share. Step-tree node i stands
 * for the i-th top-level step element, and most handlers rely on that position mapping. The Data
 * tab lists the selected step and its children and attaches conditions from interface.xml to them
 * by key.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.IO;

namespace automate
{
    public partial class NewTestCase : Form
    {

        #region vars
        /// <summary>
        /// Shared by the two using blocks that read the project element's first attribute as the
        /// interface tree's root label.
        /// </summary>
        XmlTextReader reader;
        /// <summary>
        /// Project directory; every path is built from it: interface.xml,
        /// tests/&lt;id&gt;/&lt;id&gt;.xml, tests/&lt;id&gt;/reports.xml, copy.xml and tmp.txt.
        /// </summary>
        string dir;
        string name;
        /// <summary>
        /// Holds "interface" or "step", set by treeItemDrag when a drag starts and read by
        /// treeDragDrop to choose between inserting a new step and reordering existing ones.
        /// </summary>
        string dragMode;
        /// <summary>
        /// Step element last picked by populateStepView or addConditions; changeQuickEditText reads
        /// its key attribute to find the matching interface element.
        /// </summary>
        XmlNode selStep;
        /// <summary>
        /// Reassigned in the constructor, so each tree ends up with its own ImageList holding the
        /// same two images.
        /// </summary>
        ImageList imgList;
        /// <summary>
        /// "new" or "load", passed by the caller; it picks the branch in NewTestCase_Load and is
        /// written into tmp.txt on save.
        /// </summary>
        string mode;
        
        /// <summary>
        /// The selected interface node's FullPath split on backslashes; element 0 is the root label
        /// and the rest are element names, one per level.
        /// </summary>
        string[] selPath;
        string selPathText;
        List<string> selXpath;
        /// <summary>
        /// Reset to an empty list by copyButton_Click; the copied steps themselves go to copy.xml.
        /// </summary>
        List<XmlNode> copiedNode;
        /// <summary>
        /// Set in changeQuickEditText from the combo box's selected text.
        /// </summary>
        string prevCondition;
        /// <summary>
        /// Positional xpath of a top-level step; XPath positions start at 1, so tree index 2 gives
        /// //test/step[3].
        /// </summary>
        string selStepXpath;

        /// <summary>
        /// Condition keys in the order addConditions found them; conditionBox item 0 is a blank
        /// entry, so box index n is read as conditionKeys[n - 1].
        /// </summary>
        List<string> conditionKeys;

        /// <summary>
        /// Tree index of the step being dragged within stepTree, compared with the drop target so a
        /// drop onto itself does nothing.
        /// </summary>
        int dragStepIndex;
        /// <summary>
        /// Zeroed in the constructor and again at the end of every drop.
        /// </summary>
        int treeDragAction;

        /// <summary>
        /// Toggled by highlightButton_Click; while true, reloadXmlSteps calls highLightSteps after
        /// rebuilding the tree.
        /// </summary>
        bool highLightFlag;
       
        //To make the saving and current testcase tree view the same thing
        int selStepTreeIndex;
         
        #endregion

        /// <summary>
        /// The id is shown read-only and names the test folder and file; name is optional and goes
        /// only into the name field, while nameText is filled from the file in load mode.
        /// </summary>
        public NewTestCase(string dir, string id, string mode, List<XmlNode> copiedNode, string name = null)
        {
            // Must run first so that the trees, text boxes and buttons touched below already
            // exist.
            InitializeComponent();

            // The keys "container" and "element" are the same strings set as ImageKey by reloadXml
            // and reloadXmlSteps and compared in treeDragDrop to pick a step's type.
            imgList = new ImageList();
            imgList.Images.Add("container", Properties.Resources.container);
            imgList.Images.Add("element", Properties.Resources.element);
            this.interfaceTree.ImageList = imgList;

            this.dir = dir;
            this.mode = mode;
            this.name = name;
            this.idText.Text = id;
            // Disabled because every file path in the form is built from idText.Text, so editing
            // it would redirect all reads and writes to another folder.
            this.idText.Enabled = false;
            
            // A second list for the step tree; the first stays attached to interfaceTree.
            imgList = new ImageList();
            imgList.Images.Add("container", Properties.Resources.container);
            imgList.Images.Add("element", Properties.Resources.element);
            this.stepTree.ImageList = imgList;
            this.copiedNode = copiedNode;
            // The data controls start disabled; changeQuickEditText enables them once a non-blank
            // condition is chosen for the parent row alone.
            this.saveDataButton.Enabled=false;
            this.quickEditText.Enabled = false;

            this.highLightFlag=false;
            this.treeDragAction=0;

            // In "new" mode the test file is only created in NewTestCase_Load, so there is nothing
            // yet to verify here.
            if(this.mode != "new")
                verifyIntegrity();//This is usually done at the beginning of the reloadXmlSteps function.
                                //But due to some processing being done before it, it has been called here
            
            selStepTreeIndex = 0;
        }

        #region test_case_integrity

        private void addMissingElements()
        {
            XmlDocument interfaceDoc = new XmlDocument();
            interfaceDoc.Load(dir + "/interface.xml");
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(dir + "/tests/" + this.idText.Text + "/" + this.idText.Text + ".xml");

            //Finding out if any steps are missing
            XmlNodeList steps = xmlDoc.DocumentElement.SelectNodes("//test/step");
        }

        

        /// <summary>
        /// Brings the test file into line with interface.xml. Top-level steps whose key no longer
        /// matches an interface element are removed, and the rest take the element's current name.
        /// For steps with children, stale children are removed, missing Element children are added
        /// and the children are put into interface order. The result is written back to the test
        /// file.
        /// </summary>
        private void verifyIntegrity()
        {
            XmlDocument interfaceDoc = new XmlDocument();
            interfaceDoc.Load(dir + "/interface.xml");
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(dir + "/tests/" + this.idText.Text + "/" + this.idText.Text + ".xml");

            //Finding out if any steps are missing
            XmlNodeList steps = xmlDoc.DocumentElement.SelectNodes("//test/step");
            // The loop is by position over the nodes SelectNodes returned for the top-level steps.
            for (int i = 0; i < steps.Count; i++)
            {
                XmlNode step=steps[i];
                // Every top-level step needs a key attribute; reading Value from a missing one
                // throws NullReferenceException.
                string key = steps[i].Attributes["key"].Value;
                // XmlNodeList's indexer returns null when the list is empty, so a key with no
                // interface element gives null and the step is dropped.
                XmlNode element = interfaceDoc.DocumentElement.SelectNodes("//element[@key='" + key + "']")[0];
                if (element == null || !element.Attributes["key"].Value.Equals(key))
                {
                    step.ParentNode.RemoveChild(step);
                    continue;
                }
                // Copying the name means a rename in interface.xml reaches the test file on the
                // next check.
                step.Attributes["name"].Value = element.Attributes["name"].Value;

                // Only steps with children, which drag-and-drop creates for containers, go through
                // child reconciliation.
                if (step.HasChildNodes)
                {
                    List<String> interfaceKeys = new List<String>();
                    List<String> xmlKeys = new List<String>();
                    for (int j = 0; j < step.ChildNodes.Count; j++)
                    {
                        XmlNode childStep = step.ChildNodes[j];
                        String childKey = childStep.Attributes["key"].Value;
                        XmlNode childElement = interfaceDoc.DocumentElement.SelectNodes("//element[@key='" + childKey + "']")[0];

                        // Keys of children that still exist are collected so the loop below can
                        // spot interface elements that have no child step yet.
                        if (childElement != null && childElement.Attributes["key"].Value.Equals(childKey))
                        {
                            xmlKeys.Add(childKey);
                            childStep.Attributes["name"].Value = childElement.Attributes["name"].Value;
                        }
                        else
                        {
                            // Removing a child shifts the later entries of the live ChildNodes
                            // list, so the file is saved and the whole check starts again from
                            // disk; each restart removes at least one child, so the recursion
                            // ends.
                            childStep.ParentNode.RemoveChild(childStep);
                            XmlTextWriter writer = new XmlTextWriter(dir + "/tests/" + idText.Text + "/" + idText.Text + ".xml", System.Text.Encoding.UTF8);
                            writer.Formatting = Formatting.Indented;
                            xmlDoc.WriteTo(writer);
                            writer.Close();
                            this.verifyIntegrity();
                            return;
                        }
                    }
                    //Finding out if any child steps are missing
                    XmlNodeList interfaceSteps = interfaceDoc.DocumentElement.SelectNodes("//element[@key='" + key + "']/element[@type='Element']");
                    for (int j = 0; j < interfaceSteps.Count; j++)
                    {
                        // interfaceKeys ends up holding every expected child key in interface
                        // order; the reorder below relies on that order.
                        interfaceKeys.Add(interfaceSteps[j].Attributes["key"].Value);
                        if (interfaceSteps[j].Attributes["key"] != null && !xmlKeys.Contains(interfaceSteps[j].Attributes["key"].Value))
                        {
                            // A new child is marked enabled ("f") and starts with an empty
                            // condition, the same as children created when a container is dropped.
                            XmlElement newStep = xmlDoc.CreateElement("step");
                            newStep.SetAttribute("name", interfaceSteps[j].Attributes["name"].Value);
                            newStep.SetAttribute("level", "child");
                            newStep.SetAttribute("key", interfaceSteps[j].Attributes["key"].Value);
                            newStep.SetAttribute("disable", "f");
                            newStep.SetAttribute("type", "Element");
                            newStep.SetAttribute("condition", "");
                            // The position chosen here is only provisional, since the reorder
                            // below re-appends every child in interface order.
                            step.InsertAfter(newStep, step.ChildNodes[j]);
                        }
                    }
                    //Reorder child steps according to order in interface.xml
                    List<XmlNode> stepsList = new List<System.Xml.XmlNode>(step.ChildNodes.OfType<XmlNode>());
                    for (int j = 0; j < stepsList.Count; j++)
                        step.RemoveChild(stepsList[j]);
                    // For each interface key in order, the matching child is appended. Example:
                    // interface order B, A, C with test children A, B gives C added, then the
                    // order B, A, C; a child whose key is not among the interface keys is not
                    // appended again.
                    for (int j = 0; j < interfaceKeys.Count; j++)
                    {
                        for (int x = 0; x < stepsList.Count; x++)
                            if (interfaceKeys[j].Equals(stepsList[x].Attributes["key"].Value))
                                step.AppendChild(stepsList[x]);
                    }
                }

            }
            // Written once at the end, after every top-level step has been handled.
            XmlTextWriter writer2 = new XmlTextWriter(dir + "/tests/" + this.idText.Text + "/" + this.idText.Text + ".xml", System.Text.Encoding.UTF8);
            writer2.Formatting = Formatting.Indented;
            xmlDoc.WriteTo(writer2);
            writer2.Close();
        }
        #endregion test_case_integrity

        #region reloading_order
        /// <summary>
        /// Rebuilds stepTree from the test file after verifyIntegrity has reconciled it, adding one
        /// node per top-level step in document order. That order is the index mapping the other
        /// handlers use. When there are no steps, a single "Empty" node is added, which other
        /// handlers test for through Nodes[0].Text.
        /// </summary>
        private void reloadXmlSteps(string xpath, TreeNode node)
        {
            stepTree.Nodes.Clear();
            int nodeCount = 0;

            ///////////////////////////////////////////////////////////////////////////
            //////// Verification to integrate interface changes with testcase ////////
            verifyIntegrity();
            ///////////////////////////////////////////////////////////////////////////

            XmlDocument interfaceDoc = new XmlDocument();
            interfaceDoc.Load(dir + "/interface.xml");
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(dir + "/tests/" + this.idText.Text + "/" + this.idText.Text + ".xml");
            XmlNodeList listOfNodes = xmlDoc.DocumentElement.SelectNodes("//test/step");
            // An "Empty" node keeps Nodes[0] valid for callers that pass stepTree.Nodes[0] or
            // check its text.
            if (listOfNodes.Count == 0)
                stepTree.Nodes.Add("Empty");
            for (int i = 0; i < listOfNodes.Count; i++)
            {
                string nodeString = listOfNodes[i].Attributes["name"].Value;
                stepTree.Nodes.Add(nodeString);
                // Only type "Element" gets the element icon; "Container" and "None" both show the
                // container icon.
                if (listOfNodes[i].Attributes["type"].Value.Equals("Element"))
                {
                    stepTree.Nodes[nodeCount].ImageKey = "element";
                    stepTree.Nodes[nodeCount].SelectedImageKey = "element";
                }
                else
                {
                    stepTree.Nodes[nodeCount].ImageKey = "container";
                    stepTree.Nodes[nodeCount].SelectedImageKey = "container";
                }
                // Every top-level step needs an action attribute; anything other than "enter",
                // such as "verify", is drawn in maroon.
                if (!listOfNodes[i].Attributes["action"].Value.Equals("enter"))
                {
                    stepTree.Nodes[nodeCount].ForeColor = System.Drawing.Color.Maroon;
                }
                // A disable value of "t" draws the step with strikeout, using the tree's own font
                // family and size.
                if (listOfNodes[i].Attributes["disable"].Value.Equals("t"))
                {
                    Font tmpFont = stepTree.Font;
                    Font newFont = new Font(tmpFont.FontFamily, tmpFont.Size, System.Drawing.FontStyle.Strikeout);
                    stepTree.Nodes[nodeCount].NodeFont = newFont;
                }
                nodeCount++;
            }
            // Runs after the nodes exist because highLightSteps colours stepTree.Nodes[i] by step
            // position.
            if(this.highLightFlag)
                this.highLightSteps();

            //-----------------------------Added to ensure same thing is displayed as in the current testcase tree---------------------------------
            if (selStepTreeIndex < stepTree.Nodes.Count) stepTree.SelectedNode = stepTree.Nodes[selStepTreeIndex];
            //------------------------------------------------------------------------------------------------------------------------------------
            
            XmlTextWriter writer = new XmlTextWriter(dir + "/tests/" + this.idText.Text + "/" + this.idText.Text + ".xml", System.Text.Encoding.UTF8);
            // Nothing in this method changes xmlDoc after it is loaded, so this rewrites the same
            // content with indentation.
            writer.Formatting = Formatting.Indented;
            xmlDoc.WriteTo(writer);
            writer.Close();
        }
        #endregion reloading_order

        #region mode_for_establishing_the_parent_element_while_treeview_load
        /// <summary>
        /// Wires the drag handlers, builds the interface tree, then either creates the test folder
        /// and its files ("new") or loads the name and steps of an existing test ("load").
        /// </summary>
        private void NewTestCase_Load(object sender, EventArgs e)
        {
            XmlDocument interfaceDoc = new XmlDocument();
            interfaceDoc.Load(dir + "/interface.xml");

            // Checkboxes matter because delete, copy, paste, action, verify and disable act on
            // checked nodes, not on the selected one.
            this.stepTree.CheckBoxes = true;

            // Both trees share the same handlers; treeItemDrag tells them apart by the sender's
            // Name, and the other handlers by dragMode or sender.
            interfaceTree.ItemDrag += new ItemDragEventHandler(treeItemDrag);
            stepTree.ItemDrag += new ItemDragEventHandler(treeItemDrag);

            interfaceTree.DragEnter += new DragEventHandler(treeDragEnter);
            stepTree.DragEnter += new DragEventHandler(treeDragEnter);

            interfaceTree.DragDrop += new DragEventHandler(treeDragDrop);
            stepTree.DragDrop += new DragEventHandler(treeDragDrop);

            // Only the step tree follows the pointer during a drag, selecting whichever node is
            // under it.
            this.stepTree.DragOver += new DragEventHandler(treeDragOver);

    // clearTree clears interfaceTree and adds the root again, so the tree ends with a single root
    // whose children come from reloadXml.
    using (reader=new XmlTextReader(dir + "/interface.xml")) 
            {
                reader.ReadToFollowing("project");
                reader.MoveToFirstAttribute();
                interfaceTree.Nodes.Add(reader.Value);
                interfaceDoc = new XmlDocument();
                interfaceDoc.Load(dir + "/interface.xml");
                clearTree();
                interfaceTree.CollapseAll();
            
            }
        
            // A placeholder so stepTree.Nodes[0] exists; in load mode reloadXmlSteps clears and
            // replaces it.
            stepTree.Nodes.Add("Empty");

            XmlDocument newXmlDoc;
            XmlDocument reportXmlDoc;

            if (mode == "new")
            {
                // Creates tests/<id> and tests/<id>/reports, a test file whose root test element
                // carries the current name and id, and reports.xml holding an empty reports
                // element.
                newXmlDoc = new XmlDocument();
                reportXmlDoc = new XmlDocument();
                XmlElement root = reportXmlDoc.CreateElement("reports");
                XmlElement testNode = newXmlDoc.CreateElement("test");
                // The name comes from nameText as it stands at load time; saveButton_Click
                // rewrites this attribute later.
                testNode.SetAttribute("name", this.nameText.Text);
                testNode.SetAttribute("id", this.idText.Text);
                Directory.CreateDirectory(dir + "/tests/" + this.idText.Text);
                Directory.CreateDirectory(dir + "/tests/" + this.idText.Text + "/reports");

                newXmlDoc.AppendChild(testNode);
                newXmlDoc.PreserveWhitespace = true;
                XmlTextWriter writer = new XmlTextWriter(dir + "/tests/" + this.idText.Text + "/" + this.idText.Text + ".xml", System.Text.Encoding.UTF8);
                writer.Formatting = Formatting.Indented;
                newXmlDoc.WriteTo(writer);
                writer.Close();

                reportXmlDoc.AppendChild(root);
                reportXmlDoc.PreserveWhitespace = true;
                writer = new XmlTextWriter(dir + "/tests/" + this.idText.Text + "/reports.xml", System.Text.Encoding.UTF8);
                writer.Formatting = Formatting.Indented;
                reportXmlDoc.WriteTo(writer);
                writer.Close();
            }
            else if (mode == "load")
            {
                // Reads the name from the root test element and fills the step tree; the
                // constructor has already run verifyIntegrity on this file.
                newXmlDoc = new XmlDocument();
                newXmlDoc.Load(dir + "/tests/" + this.idText.Text + "/" + this.idText.Text + ".xml");
                this.nameText.Text = newXmlDoc.DocumentElement.SelectNodes("/test")[0].Attributes["name"].Value;
                reloadXmlSteps("//test//step", stepTree.Nodes[0]);
            }
            // A width of -2 makes the last ListView column stretch to fill the remaining width.
            elementListView.Columns[elementListView.Columns.Count - 1].Width = -2;
        }
        #endregion mode_for_establishing_the_parent_element_while_treeview_load

        #region tree_drag_functions
        /// <summary>
        /// Records which tree the drag came from, and for the step tree the dragged node's index,
        /// then starts a Move drag carrying the TreeNode; DoDragDrop returns only once the drag
        /// ends.
        /// </summary>
        private void treeItemDrag(object sender, ItemDragEventArgs e)
        {
            //For Interface
            if (((TreeView)sender).Name == "interfaceTree") dragMode = "interface";
            //For Steps
            else
            {
                this.dragStepIndex = ((TreeNode)e.Item).Index;
                dragMode = "step";
            }
            DoDragDrop(e.Item, DragDropEffects.Move);
        }

        /// <summary>
        /// Selecting the dragged node in interfaceTree raises interfaceTree_AfterSelect, which
        /// refreshes selPath before treeDragDrop reads it.
        /// </summary>
        private void treeDragEnter(object sender, DragEventArgs e)
        {
            interfaceTree.SelectedNode = (TreeNode)e.Data.GetData(typeof(TreeNode));
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// GetNodeAt returns null over empty space, which clears the selection while hovering
        /// there.
        /// </summary>
        private void treeDragOver(object sender, DragEventArgs e)
        {

            if (stepTree.Equals(sender))
            {
                this.stepTree.Focus();
                Point targetPoint = ((TreeView)sender).PointToClient(new Point(e.X, e.Y));
                stepTree.SelectedNode = ((TreeView)sender).GetNodeAt(targetPoint);
            }
        }

        private void addTestCaseID(String[] path)
        {
            XmlDocument interfaceDoc = new XmlDocument();
            interfaceDoc.Load(dir + "/interface.xml");
            string xpath = "/project";
            for (int i = 1; i < path.Count(); i++)
                xpath += "/element[@name=" + DataDlg.xpathLiteral(path[i]) + "]";
            XmlNode node = interfaceDoc.DocumentElement.SelectNodes(xpath)[0];

            XmlNode testCaseIDNode = interfaceDoc.DocumentElement.SelectNodes(xpath + "/testid[text()=" + DataDlg.xpathLiteral(this.idText.Text) + "]")[0];
            if (testCaseIDNode == null)
            {
                XmlElement newElement = interfaceDoc.CreateElement("testid");
                newElement.InnerText = this.idText.Text;
                node.AppendChild(newElement);

                XmlTextWriter writer = new XmlTextWriter(dir + "/interface.xml", System.Text.Encoding.UTF8);
                writer.Formatting = Formatting.Indented;
                interfaceDoc.WriteTo(writer);
                writer.Close();
            }
        }

        /// <summary>
        /// Same path-to-xpath walk as addTestCaseID; returns the first matching interface element,
        /// or null when none matches.
        /// </summary>
        private XmlNode getSelElement(String[] path)
        {
            XmlDocument interfaceDoc = new XmlDocument();
            interfaceDoc.Load(dir + "/interface.xml");
            string xpath = "/project";
            for (int i = 1; i < path.Count(); i++)
                xpath += "/element[@name=" + DataDlg.xpathLiteral(path[i]) + "]";
            XmlNode node = interfaceDoc.DocumentElement.SelectNodes(xpath)[0];
            return node;
        }
        
        /// <summary>
        /// In interface mode a new top-level step is built from the dragged element and inserted
        /// after the step under the pointer, or appended. In step mode the dragged step is moved
        /// after the target step. Either way the file is written and the tree rebuilt.
        /// </summary>
        private void treeDragDrop(object sender, DragEventArgs e)
        {
            XmlDocument interfaceDoc = new XmlDocument();
            interfaceDoc.Load(dir + "/interface.xml");
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(dir + "/tests/" + this.idText.Text + "/" + this.idText.Text + ".xml");

            if (dragMode == "interface")
            {
                // The project root node cannot become a step.
                if (e.Data.GetDataPresent(typeof(TreeNode)) && interfaceTree.SelectedNode != interfaceTree.Nodes[0])
                {
                    // selPath was set when treeDragEnter selected the dragged node, so it names
                    // the same element as drag.
                    XmlNode node = this.getSelElement(this.selPath);
                    TreeNode drag = (TreeNode)e.Data.GetData(typeof(TreeNode));
                    Point targetPoint = ((TreeView)sender).PointToClient(new Point(e.X, e.Y));
                    TreeNode target = ((TreeView)sender).GetNodeAt(targetPoint);
                    XmlElement newStep = xmlDoc.CreateElement("step");
                    newStep.SetAttribute("name", drag.Text);
                    newStep.SetAttribute("level", "parent");
                    newStep.SetAttribute("action", "enter");
                    newStep.SetAttribute("disable", "f");
                    // The key ties the step to its interface element; verifyIntegrity and the
                    // condition lookups all go through it.
                    newStep.SetAttribute("key", node.Attributes["key"].Value);
                    
                    if (drag.ImageKey == "element") newStep.SetAttribute("type", "Element");
                    else if (drag.ImageKey == "container") newStep.SetAttribute("type", "Container");
                    else newStep.SetAttribute("type", "None");

                    // TreeNodeCollection.IndexOf returns -1 for null or a node from another tree,
                    // so dropping on empty space stores Count, an index one past the end that the
                    // later selection checks skip.
                    if (!(((TreeView)sender).Nodes.IndexOf(target) < 0)) selStepTreeIndex = ((TreeView)sender).Nodes.IndexOf(target);
                    else selStepTreeIndex = stepTree.Nodes.Count;
                    
                    // An index of -1 from IndexOf makes the indexer return null, which sends the
                    // new step to the end below.
                    XmlNode newInsert = xmlDoc.SelectNodes("//test/step")[((TreeView)sender).Nodes.IndexOf(target)];
                    // Acts only when dropped on empty space or on the step tree; dropping an
                    // interface node back onto interfaceTree does nothing.
                    if (target == null || !target.TreeView.Equals(drag.TreeView))
                    {
                        // A container brings one child step per direct child of type Element, each
                        // with an empty condition; children of other types are left out.
                        if (node.Attributes["type"].Value.Equals("Container"))
                        {
                            for (int i = 0; i < node.ChildNodes.Count; i++)
                            {
                                XmlNode childElement = node.ChildNodes[i];
                                if (childElement.Attributes["type"] != null && childElement.Attributes["type"].Value.Equals("Element"))
                                {
                                    XmlElement newChildStep = xmlDoc.CreateElement("step");
                                    newChildStep.SetAttribute("name", childElement.Attributes["name"].Value);
                                    newChildStep.SetAttribute("level", "child");
                                    newChildStep.SetAttribute("type", "Element");
                                    newChildStep.SetAttribute("condition", "");
                                    newChildStep.SetAttribute("key", childElement.Attributes["key"].Value);
                                    newStep.AppendChild(newChildStep);
                                }
                            }
                        }
                        if (newInsert == null)
                            xmlDoc.SelectNodes("//*")[0].AppendChild(newStep);
                        else
                            xmlDoc.SelectNodes("//*")[0].InsertAfter(newStep, newInsert);

                        XmlTextWriter writer = new XmlTextWriter(dir + "/tests/" + this.idText.Text + "/" + this.idText.Text + ".xml", System.Text.Encoding.UTF8);
                        writer.Formatting = Formatting.Indented;
                        xmlDoc.WriteTo(writer);
                        writer.Close();
                        this.reloadXmlSteps("//test//step", stepTree.Nodes[0]);
                    }
                }
            }
            else if (dragMode == "step")
            {
                // Reorders steps within stepTree only; a step dropped onto interfaceTree does
                // nothing.
                TreeView sourceTree = (TreeView)sender;
                Point targetPoint = sourceTree.PointToClient(new Point(e.X, e.Y));
                TreeNode target = sourceTree.GetNodeAt(targetPoint);
                // Ignores drops on empty space, on another tree, or on the dragged node itself.
                if (target != null && sourceTree == stepTree && target.Index != this.dragStepIndex)
                {
                    int indexOfTagetNode = target.Index;
                    // Both nodes are fetched before removal so their indexes still refer to the
                    // original order.
                    XmlNode draggedNode = xmlDoc.DocumentElement.SelectNodes("//test/step")[this.dragStepIndex];
                    XmlNode referenceNode = xmlDoc.DocumentElement.SelectNodes("//test/step")[indexOfTagetNode];
                    //Remove from old location
                    XmlNode prevNode = xmlDoc.DocumentElement.SelectNodes("//test/step/..")[0];
                    prevNode.RemoveChild(xmlDoc.DocumentElement.SelectNodes("//test/step")[this.dragStepIndex]);
                    //New Insertion
                    prevNode.InsertAfter(draggedNode, referenceNode);
                    //Saving to XML
                    XmlTextWriter writer = new XmlTextWriter(dir + "/tests/" + this.idText.Text + "/" + this.idText.Text + ".xml", System.Text.Encoding.UTF8);
                    writer.Formatting = Formatting.Indented;
                    xmlDoc.WriteTo(writer);
                    writer.Close();

                    //Reloading in the GUI
                    reloadXmlSteps("//test//step", stepTree.Nodes[0]);
                }
            }
            // Reset after every drop, whichever branch ran.
            treeDragAction = 0;
        }
        #endregion tree_drag_functions

        #region load_interface
        /// <summary>
        /// Rebuilds interfaceTree from scratch: the root label from the project element's first
        /// attribute, then all element levels through reloadXml.
        /// </summary>
        private void clearTree()
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(dir + "/interface.xml");

            this.interfaceTree.Nodes.Clear();

    using (reader=new XmlTextReader(dir + "/interface.xml")) 
            {
                reader.ReadToFollowing("project");
                reader.MoveToFirstAttribute();
                interfaceTree.Nodes.Add(reader.Value);
                doc = new XmlDocument();
                doc.Load(dir + "/interface.xml");
                reloadXml("/project/element", interfaceTree.Nodes[0]);
            }
        
        }

        private void reloadXml(string xpath, TreeNode node)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(dir + "/interface.xml");
            XmlNodeList listOfNodes = doc.DocumentElement.SelectNodes(xpath);

            for (int i = 0; i < listOfNodes.Count; i++)
            {
                string nodeString = listOfNodes[i].Attributes["name"].Value;
                string nodeType = listOfNodes[i].Attributes["type"].Value;
                string nextXpath = xpath + "[@name=" + DataDlg.xpathLiteral(nodeString) + "]/element";
                node.Nodes.Add(nodeString);
                // node starts with no children here, so the i-th node added sits at index i.
                TreeNode child = node.Nodes[i];
                // Only type "Element" gets the element icon; any other type shows the container
                // icon, which treeDragDrop later maps back to a step type.
                if (nodeType == "Element")
                {
                    child.ImageKey = "element";
                    child.SelectedImageKey = "element";
                }
                else
                {
                    child.ImageKey = "container";
                    child.SelectedImageKey = "container";
                }

                reloadXml(nextXpath, child);
            }
        }
        #endregion load_interface

        #region exported_btns_and_actions
        /// <summary>
        /// Returns the form's own save button instance to callers outside the form.
        /// </summary>
        public ToolStripButton getButton()
        {
            return this.saveButton;
        }
        public ToolStripButton getCopyButton()
        {
            return copyButton;
        }
        /// <summary>
        /// Runs the callback at once on the caller's thread; a null callback throws.
        /// </summary>
        public void makeSaveCall(Action callback)
        {
            callback();
        }
        #endregion exported_btns_and_actions

        #region modify_save_functions
        //Corresponds to the save button in the Gui Application
        private void saveButton_Click(object sender, EventArgs e)
        {
            // Stores id, name and mode in tmp.txt joined by "~" (for example T1~Login~load),
            // writes the edited name into the test file's root element and closes the form.
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(dir + "/tests/" + this.idText.Text + "/" + this.idText.Text + ".xml");
            string testID = this.idText.Text;
            string testName = this.nameText.Text;
            //Save before closing in the temporary buffer 
            String bufferFileName = dir + "/tmp.txt";
            File.WriteAllText(bufferFileName, testID + "~" + nameText.Text + "~" + this.mode);

            name = nameText.Text;
            XmlNode root = xmlDoc.DocumentElement.SelectNodes("/test")[0];
            // The root test element must already carry a name attribute, as NewTestCase_Load
            // creates it in new mode.
            root.Attributes["name"].Value = nameText.Text;
            xmlDoc.PreserveWhitespace = true;

            XmlTextWriter writer = new XmlTextWriter(dir + "/tests/" + this.idText.Text + "/" + this.idText.Text + ".xml", System.Text.Encoding.UTF8);
            writer.Formatting = Formatting.Indented;
            xmlDoc.WriteTo(writer);
            writer.Close();
            // Closing ends the edit session; the step changes themselves were written to disk by
            // each earlier action.
            Close();
        }
        #endregion modify_save_functions

        #region steps_and_conditions_functions
        /// <summary>
        /// Records the selected interface node's path for the drop handler. With FullPath
        /// Proj\Page\Login, selPath is [Proj, Page, Login] and the xpath grows one element step per
        /// name after the root label.
        /// </summary>
        private void interfaceTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            //-----------------------Added to ensure same thing is displayed as in the current testcase tree--------------------------
            if (selStepTreeIndex < stepTree.Nodes.Count) stepTree.SelectedNode = stepTree.Nodes[selStepTreeIndex];
            //----------------------------End of section----------------------------------------------------------------

            XmlDocument interfaceDoc = new XmlDocument();
            interfaceDoc.Load(dir + "/interface.xml");

            selPath = interfaceTree.SelectedNode.FullPath.Split('\\');
            selPathText = interfaceTree.SelectedNode.FullPath;
            string xpath = "/project";
            XmlNode node = null;
            for (int i = 1; i < selPath.Count(); i++)
            {
                xpath += "/element[@name=" + DataDlg.xpathLiteral(selPath[i]) + "]";
                node = interfaceDoc.DocumentElement.SelectNodes(xpath)[0];
            }
        }


        /// <summary>
        /// Shows the selected step as row 0 and each of its step children as rows 1 and on, with
        /// the condition name looked up by key in interface.xml. The condition column stays blank
        /// when the step has no condition or the key has no match. The combo box is reset to its
        /// blank entry at the end.
        /// </summary>
        private void populateStepView()
        {
            conditionBox.Items.Clear();
            conditionBox.Items.Add("");
            XmlDocument xmlDoc = new XmlDocument();
            XmlDocument intDoc = new XmlDocument();
            HashSet<string> conditionName = new HashSet<string>();
            xmlDoc.Load(dir + "/tests/" + this.idText.Text + "/" + this.idText.Text + ".xml");
            intDoc.Load(dir + "/interface.xml");

            elementListView.Items.Clear();
            // The "Empty" placeholder has no step behind it, so only the blank combo entry is
            // offered.
            if (!stepTree.SelectedNode.Text.Equals("Empty"))
            {
                // Picks by tree index among steps marked level='parent', the level every dropped
                // top-level step gets.
                selStep = xmlDoc.SelectNodes("//step[@level='parent']")[stepTree.SelectedNode.Index];
                selStepXpath = "//test/step[" + (stepTree.SelectedNode.Index + 1).ToString() + "]";
                string conditionString = "";
                if (selStep.Attributes["condition"] != null)
                {
                    string condition = selStep.Attributes["condition"].Value;
                    if (intDoc.DocumentElement.SelectNodes("//condition[@key='" + condition + "']")[0] != null)
                    {
                        XmlNode conditionNode = intDoc.DocumentElement.SelectNodes("//condition[@key='" + condition + "']")[0];
                        conditionString = conditionNode.Attributes["name"].Value;
                    }
                }
                ListViewItem stepToView = new ListViewItem(new[] { selStep.Attributes["name"].Value, conditionString});
                elementListView.Items.Add(stepToView);
                 
                XmlNodeList childNodes = selStep.ChildNodes;
                 
                // Only step elements become rows; the handlers elsewhere map row r to ChildNodes[r
                // - 1], which lines up while every child of a step is a step element.
                for (int j = 0; j < selStep.ChildNodes.Count; j++)
                    if (childNodes[j].Name.Equals("step"))
                    {
                        conditionString = "";
                        if (childNodes[j].Attributes["condition"] != null)
                        {
                            string condition = childNodes[j].Attributes["condition"].Value;
                            if (intDoc.DocumentElement.SelectNodes("//condition[@key='" + condition + "']")[0] != null)
                            {
                                XmlNode conditionNode = intDoc.DocumentElement.SelectNodes("//condition[@key='" + condition + "']")[0];
                                conditionString = conditionNode.Attributes["name"].Value;
                            }
                        }
                        ListViewItem stepElementToView = new ListViewItem(
                             new[] { childNodes[j].Attributes["name"].Value, conditionString});
                        this.elementListView.Items.Add(stepElementToView);
                    }
            }
            // Items were cleared above, so setting index 0 changes the selection and raises
            // conditionBox_SelectedIndexChanged.
            conditionBox.SelectedIndex = 0;
        }

        private void stepTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            populateStepView();
        }

        /// <summary>
        /// Returns the interface elements for the selected rows and refills selXpath. Example: a
        /// container with children X, Y, Z and rows 0 and 2 selected gives elements [P, Y] and
        /// xpaths [P, Y], with P inserted at the front. For a non-container only the parent's xpath
        /// is added, and the parent element only when row 0 is selected.
        /// </summary>
        public List<XmlNode> fetchElements()
        {
            XmlDocument interfaceDoc = new XmlDocument();
            interfaceDoc.Load(dir + "/interface.xml");
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(dir + "/tests/" + this.idText.Text + "/" + this.idText.Text + ".xml");

            selXpath = new List<string>();
            List<XmlNode> elementsList = new List<XmlNode>();
            // Unlike populateStepView, this indexes all top-level steps rather than only
            // level='parent' ones.
            XmlNode currNode = xmlDoc.SelectNodes("//test/step")[stepTree.SelectedNode.Index];
            if (elementListView.SelectedIndices.Contains(0))
                elementsList.Add(interfaceDoc.DocumentElement.SelectNodes("//element[@key='" + currNode.Attributes["key"].Value + "']")[0]);

            XmlNodeList childNodes = currNode.ChildNodes;

            if (currNode.Attributes["type"].Value.Equals("Container"))
            {
                for (int j = 0; j < childNodes.Count; j++)
                    if (childNodes[j].Name.Equals("step"))
                    {
                        string key = childNodes[j].Attributes["key"].Value;
                        // Row j + 1 stands for child j because row 0 is the step itself.
                        if (elementListView.SelectedIndices.Contains(j+1))
                        {
                            elementsList.Add(interfaceDoc.DocumentElement.SelectNodes("//element[@key='" + key + "']")[0]);
                            selXpath.Add("//element[@key='" + key + "']"); ;
                        }
                    }

                string k = currNode.Attributes["key"].Value;
                if (elementListView.SelectedIndices.Contains(0))
                    selXpath.Insert(0, "//element[@key='" + k + "']");
            }
            else
            {
                string k = currNode.Attributes["key"].Value;
                selXpath.Add("//element[@key='" + k + "']");
            }

            return elementsList;
        }
        #endregion steps_and_conditions_functions

        /// <summary>
        /// Arguments are evaluated left to right, so fetchElements fills selXpath before selXpath
        /// is passed on. When the dialog reports "saved", the condition list is rebuilt, which
        /// reads SelectedIndices[0] and so needs a selected row.
        /// </summary>
        private void newCondition_Click(object sender, EventArgs e)
        {
            if (!stepTree.Nodes[0].Text.Equals("Empty"))
            {
                DataDlg dd = new DataDlg(dir, fetchElements(), selXpath, null, false, "");
                dd.ShowDialog();
                if (dd.mode == "saved")
                    addConditions();
            }
            else MessageBox.Show("Cannot insert data for empty step");
        }
        
        /// <summary>
        /// Collects the XML nodes of all checked steps first and removes them afterwards, because
        /// removing inside the index loop would shift later positions. Example: A, B, C with A and
        /// C checked leaves B.
        /// </summary>
        private void deleteButton_Click(object sender, EventArgs e)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(dir + "/tests/" + this.idText.Text + "/" + this.idText.Text + ".xml");

            string xpath = "/test/step";
            List<XmlNode> nodesToDel = new List<XmlNode>();
            if (!this.stepTree.Nodes[0].Text.Equals("Empty"))
            {
                //Add to delete list
                for (int i = 0; i < this.stepTree.Nodes.Count; i++)
                {
                    if (this.stepTree.Nodes != null && this.stepTree.Nodes[i].Checked)
                    {
                        XmlNode node = xmlDoc.DocumentElement.SelectNodes(xpath)[i];
                        nodesToDel.Add(node);
                    }
                }
                //Delete from list
                for (int i = 0; i < nodesToDel.Count; i++)
                {
                    nodesToDel[i].ParentNode.RemoveChild(nodesToDel[i]);
                }
                // Unchecking before the reload keeps no stale checks on nodes that reloadXmlSteps
                // then rebuilds.
                this.uncheckAll();
                XmlTextWriter writer = new XmlTextWriter(dir + "/tests/" + this.idText.Text + "/" + this.idText.Text + ".xml", System.Text.Encoding.UTF8);
                writer.Formatting = Formatting.Indented;
                xmlDoc.WriteTo(writer);
                writer.Close();
                this.reloadXmlSteps("//test//step", stepTree.Nodes[0]);
            }
            else
            {
                MessageBox.Show("There are no steps");
            }
        }

        /// <summary>
        /// Deep-copies every checked step, children included, into a document with root copy,
        /// keeping their order, and writes it to copy.xml in the project directory. The file can
        /// then be pasted into this or another test.
        /// </summary>
        private void copyButton_Click(object sender, EventArgs e)
        {
            //----------------------------------Added. to ensure proper operation----------------------------------
            if (selStepTreeIndex < stepTree.Nodes.Count) stepTree.SelectedNode = stepTree.Nodes[selStepTreeIndex];
            //----------------------------------End of section. -------------------------==----------------------- 
            
            XmlDocument copyXmlDoc = new XmlDocument();
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(dir + "/tests/" + this.idText.Text + "/" + this.idText.Text + ".xml");

            string xpath = "/test/step";
            this.copiedNode = new List<XmlNode>();
            if (!this.stepTree.Nodes[0].Text.Equals("Empty"))
            {
                copyXmlDoc.AppendChild(copyXmlDoc.CreateElement("copy"));
                for (int i = 0; i < this.stepTree.Nodes.Count; i++)
                {
                    if (this.stepTree.Nodes != null && this.stepTree.Nodes[i].Checked)
                    {
                        // ImportNode makes a copy owned by copyXmlDoc, which is required before it
                        // can be appended there.
                        XmlNode node = copyXmlDoc.ImportNode(xmlDoc.DocumentElement.SelectNodes(xpath)[i], true);
                        copyXmlDoc.DocumentElement.SelectNodes("//*")[0].AppendChild(node);
                    }
                }
                this.uncheckAll();

                XmlTextWriter writer = new XmlTextWriter(dir + "/copy.xml", System.Text.Encoding.UTF8);
                writer.Formatting = Formatting.Indented;
                copyXmlDoc.WriteTo(writer);
                writer.Close();
                MessageBox.Show("Step copied");
            }
            else
            {
                MessageBox.Show("Cannot copy empty step");
            }
        }

        public void uncheckAll()
        {
            for (int i = 0; i < this.stepTree.Nodes.Count; i++)
            {
                this.stepTree.Nodes[i].Checked = false;
            }
        }

        /// <summary>
        /// Inserts the steps from copy.xml after the selected step, or appends them when the tree
        /// shows "Empty", then deletes copy.xml, so each copy can be pasted once. Nothing happens
        /// without a selected node or a copy.xml file.
        /// </summary>
        private void pasteButton_Click(object sender, EventArgs e)
        {
            this.stepTree.Focus();
            //----------------------------------Added. to ensure proper operation----------------------------------
            if (selStepTreeIndex < stepTree.Nodes.Count) stepTree.SelectedNode = stepTree.Nodes[selStepTreeIndex];
            //----------------------------------End of section. -------------------------==----------------------- 
            XmlDocument copyXmlDoc = new XmlDocument();
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(dir + "/tests/" + this.idText.Text + "/" + this.idText.Text + ".xml");
           
            if (stepTree.SelectedNode != null && File.Exists(dir + "/copy.xml"))
            {
                copyXmlDoc.Load(dir + "/copy.xml");
                string xpath = "/test/step";
                // On the "Empty" placeholder the list of steps is empty and this is null, but only
                // the non-empty branch uses it.
                XmlNode newNode = xmlDoc.DocumentElement.SelectNodes(xpath)[stepTree.SelectedNode.Index];

                if (!stepTree.SelectedNode.Text.Equals("Empty"))
                {
                    // Inserting in reverse after the same node keeps the copied order. Example:
                    // copy [X, Y] after B in A, B, C: Y first gives A, B, Y, C, then X gives A, B,
                    // X, Y, C.
                    for (int i = copyXmlDoc.DocumentElement.SelectNodes("/copy/step").Count - 1; i >= 0; i--)
                    {
                        XmlNode childNode = copyXmlDoc.DocumentElement.SelectNodes("/copy/step")[i];
                        // Copied nodes belong to copyXmlDoc and must be imported into the test
                        // document before they can be inserted.
                        XmlNode toEditChildNode = newNode.OwnerDocument.ImportNode(childNode, true);
                        xmlDoc.DocumentElement.SelectNodes("/test")[0].InsertAfter(toEditChildNode, newNode);
                    }
                }
                else
                {
                    for (int i = 0; i < copyXmlDoc.DocumentElement.SelectNodes("/copy/step").Count; i++)
                    {
                        XmlNode childNode = copyXmlDoc.DocumentElement.SelectNodes("/copy/step")[i];
                        XmlNode toEditChildNode = xmlDoc.DocumentElement.SelectNodes("//test")[0].OwnerDocument.ImportNode(childNode, true);
                        xmlDoc.DocumentElement.SelectNodes("/test")[0].AppendChild(toEditChildNode);
                    }
                }
                
                this.uncheckAll();

                XmlTextWriter writer = new XmlTextWriter(dir + "/tests/" + this.idText.Text + "/" + this.idText.Text + ".xml", System.Text.Encoding.UTF8);
                writer.Formatting = Formatting.Indented;
                xmlDoc.WriteTo(writer);
                writer.Close();
                this.reloadXmlSteps("//test//step", stepTree.Nodes[0]);
                MessageBox.Show("Step pasted");
                File.Delete(dir + "/copy.xml");
            }
            else
            {
                MessageBox.Show("Nothing is copied or selected");
            }
        }

        /// <summary>
        /// Refills conditionBox with a blank entry plus the distinct names of all conditions under
        /// the selected step's interface element, and conditionKeys with their distinct keys. It
        /// then preselects the condition attached to the first selected row, or the blank entry.
        /// </summary>
        private void addConditions()
        {
            XmlDocument interfaceDoc = new XmlDocument();
            interfaceDoc.Load(dir + "/interface.xml");

            conditionBox.Items.Clear();
            conditionBox.Items.Add("");
            XmlDocument xmlDoc = new XmlDocument();
            HashSet<string> conditionName = new HashSet<string>();

            conditionKeys = new List<string>();

            xmlDoc.Load(dir + "/tests/" + this.idText.Text + "/" + this.idText.Text + ".xml");
            selStep = xmlDoc.SelectNodes("//test/step")[stepTree.SelectedNode.Index];

            if (!stepTree.SelectedNode.Text.Equals("Empty"))
            {
                string xpath = "";

                // The union matches condition elements at any depth below the element with this
                // key, whether its type is Element or Container.
                xpath += "//element[@type='Element' and @key='" + selStep.Attributes["key"].Value + "']//condition";
                xpath += " | //element[@type='Container' and @key='" + selStep.Attributes["key"].Value + "']//condition";
                
                XmlNodeList conditions = interfaceDoc.DocumentElement.SelectNodes(xpath);
                for (int i = 0; i < conditions.Count; i++)
                {
                    if (!conditionKeys.Contains(conditions[i].Attributes["key"].Value))
                    {
                        conditionKeys.Add(conditions[i].Attributes["key"].Value);
                    }
                    if (!conditionName.Contains(conditions[i].Attributes["name"].Value))
                    {
                        conditionName.Add(conditions[i].Attributes["name"].Value);
                    }
                }
                for (int i = 0; i < conditionName.Count; i++)
                {
                    conditionBox.Items.Add(conditionName.ElementAt(i));
                }

                int selIndex;
                // SelectedIndices[0] is the lowest selected row and must exist; a row r of 1 or
                // more reads the condition of child r - 1.
                if (elementListView.SelectedIndices[0]>=1 && selStep.ChildNodes[elementListView.SelectedIndices[0]-1].Attributes["condition"] != null)
                {
                    selIndex=conditionKeys.IndexOf(selStep.ChildNodes[elementListView.SelectedIndices[0]-1].Attributes["condition"].Value);
                    // IndexOf gives -1 for a key not listed, so adding 1 falls back to the blank
                    // entry at 0; a key at position 1 selects box item 2.
                    conditionBox.SelectedIndex = selIndex+1;
                    return;
                }
                else if (elementListView.SelectedIndices[0] == 0 && selStep.Attributes["condition"] != null)
                {
                    selIndex = conditionKeys.IndexOf(selStep.Attributes["condition"].Value);
                    conditionBox.SelectedIndex = selIndex + 1;
                    return;
                }
            }
            // Reached when the step has no condition for the row, or the tree shows "Empty".
            quickEditText.Text = "";
            conditionBox.SelectedIndex = 0;
        }

        private void elementList_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        
        private void quickEditText_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// For each element, adds every position j whose selXpath entry resolves in xmlDoc to an
        /// element of the same name. Example: selXpath [P, Y] and elements [P, Y] give [0, 1].
        /// </summary>
        private List<int> getIndexList(XmlDocument xmlDoc, List<XmlNode> elementList)
        { 
            List<int> indexList = new List<int>();
            for (int i = 0; i < elementList.Count; i++)
            {
                for (int j = 0; j < selXpath.Count; j++)
                    if (xmlDoc.DocumentElement.SelectNodes(selXpath[j])[0].Attributes["name"].Value.Equals(elementList[i].Attributes["name"].Value))
                        indexList.Add(j);
            }
            return indexList;
        }
        
        /// <summary>
        /// Writes the chosen condition's key into the condition attribute of the step when row 0 is
        /// selected and of each selected child row, creating the attribute or overwriting it.
        /// Example: box index 2 stores conditionKeys[1]. The file is saved and the list repopulated
        /// so the Condition column shows the new names.
        /// </summary>
        private void associateButton_Click(object sender, EventArgs e)
        {
            // Index 0 is the blank entry and has no key.
            if (conditionBox.SelectedIndex > 0)
            {
                XmlDocument interfaceDoc = new XmlDocument();
                interfaceDoc.Load(dir + "/interface.xml");
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(dir + "/tests/" + this.idText.Text + "/" + this.idText.Text + ".xml");

                XmlNode currNode = xmlDoc.SelectNodes("//test/step")[stepTree.SelectedNode.Index];
                List<XmlNode> elementsList = this.fetchElements();
                List<int> elementsIndexes = this.getIndexList(interfaceDoc, elementsList);

                int count = 0;
                if (elementListView.SelectedIndices.Contains(0))
                {
                    XmlAttribute condition = xmlDoc.CreateAttribute("condition");
                    condition.Value = conditionKeys[conditionBox.SelectedIndex-1];
                    if (currNode.Attributes["condition"] == null)
                        currNode.Attributes.Append(condition);
                    else
                        currNode.Attributes["condition"].Value = conditionKeys[conditionBox.SelectedIndex - 1];
                }

                for (int i = 0; i < elementListView.SelectedIndices.Count; i++)
                {
                    if (elementListView.SelectedIndices[i] != 0)
                    {
                            XmlAttribute condition = xmlDoc.CreateAttribute("condition");
                            // Row index r maps to ChildNodes[r - 1], as in populateStepView.
                            int index = elementListView.SelectedIndices[i];
                            condition.Value = conditionKeys[conditionBox.SelectedIndex - 1];
                            if (currNode.ChildNodes[index - 1].Attributes["condition"] == null)
                                currNode.ChildNodes[index - 1].Attributes.Append(condition);
                            else
                                currNode.ChildNodes[index - 1].Attributes["condition"].Value = conditionKeys[conditionBox.SelectedIndex - 1];
                            count++;
                    }
                }
                MessageBox.Show("Association Completed");

                XmlTextWriter writer = new XmlTextWriter(dir + "/tests/" + this.idText.Text + "/" + this.idText.Text + ".xml", System.Text.Encoding.UTF8);
                writer.Formatting = Formatting.Indented;
                xmlDoc.WriteTo(writer);
                writer.Close();
                this.populateStepView();
            }
            else
            {
                MessageBox.Show("Value associated is not valid");
            }

        }
        
        /// <summary>
        /// Opens DataDlg in edit mode for the chosen condition's key and name; the box must hold a
        /// non-blank entry, which conditionBox_SelectedIndexChanged enforces by disabling this
        /// button otherwise.
        /// </summary>
        private void editButton_Click(object sender, EventArgs e)
        {
            if (!stepTree.Nodes[0].Text.Equals("Empty"))
            {
                DataDlg dd = new DataDlg(dir, fetchElements(), selXpath, conditionKeys[this.conditionBox.SelectedIndex - 1], true, this.conditionBox.SelectedItem.ToString());
                dd.ShowDialog();
                if (dd.mode == "saved")
                    addConditions();
            }
            else MessageBox.Show("Cannot insert data for empty step");
        }

        /// <summary>
        /// Fills quickEditText with the text of the chosen condition from interface.xml, only when
        /// row 0 is the single selected row and a condition entry is chosen. It also enables the
        /// data controls for a non-blank choice; otherwise the text stays cleared.
        /// </summary>
        private void changeQuickEditText()
        {
            quickEditText.Text = "";
            XmlDocument interfaceDoc = new XmlDocument();
            interfaceDoc.Load(dir + "/interface.xml");
            if (!stepTree.SelectedNode.Text.Equals("Empty") && elementListView.SelectedIndices.Contains(0) && conditionBox.SelectedItem != null)
            {
                // With several rows selected the method returns with the text already cleared.
                if (elementListView.SelectedItems.Count > 1)
                    return;//considering this.quickEditText unneeded in this case
                
                this.prevCondition = conditionBox.SelectedText;
                if (!this.conditionBox.SelectedItem.ToString().Equals(""))
                {
                    this.saveDataButton.Enabled = true;
                    this.quickEditText.Enabled = true;
                }

                string xpath = "//element[@key='" + selStep.Attributes["key"].Value + "']";
                string elementName = elementListView.SelectedItems[0].ToString();
                string xpath1 = "";
                if (this.conditionBox.SelectedIndex > 0)
                {
                    string conditionKey = conditionKeys[this.conditionBox.SelectedIndex - 1];
                    // For row 0 the condition sits directly under the step's interface element.
                    if(elementListView.SelectedIndices[0]==0) xpath1 = xpath + "/condition[@key='" + conditionKey + "']";
                    else xpath1 = xpath + "/element[@name='" + elementName + "']/condition[@key='" + conditionKey + "']";
                }
                // Stays blank when no condition under that element has the key.
                if (xpath1 != "" && interfaceDoc.DocumentElement.SelectNodes(xpath1)[0] != null)
                    quickEditText.Text = interfaceDoc.DocumentElement.SelectNodes(xpath1)[0].InnerText;
            }
        }
     
        /// <summary>
        /// A blank choice disables saving, text editing and the Edit button, so editButton_Click
        /// only runs with a real key.
        /// </summary>
        private void conditionBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            changeQuickEditText();
            if (conditionBox.Text.Equals(""))
            {
                this.saveDataButton.Enabled = false;
                this.quickEditText.Enabled = false;
                this.editButton.Enabled = false;
            }
            else 
            {
                this.editButton.Enabled = true;
            }
        }
                
        /// <summary>
        /// Sets action to "enter" on every checked step, using 1-based positions (tree index 0
        /// gives //test/step[1]), then saves and rebuilds the tree.
        /// </summary>
        private void actionButton_Click(object sender, EventArgs e)
        {
            this.stepTree.Focus();
            //----------------------------------Added. to ensure proper operation----------------------------------
            if (selStepTreeIndex < stepTree.Nodes.Count) stepTree.SelectedNode = stepTree.Nodes[selStepTreeIndex];
            //----------------------------------End of section. -------------------------==----------------------- 
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(dir + "/tests/" + this.idText.Text + "/" + this.idText.Text + ".xml");
            for (int i = 0; i < stepTree.Nodes.Count; i++)
            {
                if (this.stepTree.Nodes[i].Checked)
                {
                    int j = i + 1;
                    selStepXpath = "//test/step[" + j.ToString() + "]";
                    XmlNode node = xmlDoc.DocumentElement.SelectNodes(selStepXpath)[0];
                    node.Attributes["action"].Value = "enter";
                }
            }
            XmlTextWriter writer = new XmlTextWriter(dir + "/tests/" + this.idText.Text + "/" + this.idText.Text + ".xml", System.Text.Encoding.UTF8);
            writer.Formatting = Formatting.Indented;
            xmlDoc.WriteTo(writer);
            writer.Close();
            this.reloadXmlSteps("//test//step", stepTree.Nodes[0]);
        }

        /// <summary>
        /// Same as actionButton_Click but sets action to "verify", which reloadXmlSteps draws in
        /// maroon.
        /// </summary>
        private void verifyButton_Click(object sender, EventArgs e)
        {
            this.stepTree.Focus();
            //----------------------------------Added. to ensure proper operation----------------------------------
            if (selStepTreeIndex < stepTree.Nodes.Count) stepTree.SelectedNode = stepTree.Nodes[selStepTreeIndex];
            //----------------------------------End of section. -------------------------==----------------------- 
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(dir + "/tests/" + this.idText.Text + "/" + this.idText.Text + ".xml");
            for (int i = 0; i < stepTree.Nodes.Count; i++)
            {
                if (this.stepTree.Nodes[i].Checked)
                {
                    int j = i + 1;
                    selStepXpath = "//test/step[" + j.ToString() + "]";
                    XmlNode node = xmlDoc.DocumentElement.SelectNodes(selStepXpath)[0];
                    node.Attributes["action"].Value = "verify";
                }
            }
            XmlTextWriter writer = new XmlTextWriter(dir + "/tests/" + this.idText.Text + "/" + this.idText.Text + ".xml", System.Text.Encoding.UTF8);
            writer.Formatting = Formatting.Indented;
            xmlDoc.WriteTo(writer);
            writer.Close();
            this.reloadXmlSteps("//test//step", stepTree.Nodes[0]);
        }
        
        private void dataPage_Click(object sender, EventArgs e)
        {
        }

        private void stepTab_TabIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Going back to the Steps tab clears the step selection; the Data tab without a selected
        /// step shows a message and switches back, which raises this handler again for tab 0.
        /// </summary>
        private void stepTab_Selected(object sender, TabControlEventArgs e)
        {
            if (this.stepTab.SelectedIndex == 0)
                this.stepTree.SelectedNode = null;
            if (this.stepTab.SelectedIndex == 1 && this.stepTree.SelectedNode == null)
            {
                MessageBox.Show("Select a step");
                stepTab.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Removes every condition in interface.xml with the chosen key, wherever it sits, saves
        /// interface.xml and rebuilds the list. Steps that still hold the key show a blank
        /// condition in populateStepView, since the lookup finds nothing.
        /// </summary>
        private void deleteDataButton_Click(object sender, EventArgs e)
        {
            this.stepTree.Focus();
            //----------------------------------Added. to ensure proper operation----------------------------------
            if (selStepTreeIndex < stepTree.Nodes.Count) stepTree.SelectedNode = stepTree.Nodes[selStepTreeIndex];
            //----------------------------------End of section. -------------------------==----------------------- 
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(dir + "/interface.xml");
            int conditionSelIndex = conditionBox.SelectedIndex;
            // Index 0 is the blank entry and -1 means no selection; neither has a key.
            if (conditionSelIndex < 1)
            {
                MessageBox.Show("Select a condition");
                return;
            }
            XmlNodeList conditions = xmlDoc.DocumentElement.SelectNodes("//condition[@key='" + conditionKeys[conditionSelIndex - 1] + "']");
            for (int i = 0; i < conditions.Count; i++)
                conditions[i].ParentNode.RemoveChild(conditions[i]);

            XmlTextWriter writer = new XmlTextWriter(dir + "/interface.xml", System.Text.Encoding.UTF8);
            writer.Formatting = Formatting.Indented;
            xmlDoc.WriteTo(writer);
            writer.Close();
            addConditions();
        }

        /// <summary>
        /// Flips disable between "f" and "t" on every checked step; any value other than "f"
        /// becomes "f".
        /// </summary>
        private void disableButton_Click(object sender, EventArgs e)
        {
            this.stepTree.Focus();
            //----------------------------------Added. to ensure proper operation----------------------------------
            if (selStepTreeIndex < stepTree.Nodes.Count) stepTree.SelectedNode = stepTree.Nodes[selStepTreeIndex];
            //----------------------------------End of section. -------------------------==-----------------------
            
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(dir + "/tests/" + this.idText.Text + "/" + this.idText.Text + ".xml");
            for (int i = 0; i < stepTree.Nodes.Count; i++)
            {
                if (this.stepTree.Nodes[i].Checked)
                {
                    int j = i + 1;
                    selStepXpath = "//test/step[" + j.ToString() + "]";
                    XmlNode node = xmlDoc.DocumentElement.SelectNodes(selStepXpath)[0];
                    // A checked step that lacks a disable attribute throws here.
                    if (node.Attributes["disable"].Value == "f") node.Attributes["disable"].Value = "t";
                    else node.Attributes["disable"].Value = "f";
                }
            }
            XmlTextWriter writer = new XmlTextWriter(dir + "/tests/" + this.idText.Text + "/" + this.idText.Text + ".xml", System.Text.Encoding.UTF8);
            writer.Formatting = Formatting.Indented;
            xmlDoc.WriteTo(writer);
            writer.Close();
            this.reloadXmlSteps("//test//step", stepTree.Nodes[0]);
        }
        
        /// <summary>
        /// Colours a step yellow when it lacks conditions: a container when any child has no
        /// condition or an empty one, any other step when it has no condition attribute at all, so
        /// an empty value there counts as set. Nodes are coloured by step position, so the tree
        /// must already match the file.
        /// </summary>
        private void highLightSteps()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(dir + "/tests/" + idText.Text + "/" + idText.Text + ".xml");
            XmlNodeList steps = xmlDoc.DocumentElement.SelectNodes("//test/step");
            for (int i = 0; i < steps.Count; i++)
            {
                if (steps[i].Attributes["type"].Value == "Container")
                {
                    XmlNodeList childSteps = steps[i].ChildNodes;
                    for (int j = 0; j < childSteps.Count; j++)
                    {
                        if (childSteps[j].Attributes["condition"] == null || childSteps[j].Attributes["condition"].Value == "")
                        {
                            this.stepTree.Nodes[i].BackColor = System.Drawing.Color.Yellow;
                            break;
                        }
                    }
                }
                else
                {
                    if (steps[i].Attributes["condition"] == null)
                    {
                        this.stepTree.Nodes[i].BackColor = System.Drawing.Color.Yellow;
                    }
                }
            }
        }

        /// <summary>
        /// Flips the flag and rebuilds the tree; rebuilt nodes start with the default colour, so
        /// turning it off removes the yellow.
        /// </summary>
        private void highlightButton_Click(object sender, EventArgs e)
        {
            this.stepTree.Focus();
            //----------------------------------Added. to ensure proper operation----------------------------------
            if (selStepTreeIndex < stepTree.Nodes.Count) stepTree.SelectedNode = stepTree.Nodes[selStepTreeIndex];
            //----------------------------------End of section. -------------------------==-----------------------
            if (highLightFlag)
            {
                highLightFlag = false;
                this.reloadXmlSteps("//test//step", stepTree.Nodes[0]);
            }
            else
            {
                highLightFlag = true;
                this.reloadXmlSteps("//test//step", stepTree.Nodes[0]);
            }
        }

        private void elementListView_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Any non-empty selection rebuilds the condition list for the first selected row; with
        /// several rows selected and a condition chosen, quick editing is switched off.
        /// </summary>
        private void elementListView_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (this.elementListView.SelectedIndices.Count > 0)
            {
                addConditions();
                if (elementListView.SelectedItems.Count > 1 || elementListView.SelectedItems.Count == 0)
                    if (!this.conditionBox.SelectedItem.ToString().Equals(""))
                    {
                        this.saveDataButton.Enabled = false;
                        this.quickEditText.Enabled = false;
                    }
            }               
        }
    }
}
