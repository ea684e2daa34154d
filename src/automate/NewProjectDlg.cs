/*
 * Collects a project name and a folder, the folder optionally picked through a browse dialog, and
 * exposes both in public fields once OK succeeds.
 */
using System;
using System.Windows.Forms;

namespace automate
{
    public partial class NewProjectDlg : Form
    {
        public string name;
        public string dirName;

        public NewProjectDlg()
        {
            InitializeComponent();
        }

        private void browseButton_Click(object sender, EventArgs e)
        {
            if (folderDlg.ShowDialog() == DialogResult.OK)
                dirText.Text = folderDlg.SelectedPath;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // If either box is empty, the form stays open, so callers only see OK with both fields
            // set.
            if (String.IsNullOrEmpty(nameText.Text) || String.IsNullOrEmpty(dirText.Text))
            {
                MessageBox.Show("Enter a name and a folder");
                return;
            }
            name = nameText.Text;
            dirName = dirText.Text;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
