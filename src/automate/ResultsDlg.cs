/*
 * Lists each result node's start date, status and trimmed text, and on selection shows the file
 * names in that result's report folder under the test directory.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace automate
{
    public partial class ResultsDlg : Form
    {
        private XmlNodeList results;
        private string dir;
        private string id;

        public ResultsDlg(XmlNodeList results, string dir, string id)
        {
            InitializeComponent();
            this.results = results;
            this.dir = dir;
            this.id = id;
            foreach (XmlNode result in results)
                resultList.Items.Add(new ListViewItem(new string[] { result.Attributes["start_date"].Value, result.Attributes["status"].Value, result.InnerText.Trim() }));
        }

        private void resultList_SelectedIndexChanged(object sender, EventArgs e)
        {
            fileList.Items.Clear();
            if (resultList.SelectedIndices.Count == 0)
                return;
            // The row index matches the node index because rows were added in node order; for
            // example, text " r1 " gives dir/tests/id/reports/r1.
            string reportDir = dir + "/tests/" + id + "/reports/" + results[resultList.SelectedIndices[0]].InnerText.Trim();
            // A missing folder leaves the file list empty.
            if (Directory.Exists(reportDir))
                foreach (string file in Directory.GetFiles(reportDir))
                    fileList.Items.Add(Path.GetFileName(file));
        }
    }
}
