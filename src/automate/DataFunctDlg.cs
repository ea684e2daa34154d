/*
 * Edits the function list kept in datafunct.xml under the project folder, where each funct element
 * has a name attribute and one param child per parameter. No copy is held in memory: every handler
 * loads the file, changes the document and passes it to save, which writes it and rebuilds
 * functList. List positions follow the document order of the //funct query, so the handlers find
 * the node to edit or delete by indexing that same query with the list's selected index.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace automate
{
    public partial class DataFunctDlg : Form
    {
        /// <summary>
        /// Project folder; every read and write goes to datafunct.xml inside it.
        /// </summary>
        private string dir;

        public DataFunctDlg(string dir)
        {
            InitializeComponent();
            this.dir = dir;
            updateFunctList();
        }

        private void updateFunctList()
        {
            functList.Items.Clear();
            XmlDocument doc = new XmlDocument();
            doc.Load(dir + "/datafunct.xml");
            foreach (XmlNode funct in doc.DocumentElement.SelectNodes("//funct"))
                functList.Items.Add(funct.Attributes["name"].Value);
        }

        private void save(XmlDocument doc)
        {
            XmlTextWriter writer = new XmlTextWriter(dir + "/datafunct.xml", Encoding.UTF8);
            writer.Formatting = Formatting.Indented;
            doc.WriteTo(writer);
            writer.Close();
            updateFunctList();
        }

        //refuses an empty name or one that another function holds; index is the function being edited, else -1
        private bool isValidName(int index)
        {
            if (String.IsNullOrEmpty(nameText.Text))
            {
                MessageBox.Show("Error: Invalid function name");
                return false;
            }
            // IndexOf matches the whole text exactly against the list entries. Example: with
            // entries a and b, editing index 1 and keeping b finds 1 and passes, while typing a
            // finds 0 and is refused; adding passes -1, so any match is refused.
            int found = functList.Items.IndexOf(nameText.Text);
            if (found >= 0 && found != index)
            {
                MessageBox.Show("Error: Function name already exist");
                return false;
            }
            return true;
        }

        private void setParams(XmlDocument doc, XmlNode funct)
        {
            // Emptying InnerXml drops the old param children so the text box replaces them fully.
            // Lines are trimmed and blank ones skipped: lines ' x ', '' and 'y' give two params, x
            // and y.
            funct.InnerXml = "";
            foreach (string line in paramText.Lines)
            {
                if (line.Trim() == "")
                    continue;
                XmlElement param = doc.CreateElement("param");
                param.SetAttribute("name", line.Trim());
                funct.AppendChild(param);
            }
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(dir + "/datafunct.xml");
            if (!isValidName(-1))
                return;
            XmlElement funct = doc.CreateElement("funct");
            funct.SetAttribute("name", nameText.Text);
            setParams(doc, funct);
            doc.DocumentElement.AppendChild(funct);
            save(doc);
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            int i = functList.SelectedIndex;
            XmlDocument doc = new XmlDocument();
            doc.Load(dir + "/datafunct.xml");
            // The index is tested first, so with nothing selected the handler returns without
            // showing a message.
            if (i < 0 || !isValidName(i))
                return;
            XmlNode funct = doc.DocumentElement.SelectNodes("//funct")[i];
            funct.Attributes["name"].Value = nameText.Text;
            setParams(doc, funct);
            save(doc);
            // save rebuilt the list and lost the selection; setting it again raises
            // SelectedIndexChanged, which reloads the fields from the written file.
            functList.SelectedIndex = i;
        }

        private void deleteButton_Click(object sender, EventArgs e)
        {
            int i = functList.SelectedIndex;
            if (i < 0)
                return;
            XmlDocument doc = new XmlDocument();
            doc.Load(dir + "/datafunct.xml");
            XmlNode funct = doc.DocumentElement.SelectNodes("//funct")[i];
            funct.ParentNode.RemoveChild(funct);
            save(doc);
            nameText.Clear();
            paramText.Clear();
        }

        private void functList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns when nothing is selected, such as after the list has been rebuilt.
            if (functList.SelectedIndex < 0)
                return;
            XmlDocument doc = new XmlDocument();
            doc.Load(dir + "/datafunct.xml");
            XmlNode funct = doc.DocumentElement.SelectNodes("//funct")[functList.SelectedIndex];
            nameText.Text = funct.Attributes["name"].Value;
            paramText.Clear();
            // Each param gets a trailing line break, so the box ends in an empty line, which
            // setParams skips on the next save.
            foreach (XmlNode param in funct.SelectNodes("param"))
                paramText.AppendText(param.Attributes["name"].Value + Environment.NewLine);
        }
    }
}
