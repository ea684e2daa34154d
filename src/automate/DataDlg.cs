/*
 * Builds and saves named conditions for a set of interface elements. The form shows one row per
 * element in elementList, each with a label and a multiline text box. On load it reads
 * interface.xml from dir and matches each element by its name attribute to one of the selXpath
 * expressions. It can prefill the boxes from existing condition children. Saving reloads the file,
 * adds or updates one condition child under each matched node, writes the file back and closes the
 * form. The function button inserts an @funct call into whichever text box has focus.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;


namespace automate
{
    public partial class DataDlg : Form
    {
        /// <summary>
        /// One row is built per node here, and each node must carry a name attribute, which is
        /// shown as the row label and used to match against selXpath.
        /// </summary>
        private List<XmlNode> elementList;
        private String dir;
        public string mode;

        /// <summary>
        /// XPath expressions evaluated against the document root of interface.xml; only the first
        /// node each one selects is used.
        /// </summary>
        private List<String> selXpath;
        /// <summary>
        /// Condition name as it was when the form loaded; a save of a loaded condition finds the
        /// existing element by this name, so a rename replaces its name attribute instead of adding
        /// a duplicate.
        /// </summary>
        private String prevText;

        private List<Label> elementNameLabel;
        private List<TextBox> elementTextBox;

        /// <summary>
        /// True when editing an existing condition: the name box starts with loadedName, the text
        /// boxes are filled from the file, and saving renames or updates in place.
        /// </summary>
        private Boolean isLoaded;
        /// <summary>
        /// Key given to condition elements that are newly created while editing a loaded condition;
        /// brand-new conditions get a freshly generated key instead.
        /// </summary>
        private String conditionKey;

        public DataDlg(String dir, List<XmlNode> elementList, List<String> selXpath, String conditionKey, Boolean isLoaded = false,String loadedName = "")
        {
            InitializeComponent();

            this.elementList = elementList;
            this.dir = dir;
            this.selXpath = selXpath;
            mode = "not saved";
            this.isLoaded = isLoaded;
            if (isLoaded)
            {
                //condition key will always be present if condition is loaded
                conditionText.Text = loadedName;
            }
            this.conditionKey = conditionKey;
        }

        //Generate the key for the condition element
        private String generateKey()
        {
            Int32 length = 10;//random string of 10 characters

            StringBuilder builder = new StringBuilder();
            Random random = new Random();

            char ch;
            for (int i = 0; i < length; i++)
            {
                // NextDouble is in [0,1), so 26 * it + 65 floors to 65..90 and each character is
                // an uppercase A to Z.
                ch = Convert.ToChar(Convert.ToInt32(Math.Floor(26 * random.NextDouble() + 65)));
                builder.Append(ch);
            }

            return builder.ToString();
        }

        //build an XPath string literal that stays valid for any quote characters
        internal static String xpathLiteral(String value)
        {
            // A null value is treated as the empty string and comes back as ''.
            if (value == null)
                value = "";
            if (!value.Contains("'"))
                return "'" + value + "'";
            if (!value.Contains("\""))
                return "\"" + value + "\"";
            // When both quote kinds occur, each single quote splits the literal: a'b"c becomes
            // concat('a',"'",'b"c').
            return "concat('" + value.Replace("'", "',\"'\",'") + "')";
        }

        //get a list of indices of elementList that reference xpaths in selXpath list
        private List<int> getIndexList(XmlDocument xmlDoc)
        {
            List<int> indices = new List<int>();

            for (int i = 0; i < elementList.Count; i++)
            {
                for (int j = 0; j < selXpath.Count; j++)
                {
                    // For element i, every xpath j whose first selected node has the same name is
                    // recorded. Load reads the result by element position, so it needs exactly one
                    // match per element, in element order.
                    if (xmlDoc.DocumentElement.SelectNodes(selXpath[j])[0].Attributes["name"].Value.Equals(elementList[i].Attributes["name"].Value))
                        indices.Add(j);
                }
            }

            return indices;
        }

        private void DataDlg_Load(object sender, EventArgs e)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, external resources referenced by the file are not fetched while
            // loading.
            doc.XmlResolver = null;
            doc.Load(dir + "/interface.xml");

            //create array of labesl and textboxes for display
            elementNameLabel = new List<Label>();
            elementTextBox = new List<TextBox>();

            //set row and column count of table
            elementTable.RowCount = 1;
            elementTable.ColumnCount = 2;

            //add column styles
            elementTable.ColumnStyles.Add(new ColumnStyle());
            elementTable.ColumnStyles.Add(new ColumnStyle());

            //add row styles to each row
            elementTable.RowStyles.Add(new RowStyle());

            // indexList[i] is the selXpath position for element i, used below to find that
            // element's existing condition.
            List<int> indexList = getIndexList(doc);

            for (int i = 0; i < elementList.Count(); i++)
            {
                XmlNode node = elementList[i];
                Label name = new Label();
                TextBox box = new TextBox();
                box.Multiline = true;
                box.Size = new System.Drawing.Size(300, 100);
                box.ScrollBars = ScrollBars.Vertical;
                box.AcceptsTab = true;

                name.Text =node.Attributes["name"].Value;

                //if isLoaded, then retrieve the data of the condition element
                if (isLoaded)
                {
                    String conditionName = conditionText.Text;
                    // SelectNodes(...)[0] yields null when nothing matches, so a missing condition
                    // leaves the box empty.
                    if (doc.DocumentElement.SelectNodes(selXpath[indexList[i]] + "/condition[@name=" + xpathLiteral(conditionName) + "]")[0] != null)
                    {
                        XmlNode temp = doc.DocumentElement.SelectNodes(selXpath[indexList[i]] + "/condition[@name=" + xpathLiteral(conditionName) + "]")[0];
                        box.Text = temp.InnerText;
                    }
                }

                elementNameLabel.Add(name);
                elementTextBox.Add(box);
                
            }

            for (int i = 0; i < elementNameLabel.Count(); i++)
            {
                // RowCount starts at 1 and is raised before each add, so elements fill rows 1
                // onward. For example, 3 elements end with RowCount 4 and controls in rows 1 to 3.
                elementTable.RowCount++;

                RowStyle rowStyle = new RowStyle(SizeType.AutoSize);
                elementTable.RowStyles.Add(rowStyle);

                //add all controls to the TableLayoutPanel
                elementTable.Controls.Add(this.elementNameLabel[i], 0, elementTable.RowCount - 1);
                elementTable.Controls.Add(this.elementTextBox[i], 1, elementTable.RowCount - 1);
            }

            //now show all controls
            for (int i = 0; i < elementNameLabel.Count(); i++)
            {
                elementNameLabel[i].Show();
                elementTextBox[i].Show();
            }

            //store previous condition name for processing
            prevText = conditionText.Text;

        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            // An empty name only shows a message and writes nothing.
            if (!String.IsNullOrEmpty(conditionText.Text))
            {

                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(dir + "/interface.xml");

                int index = 0;
                //get the indices of selXpaths that need to be modified
                List<int> indexList = getIndexList(doc);

                // One key is shared by every condition element created in this save.
                String key = generateKey();

                for (int i = 0; i < selXpath.Count(); i++)
                {
                    // Only xpaths matched to some element are touched; IndexOf maps the xpath back
                    // to the text box of that element.
                    if (indexList.Contains(i))
                    {
                        //the box of the element that this xpath selects
                        index = indexList.IndexOf(i);
                        //if not a loaded condition, add if not exist, else modify
                        //if loaded, modify if exist, else add new
                        if (!isLoaded)
                        {
                            // For a new condition, an existing child with the same name is
                            // overwritten rather than duplicated, and it keeps its old key.
                            if (doc.DocumentElement.SelectNodes(selXpath[i] + "/condition[@name=" + xpathLiteral(conditionText.Text) + "]")[0] == null)
                            {
                                XmlNode parent = doc.DocumentElement.SelectNodes(selXpath[i])[0];
                                XmlElement elem = doc.CreateElement("condition");
                                elem.InnerText = elementTextBox[index].Text;
                                elem.SetAttribute("name", conditionText.Text);
                                elem.SetAttribute("key", key);
                                parent.AppendChild(elem);
                            }
                            else
                            {
                                XmlNode temp = doc.DocumentElement.SelectNodes(selXpath[i] + "/condition[@name=" + xpathLiteral(conditionText.Text) + "]")[0];
                                temp.InnerText = elementTextBox[index].Text;
                            }
                        }
                        //if is loaded
                        else
                        {
                            // Looks up the name the condition had at load time, so a renamed
                            // condition is found and renamed here.
                            XmlNode temp = doc.DocumentElement.SelectNodes(selXpath[i] + "/condition[@name=" + xpathLiteral(prevText) + "]")[0];
                            if (temp != null)
                            {
                                temp.Attributes["name"].Value = conditionText.Text;
                                temp.InnerText = elementTextBox[index].Text;
                            }
                            else
                            {
                                /*
                                 * add new. condition name does not exist because it has been modifed
                                 * but keep in mind that the indexList has the data of the condition elements
                                 * therefore this is just adding new
                                 */
                                XmlNode parent = doc.DocumentElement.SelectNodes(selXpath[i])[0];
                                XmlElement elem = doc.CreateElement("condition");
                                elem.InnerText = elementTextBox[index].Text;
                                elem.SetAttribute("name", conditionText.Text);
                                // Children created while editing a loaded condition reuse the
                                // caller's key, so every element's child for this condition
                                // carries the same key.
                                elem.SetAttribute("key", conditionKey);
                                parent.AppendChild(elem);
                            }


                        }

                    }
                }

                // Set before writing, so the caller can read it after the form closes.
                mode = "saved";
                // The whole reloaded document, including any changes, overwrites interface.xml as
                // indented UTF-8.
                XmlTextWriter writer = new XmlTextWriter(dir + "/interface.xml", Encoding.UTF8);
                writer.Formatting = Formatting.Indented;
                doc.WriteTo(writer);
                writer.Close();

                Close();
            }
            else
            {
                MessageBox.Show("Enter a name");
            }
        }

        /* insert function at position of cursor */
        private void functButton_Click(object sender, EventArgs e)
        {
            UseDataFunctDlg ufd = new UseDataFunctDlg(dir);
            if (ufd.ShowDialog() != DialogResult.OK)
                return;

            // The call is built as @funct(name.py "v1","v2"). For example, selName calc with
            // values 1 and x gives @funct(calc.py "1","x").
            String toInsert = "@funct(" + ufd.selName + ".py ";
            for (int i = 0; i < ufd.paramValues.Count; i++)
            {
                String value = ufd.paramValues[i];
                toInsert = toInsert + "\"" + value + "\",";
            }

            // Drops the trailing comma. With no parameters it drops the space after .py instead,
            // giving @funct(calc.py).
            toInsert = toInsert.Remove(toInsert.Length - 1);
            toInsert += ")";

            for (int i = 0; i < elementTextBox.Count; i++)
            {
                // Only the text box that is the form's ActiveControl receives the text, at its
                // caret position. If none is active, nothing is inserted.
                if (elementTextBox[i] == ActiveControl)
                {
                    String text = elementTextBox[i].Text;
                    elementTextBox[i].Text = text.Insert(elementTextBox[i].SelectionStart, toInsert);
                    break;
                }
            }
        }
    }
}
