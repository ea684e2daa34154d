/*
 * Lists the functions in datafunct.xml and shows a text box for each param of the chosen one. On
 * Insert it returns the function name and typed values, in param order, through selName and
 * paramValues with DialogResult OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace automate
{
    public partial class UseDataFunctDlg : Form
    {
        public string selName;
        public List<string> paramValues;
        /// <summary>
        /// Kept so a list index maps back to its funct element.
        /// </summary>
        private XmlNodeList functs;
        private List<TextBox> paramBoxes = new List<TextBox>();

        public UseDataFunctDlg(string dir)
        {
            InitializeComponent();
            XmlDocument doc = new XmlDocument();
            doc.Load(dir + "/datafunct.xml");
            functs = doc.DocumentElement.SelectNodes("//funct");
            foreach (XmlNode funct in functs)
                functList.Items.Add(funct.Attributes["name"].Value);
        }

        //a box for each parameter of the chosen function
        private void functList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Disposing a control also takes it out of the collection, so the loop runs from the
            // last index down.
            for (int i = paramTable.Controls.Count - 1; i >= 0; i--)
                paramTable.Controls[i].Dispose();
            paramTable.Controls.Clear();
            paramBoxes.Clear();
            if (functList.SelectedIndex < 0)
                return;
            // Only direct param children, in document order, so box order matches paramValues
            // order.
            foreach (XmlNode param in functs[functList.SelectedIndex].SelectNodes("param"))
            {
                Label label = new Label();
                label.Text = param.Attributes["name"].Value;
                TextBox box = new TextBox();
                box.Width = 200;
                paramTable.Controls.Add(label);
                paramTable.Controls.Add(box);
                paramBoxes.Add(box);
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            if (functList.SelectedIndex < 0)
            {
                MessageBox.Show("Select a function");
                return;
            }
            selName = functList.SelectedItem.ToString();
            paramValues = new List<string>();
            foreach (TextBox box in paramBoxes)
                paramValues.Add(box.Text);
            // selName and paramValues are set only on this path, so they stay null unless the
            // result is OK.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
