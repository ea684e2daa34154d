/*
 * Prompts for a test ID and, when the box isn't empty, stores it in name and closes with OK.
 */
using System;
using System.Windows.Forms;

namespace automate
{
    public partial class NewTestID : Form
    {
        public string name;

        public NewTestID()
        {
            InitializeComponent();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(idText.Text))
            {
                MessageBox.Show("Enter an ID");
                return;
            }
            name = idText.Text;
            // Callers should read name only after OK.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
