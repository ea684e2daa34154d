/*
 * A WinForms editor for dir/functions.xml, in which template elements hold function elements with
 * a name attribute, and each function holds type elements with name and key attributes and enter
 * and verify child texts. Every handler reloads the file from disk, changes the DOM, writes the
 * whole document back as indented UTF-8, and then calls updateFunctionList to rebuild the
 * controls. List box indexes are mapped back to XML nodes by re-running the same XPath queries, so
 * list order must match document order. Saving a type also pushes its enter and verify text into
 * matching element nodes of dir/interface.xml, substituting ${param1} with each element's param
 * attribute.
 */
namespace automate
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Xml;
    using System.Text;

    public class FunctionView : Form
    {
        /// <summary>
        /// Folder that holds functions.xml and interface.xml; paths are built by appending
        /// "/functions.xml" or "/interface.xml".
        /// </summary>
        public string dir;
        private Label label1;
        private TextBox functionNameText;
        private ListBox functionList;
        private Button addFunctionButton;
        private Button deleteFunctionButton;
        private Label label2;
        private TextBox typeText;
        private Button addTypeButton;
        private Button deleteTypeButton;
        private ListBox typeList;
        private Label label3;
        private TextBox enterText;
        private Label label4;
        private TextBox verifyText;
        private Button saveFunctionButton;
        private Button saveTypeButton;
        private TabControl templateTab;
        private TabPage functionTab;
        private TabPage typeTab;
        private Button clearTypeButton;
        private Button clearFunctionButton;
        private IContainer components = null;

        /// <summary>
        /// Only stores the folder and builds the controls; the XML file is first read in the Load
        /// handler.
        /// </summary>
        public FunctionView(string dir)
        {
            this.dir = dir;
            this.InitializeComponent();
        }

        /// <summary>
        /// Rebuilds the function list from disk, clears every text box and the type list, disables
        /// the save and delete buttons, then tries to reselect the previously selected row.
        /// </summary>
        public void updateFunctionList()
        {
            // Captured before Items.Clear, because clearing the list resets SelectedIndex to -1.
            int i = functionList.SelectedIndex;
            functionList.Items.Clear();
            typeList.Items.Clear();
            functionNameText.Clear();
            enterText.Clear();
            verifyText.Clear();
            typeText.Clear();
            deleteTypeButton.Enabled = false;
            saveTypeButton.Enabled = false;
            deleteFunctionButton.Enabled = false;
            saveFunctionButton.Enabled = false;
            XmlDocument doc = new XmlDocument();
            doc.Load(dir + "/functions.xml");
            // Finds function elements at any depth under any template, in document order, so list
            // row j corresponds to node j of this query.
            XmlNodeList functionNodeList = doc.DocumentElement.SelectNodes("//template//function");
            for(int j = 0;j<functionNodeList.Count;j++)
            {
                functionList.Items.Add(functionNodeList[j].Attributes["name"].Value);
            }
            if(functionList.SelectedItem != null)
            {
                string functionName = functionList.SelectedItem.ToString();
                string functionXPath = "//function[@name="+DataDlg.xpathLiteral(functionName)+"]";
                XmlNodeList typeNodeList = doc.DocumentElement.SelectNodes(functionXPath+"//type");
                for(int j=0;j<typeNodeList.Count;j++)
                {
                    typeList.Items.Add(typeNodeList[j].Attributes["name"].Value);
                    XmlTextWriter textWriter = new XmlTextWriter(dir+"/interface.xml",Encoding.UTF8);
                    textWriter.Formatting = Formatting.Indented;
                    doc.WriteTo(textWriter);
                    textWriter.Close();
                }
            }
            // Restores the earlier selection, which fires functionList_SelectedIndexChanged and
            // refills the type tab. If nothing was selected, i is -1 and nothing is selected. If
            // the list shrank, the old index is skipped: with three functions and row 2 deleted,
            // the list has two items, 2 < 2 is false, and nothing is selected.
            if(i<functionList.Items.Count)
                functionList.SelectedIndex = i;
        }

        /// <summary>
        /// Refreshes only the type side for the selected function: it fills functionNameText and
        /// typeList and leaves the function list untouched.
        /// </summary>
        public void updateTypeOnly()
        {
            clearUI();
            XmlDocument doc = new XmlDocument();
            doc.Load(dir + "/functions.xml");
            if (functionList.SelectedItem != null)
            {
                string functionName = functionList.SelectedItem.ToString();
                string functionXPath = "//function[@name=" + DataDlg.xpathLiteral(functionName) + "]";
                // The descendant "//type" query fixes the order of typeList rows.
                // typeList_SelectedIndexChanged and saveTypeButton_Click rebuild the same query
                // and index into it with typeList.SelectedIndex.
                XmlNodeList typeNodeList = doc.DocumentElement.SelectNodes(functionXPath + "//type");
                functionNameText.Text = doc.DocumentElement.SelectNodes(functionXPath)[0].Attributes["name"].Value;
                for (int j = 0; j < typeNodeList.Count; j++)
                    typeList.Items.Add(typeNodeList[j].Attributes["name"].Value);
            }
        }

        /// <summary>
        /// Fills the lists once the form loads, so the dir field must already be set by the
        /// constructor.
        /// </summary>
        private void FunctionView_Load(object sender, EventArgs e)
        {
            updateFunctionList();
        }

        /// <summary>
        /// Adds an empty function element under the first template element. The duplicate-name
        /// check runs before the empty-name check.
        /// </summary>
        private void addFunctionButton_Click(object sender, EventArgs e)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(dir + "/functions.xml");
            string functionName = functionNameText.Text;
            string functionXPath = "//function[@name="+DataDlg.xpathLiteral(functionName)+"]";
            // The XmlNodeList indexer returns null when the query matched nothing, so a null here
            // means no function already has this name.
            if (doc.DocumentElement.SelectNodes(functionXPath)[0] == null)
            {
                if (!string.IsNullOrEmpty(functionName))
                {
                    XmlElement function = doc.CreateElement("function");
                    function.SetAttribute("name", functionName);
                    doc.DocumentElement.SelectNodes("//template")[0].AppendChild(function);
                    XmlTextWriter textWriter = new XmlTextWriter(dir + "/functions.xml", Encoding.UTF8);
                    textWriter.Formatting = Formatting.Indented;
                    doc.WriteTo(textWriter);
                    textWriter.Close();
                    updateFunctionList();
                }
                else
                {
                    MessageBox.Show("Error: Invalid function name");
                }
            }
            else
            {
                MessageBox.Show("Error: Function name already exist");
            }
        }

        /// <summary>
        /// Keeps the delete and save buttons in step with the selection. The else branch runs after
        /// updateFunctionList clears the list or after the clear button sets the selection to null.
        /// </summary>
        private void functionList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (functionList.SelectedItem != null)
            {
                updateTypeOnly();
                deleteFunctionButton.Enabled = true;
                saveFunctionButton.Enabled = true;
            }
            else
            {
                deleteFunctionButton.Enabled = false;
                saveFunctionButton.Enabled = false;
            }
        }

        /// <summary>
        /// Builds a ten-letter key for a new type element. NextDouble lies in [0,1), so 26 * it +
        /// 65, floored, lies in 65..90, which is uppercase A to Z. For example, 0.5 gives floor(13
        /// + 65) = 78, which is 'N'.
        /// </summary>
        private string generateKey()
        {
            int len = 10;
            StringBuilder builder = new StringBuilder();
            Random random = new Random();
            char c;
            for (int i=0;i<len;i++)
            {
                c = Convert.ToChar(Convert.ToInt32(Math.Floor(26 * random.NextDouble() + 65)));
                builder.Append(c);
            }
            return builder.ToString();
        }

        /// <summary>
        /// Appends a new type with a generated key and the current enter and verify texts to the
        /// selected function. It relies on a function being selected, which templateTab_Selected
        /// enforces before the Type tab can be shown.
        /// </summary>
        private void addTypeButton_Click(object sender, EventArgs e)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(dir + "/functions.xml");
            string functionName = functionList.SelectedItem.ToString();
            string xfunction = "//function[@name=" + DataDlg.xpathLiteral(functionName) + "]";
            string typeName = typeText.Text;
            if (doc.DocumentElement.SelectNodes(xfunction+"//type[@name="+DataDlg.xpathLiteral(typeName)+"]")[0] == null)
            {
                if (!string.IsNullOrEmpty(typeName))
                {
                    string key = generateKey();
                    XmlElement type = doc.CreateElement("type");
                    type.SetAttribute("name", typeName);
                    // The key links this type to element nodes in interface.xml, whose function
                    // attribute editInterface matches against it.
                    type.SetAttribute("key", key);
                    XmlElement verify = doc.CreateElement("verify");
                    XmlElement enter = doc.CreateElement("enter");
                    verify.InnerText = verifyText.Text;
                    enter.InnerText = enterText.Text;
                    // The enter child is appended before the verify child; the lookups by name
                    // elsewhere do not depend on this order.
                    type.AppendChild(enter);
                    type.AppendChild(verify);
                    doc.DocumentElement.SelectNodes(xfunction)[0].AppendChild(type);
                    XmlTextWriter textWriter = new XmlTextWriter(dir + "/functions.xml", Encoding.UTF8);
                    textWriter.Formatting = Formatting.Indented;
                    doc.WriteTo(textWriter);
                    textWriter.Close();
                    updateFunctionList();
                }
                else
                {
                    MessageBox.Show("Error: Invalid name");
                }
            }
            else
            {
                MessageBox.Show("Error: Type name already exists");
            }
        }

        /// <summary>
        /// Resets only the type-side controls; the function name box and the button states are left
        /// as they are.
        /// </summary>
        private void clearUI()
        {
            typeList.Items.Clear();
            verifyText.Clear();
            enterText.Clear();
            typeText.Clear();
        }

        /// <summary>
        /// Removes the selected type, found by function name and type name, and then refreshes the
        /// whole form.
        /// </summary>
        private void deleteTypeButton_Click(object sender, EventArgs e)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(dir + "/functions.xml");
            string typeName = typeList.SelectedItem.ToString();
            string functionName = functionList.SelectedItem.ToString();
            if(typeName != null)
            {
                string typeXPath = "//function[@name=" + DataDlg.xpathLiteral(functionName) + "]//type[@name="+DataDlg.xpathLiteral(typeName)+"]";
                if(doc.DocumentElement.SelectNodes(typeXPath)[0] != null)
                {
                    XmlNode typeNode = doc.DocumentElement.SelectNodes(typeXPath)[0];
                    // Only the first node matching both names is removed.
                    typeNode.ParentNode.RemoveChild(typeNode);
                    XmlTextWriter textWriter = new XmlTextWriter(dir + "/functions.xml", Encoding.UTF8);
                    textWriter.Formatting = Formatting.Indented;
                    doc.WriteTo(textWriter);
                    textWriter.Close();
                    updateFunctionList();
                }
            }
        }

        /// <summary>
        /// Loads the selected type's name, enter text and verify text into the text boxes. The type
        /// node is picked by list index, which matches because typeList was filled from the same
        /// XPath query.
        /// </summary>
        private void typeList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(typeList.SelectedItem!=null)
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(dir + "/functions.xml");
                string functionName = functionList.SelectedItem.ToString();
                string functionXPath = "//function[@name=" + DataDlg.xpathLiteral(functionName) + "]";
                XmlNodeList typeNodeList = doc.DocumentElement.SelectNodes(functionXPath + "//type");
                typeText.Text = typeNodeList[typeList.SelectedIndex].Attributes["name"].Value;
                // A type without a verify or enter child clears the matching box instead of
                // leaving text from the previous selection.
                if(typeNodeList[typeList.SelectedIndex]["verify"]!= null)
                    verifyText.Text = typeNodeList[typeList.SelectedIndex]["verify"].InnerText;
                else
                    verifyText.Clear();
                if(typeNodeList[typeList.SelectedIndex]["enter"]!=null)
                    enterText.Text = typeNodeList[typeList.SelectedIndex]["enter"].InnerText;
                else
                    enterText.Clear();
                saveTypeButton.Enabled = true;
                deleteTypeButton.Enabled = true;
            }
            else
            {
                saveTypeButton.Enabled = false;
                deleteTypeButton.Enabled = false;
            }
        }

        /// <summary>
        /// Tab index 1 is the Type tab. Switching back to tab 0 when no function is selected
        /// prevents editing types that belong to no function.
        /// </summary>
        private void templateTab_Selected(object sender, TabControlEventArgs e)
        {
            if(functionList.SelectedItem == null && templateTab.SelectedIndex == 1)
            {
                MessageBox.Show("Select a function");
                templateTab.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Updates dir/interface.xml for every element whose function attribute equals the type's
        /// key. Each element gets the current enter and verify box texts, with every ${param1}
        /// replaced by that element's param attribute. For example, enter text "click ${param1}"
        /// with param "OK" becomes "click OK".
        /// </summary>
        private void editInterface(string key)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(dir + "/interface.xml");
            // The key is placed directly inside single quotes. Keys made by generateKey contain
            // only the letters A to Z.
            XmlNodeList elementList = doc.DocumentElement.SelectNodes("//element[@function='" + key + "']");
            for(int i =0;i<elementList.Count;i++)
            {
                string paramVar = "${param1}";
                    string val = elementList[i].Attributes["param"].Value;
                    string enter = enterText.Text.Replace(paramVar, val);
                    string verify = verifyText.Text.Replace(paramVar, val);
                    elementList[i]["verify"].InnerText=verify;
                    elementList[i]["enter"].InnerText=enter;
            }
            XmlTextWriter textWriter = new XmlTextWriter(dir+"/interface.xml",Encoding.UTF8);
            textWriter.Formatting = Formatting.Indented;
            doc.WriteTo(textWriter);
            textWriter.Close();
        }

        /// <summary>
        /// Renames the selected function. The new name is accepted when it equals the old name or
        /// when no function already has it.
        /// </summary>
        private void saveFunctionButton_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(functionNameText.Text))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(dir + "/functions.xml");
                int i = functionList.SelectedIndex;
                // Picks the node by list index from "//function". This matches the list only while
                // every function lies under a template element in the same order as in
                // updateFunctionList's query.
                XmlNode function = doc.DocumentElement.SelectNodes("//function")[i];
                string oldName = function.Attributes["name"].Value;
                if (oldName == functionNameText.Text || doc.DocumentElement.SelectNodes("//function[@name=" + DataDlg.xpathLiteral(functionNameText.Text) + "]")[0] == null)
                {
                    function.Attributes["name"].Value = functionNameText.Text;
                    XmlTextWriter textWriter = new XmlTextWriter(dir + "/functions.xml", Encoding.UTF8);
                    textWriter.Formatting = Formatting.Indented;
                    doc.WriteTo(textWriter);
                    textWriter.Close();
                    updateFunctionList();
                }
                else
                {
                    MessageBox.Show("Function name already exist");
                }
            }
            else
                MessageBox.Show("Name field is blank");
        }

        /// <summary>
        /// Renames the selected type and replaces its enter and verify texts. The same name check
        /// as for functions applies, limited to the types of the selected function.
        /// </summary>
        private void saveTypeButton_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(typeText.Text))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(dir + "/functions.xml");
                int i = typeList.SelectedIndex;
                string functionName = functionList.SelectedItem.ToString();
                string typeXPath = "//function[@name=" + DataDlg.xpathLiteral(functionName) + "]//type";
                XmlNode type = doc.DocumentElement.SelectNodes(typeXPath)[i];
                string oldName = type.Attributes["name"].Value;
                if (typeText.Text == oldName || doc.DocumentElement.SelectNodes(typeXPath + "[@name=" + DataDlg.xpathLiteral(typeText.Text) + "]")[0] == null)
                {
                    type.Attributes["name"].Value = typeText.Text;
                    // Assumes both enter and verify children exist, as they do for any type
                    // created by addTypeButton_Click.
                    type["enter"].InnerText = enterText.Text;
                    type["verify"].InnerText = verifyText.Text;
                    // interface.xml is rewritten before functions.xml is saved, using the text box
                    // contents rather than the saved node text.
                    editInterface(type.Attributes["key"].Value);
                    XmlTextWriter textWriter = new XmlTextWriter(dir + "/functions.xml", Encoding.UTF8);
                    textWriter.Formatting = Formatting.Indented;
                    doc.WriteTo(textWriter);
                    textWriter.Close();
                    updateFunctionList();
                    // updateFunctionList has reselected the function and refilled typeList, so
                    // setting this index reselects the edited type and reloads its text boxes.
                    typeList.SelectedIndex = i;
                }
                else
                    MessageBox.Show("Type name already exist");
            }
            else
                MessageBox.Show("Type field is blank");
        }

        /// <summary>
        /// Removes the selected function element together with all of its type children.
        /// </summary>
        private void deleteFunctionButton_Click(object sender, EventArgs e)
        {
            if (functionList.SelectedIndex >= 0)
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(dir + "/functions.xml");
                string functionName = functionList.SelectedItem.ToString();
                string functionXPath = "//function[@name=" + DataDlg.xpathLiteral(functionName) + "]";
                XmlNode function = doc.DocumentElement.SelectNodes(functionXPath)[0];
                function.ParentNode.RemoveChild(function);
                XmlTextWriter textWriter = new XmlTextWriter(dir + "/functions.xml", Encoding.UTF8);
                textWriter.Formatting = Formatting.Indented;
                doc.WriteTo(textWriter);
                textWriter.Close();
                updateFunctionList();
            }
        }

        /// <summary>
        /// Setting SelectedItem to null fires typeList_SelectedIndexChanged, which disables the
        /// type save and delete buttons.
        /// </summary>
        private void clearTypeButton_Click(object sender, EventArgs e)
        {
            typeText.Text = "";
            typeList.SelectedItem = null;
            verifyText.Text = "";
            enterText.Text = "";
        }

        /// <summary>
        /// Clearing the selection fires functionList_SelectedIndexChanged, which disables the
        /// function save and delete buttons.
        /// </summary>
        private void clearFunctionButton_Click(object sender, EventArgs e)
        {
            functionNameText.Text = "";
            functionList.SelectedItem = null;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FunctionView));
            this.label1 = new System.Windows.Forms.Label();
            this.functionNameText = new System.Windows.Forms.TextBox();
            this.functionList = new System.Windows.Forms.ListBox();
            this.addFunctionButton = new System.Windows.Forms.Button();
            this.deleteFunctionButton = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.typeText = new System.Windows.Forms.TextBox();
            this.addTypeButton = new System.Windows.Forms.Button();
            this.deleteTypeButton = new System.Windows.Forms.Button();
            this.typeList = new System.Windows.Forms.ListBox();
            this.label3 = new System.Windows.Forms.Label();
            this.enterText = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.verifyText = new System.Windows.Forms.TextBox();
            this.saveFunctionButton = new System.Windows.Forms.Button();
            this.saveTypeButton = new System.Windows.Forms.Button();
            this.templateTab = new System.Windows.Forms.TabControl();
            this.functionTab = new System.Windows.Forms.TabPage();
            this.clearFunctionButton = new System.Windows.Forms.Button();
            this.typeTab = new System.Windows.Forms.TabPage();
            this.clearTypeButton = new System.Windows.Forms.Button();
            this.templateTab.SuspendLayout();
            this.functionTab.SuspendLayout();
            this.typeTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Function Name:";
            // 
            // functionNameText
            // 
            this.functionNameText.Location = new System.Drawing.Point(96, 10);
            this.functionNameText.Name = "functionNameText";
            this.functionNameText.Size = new System.Drawing.Size(330, 20);
            this.functionNameText.TabIndex = 1;
            // 
            // functionList
            // 
            this.functionList.FormattingEnabled = true;
            this.functionList.Location = new System.Drawing.Point(31, 119);
            this.functionList.Name = "functionList";
            this.functionList.Size = new System.Drawing.Size(443, 186);
            this.functionList.TabIndex = 2;
            this.functionList.SelectedIndexChanged += new System.EventHandler(this.functionList_SelectedIndexChanged);
            // 
            // addFunctionButton
            // 
            this.addFunctionButton.Location = new System.Drawing.Point(44, 61);
            this.addFunctionButton.Name = "addFunctionButton";
            this.addFunctionButton.Size = new System.Drawing.Size(91, 23);
            this.addFunctionButton.TabIndex = 3;
            this.addFunctionButton.Text = "Add Function";
            this.addFunctionButton.UseVisualStyleBackColor = true;
            this.addFunctionButton.Click += new System.EventHandler(this.addFunctionButton_Click);
            // 
            // deleteFunctionButton
            // 
            this.deleteFunctionButton.Location = new System.Drawing.Point(326, 61);
            this.deleteFunctionButton.Name = "deleteFunctionButton";
            this.deleteFunctionButton.Size = new System.Drawing.Size(111, 23);
            this.deleteFunctionButton.TabIndex = 4;
            this.deleteFunctionButton.Text = "Delete Function";
            this.deleteFunctionButton.UseVisualStyleBackColor = true;
            this.deleteFunctionButton.Click += new System.EventHandler(this.deleteFunctionButton_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(34, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Type:";
            // 
            // typeText
            // 
            this.typeText.Location = new System.Drawing.Point(43, 7);
            this.typeText.Name = "typeText";
            this.typeText.Size = new System.Drawing.Size(398, 20);
            this.typeText.TabIndex = 6;
            // 
            // addTypeButton
            // 
            this.addTypeButton.Location = new System.Drawing.Point(20, 48);
            this.addTypeButton.Name = "addTypeButton";
            this.addTypeButton.Size = new System.Drawing.Size(75, 23);
            this.addTypeButton.TabIndex = 7;
            this.addTypeButton.Text = "Add Type";
            this.addTypeButton.UseVisualStyleBackColor = true;
            this.addTypeButton.Click += new System.EventHandler(this.addTypeButton_Click);
            // 
            // deleteTypeButton
            // 
            this.deleteTypeButton.Location = new System.Drawing.Point(332, 48);
            this.deleteTypeButton.Name = "deleteTypeButton";
            this.deleteTypeButton.Size = new System.Drawing.Size(75, 23);
            this.deleteTypeButton.TabIndex = 8;
            this.deleteTypeButton.Text = "Delete Type";
            this.deleteTypeButton.UseVisualStyleBackColor = true;
            this.deleteTypeButton.Click += new System.EventHandler(this.deleteTypeButton_Click);
            // 
            // typeList
            // 
            this.typeList.FormattingEnabled = true;
            this.typeList.Location = new System.Drawing.Point(20, 77);
            this.typeList.Name = "typeList";
            this.typeList.Size = new System.Drawing.Size(458, 82);
            this.typeList.TabIndex = 9;
            this.typeList.SelectedIndexChanged += new System.EventHandler(this.typeList_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 195);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "Enter:";
            // 
            // enterText
            // 
            this.enterText.Location = new System.Drawing.Point(50, 192);
            this.enterText.Multiline = true;
            this.enterText.Name = "enterText";
            this.enterText.Size = new System.Drawing.Size(428, 77);
            this.enterText.TabIndex = 11;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 308);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(36, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "Verify:";
            // 
            // verifyText
            // 
            this.verifyText.Location = new System.Drawing.Point(50, 308);
            this.verifyText.Multiline = true;
            this.verifyText.Name = "verifyText";
            this.verifyText.Size = new System.Drawing.Size(428, 77);
            this.verifyText.TabIndex = 13;
            // 
            // saveFunctionButton
            // 
            this.saveFunctionButton.Location = new System.Drawing.Point(180, 61);
            this.saveFunctionButton.Name = "saveFunctionButton";
            this.saveFunctionButton.Size = new System.Drawing.Size(95, 23);
            this.saveFunctionButton.TabIndex = 14;
            this.saveFunctionButton.Text = "Save Changes";
            this.saveFunctionButton.UseVisualStyleBackColor = true;
            this.saveFunctionButton.Click += new System.EventHandler(this.saveFunctionButton_Click);
            // 
            // saveTypeButton
            // 
            this.saveTypeButton.Location = new System.Drawing.Point(177, 48);
            this.saveTypeButton.Name = "saveTypeButton";
            this.saveTypeButton.Size = new System.Drawing.Size(95, 23);
            this.saveTypeButton.TabIndex = 15;
            this.saveTypeButton.Text = "Save Changes";
            this.saveTypeButton.UseVisualStyleBackColor = true;
            this.saveTypeButton.Click += new System.EventHandler(this.saveTypeButton_Click);
            // 
            // templateTab
            // 
            this.templateTab.Controls.Add(this.functionTab);
            this.templateTab.Controls.Add(this.typeTab);
            this.templateTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.templateTab.Location = new System.Drawing.Point(0, 0);
            this.templateTab.Name = "templateTab";
            this.templateTab.SelectedIndex = 0;
            this.templateTab.Size = new System.Drawing.Size(502, 435);
            this.templateTab.TabIndex = 16;
            this.templateTab.Selected += new System.Windows.Forms.TabControlEventHandler(this.templateTab_Selected);
            // 
            // functionTab
            // 
            this.functionTab.Controls.Add(this.clearFunctionButton);
            this.functionTab.Controls.Add(this.functionNameText);
            this.functionTab.Controls.Add(this.label1);
            this.functionTab.Controls.Add(this.addFunctionButton);
            this.functionTab.Controls.Add(this.saveFunctionButton);
            this.functionTab.Controls.Add(this.deleteFunctionButton);
            this.functionTab.Controls.Add(this.functionList);
            this.functionTab.Location = new System.Drawing.Point(4, 22);
            this.functionTab.Name = "functionTab";
            this.functionTab.Padding = new System.Windows.Forms.Padding(3);
            this.functionTab.Size = new System.Drawing.Size(494, 409);
            this.functionTab.TabIndex = 0;
            this.functionTab.Text = "Functions";
            this.functionTab.UseVisualStyleBackColor = true;
            // 
            // clearFunctionButton
            // 
            this.clearFunctionButton.Image = ((System.Drawing.Image)(resources.GetObject("clearFunctionButton.Image")));
            this.clearFunctionButton.Location = new System.Drawing.Point(444, 7);
            this.clearFunctionButton.Name = "clearFunctionButton";
            this.clearFunctionButton.Size = new System.Drawing.Size(30, 23);
            this.clearFunctionButton.TabIndex = 17;
            this.clearFunctionButton.UseVisualStyleBackColor = true;
            this.clearFunctionButton.Click += new System.EventHandler(this.clearFunctionButton_Click);
            // 
            // typeTab
            // 
            this.typeTab.Controls.Add(this.clearTypeButton);
            this.typeTab.Controls.Add(this.verifyText);
            this.typeTab.Controls.Add(this.label4);
            this.typeTab.Controls.Add(this.typeText);
            this.typeTab.Controls.Add(this.label2);
            this.typeTab.Controls.Add(this.saveTypeButton);
            this.typeTab.Controls.Add(this.label3);
            this.typeTab.Controls.Add(this.enterText);
            this.typeTab.Controls.Add(this.addTypeButton);
            this.typeTab.Controls.Add(this.typeList);
            this.typeTab.Controls.Add(this.deleteTypeButton);
            this.typeTab.Location = new System.Drawing.Point(4, 22);
            this.typeTab.Name = "typeTab";
            this.typeTab.Padding = new System.Windows.Forms.Padding(3);
            this.typeTab.Size = new System.Drawing.Size(494, 409);
            this.typeTab.TabIndex = 1;
            this.typeTab.Text = "Type";
            this.typeTab.UseVisualStyleBackColor = true;
            // 
            // clearTypeButton
            // 
            this.clearTypeButton.Image = ((System.Drawing.Image)(resources.GetObject("clearTypeButton.Image")));
            this.clearTypeButton.Location = new System.Drawing.Point(448, 5);
            this.clearTypeButton.Name = "clearTypeButton";
            this.clearTypeButton.Size = new System.Drawing.Size(30, 23);
            this.clearTypeButton.TabIndex = 16;
            this.clearTypeButton.UseVisualStyleBackColor = true;
            this.clearTypeButton.Click += new System.EventHandler(this.clearTypeButton_Click);
            // 
            // FunctionView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(502, 435);
            this.Controls.Add(this.templateTab);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FunctionView";
            this.Text = "FunctionView";
            this.Load += new System.EventHandler(this.FunctionView_Load);
            this.templateTab.ResumeLayout(false);
            this.functionTab.ResumeLayout(false);
            this.functionTab.PerformLayout();
            this.typeTab.ResumeLayout(false);
            this.typeTab.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
