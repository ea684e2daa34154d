/*
 * Edits the run stations kept as station elements in runareas.xml under the given folder. Each
 * handler loads the file afresh, changes it and writes it back through save, which rebuilds the
 * list box, so list position i names the i-th station element in document order. Add and Save
 * Changes check the fields with isValidStation, then copy them onto an element with setStation.
 * Picking a station copies its attributes back into the fields.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace automate
{
    public partial class RunAreaDlg : Form
    {
        /// <summary>
        /// Folder of runareas.xml; the file is reread for every action instead of being kept in
        /// memory.
        /// </summary>
        private string dir;

        public RunAreaDlg(string dir)
        {
            InitializeComponent();
            this.dir = dir;
            // runareas.xml must already exist with a root element here, since the list is filled
            // before the dialog shows.
            updateStationList();
        }

        private void updateStationList()
        {
            stationList.Items.Clear();
            XmlDocument doc = new XmlDocument();
            doc.Load(dir + "/runareas.xml");
            // Uses the same //station query as the handlers, so list index and element index stay
            // aligned.
            foreach (XmlNode station in doc.DocumentElement.SelectNodes("//station"))
                stationList.Items.Add(station.Attributes["name"].Value);
        }

        //refuses an empty folder, an empty name or one that another station holds; index is the station being edited, else -1
        private bool isValidStation(int index)
        {
            if (String.IsNullOrEmpty(dirText.Text))
            {
                MessageBox.Show("Enter the station's folder");
                return false;
            }
            if (String.IsNullOrEmpty(nameText.Text))
            {
                MessageBox.Show("Error: Invalid station name");
                return false;
            }
            // The list holds the station names. For example, re-saving station 2 under its own
            // name finds 2, equal to index, and passes, while adding with index -1 fails on any
            // existing name.
            int found = stationList.Items.IndexOf(nameText.Text);
            if (found >= 0 && found != index)
            {
                MessageBox.Show("Error: Station name already exist");
                return false;
            }
            return true;
        }

        //writes every attribute, and makes the station's folder and an empty final.xml where they are missing
        private void setStation(XmlElement station)
        {
            station.SetAttribute("name", nameText.Text);
            station.SetAttribute("dir", dirText.Text);
            station.SetAttribute("os", osText.Text);
            station.SetAttribute("method", methodBox.Text);
            // Only the SFTP method keeps the connection fields; Local writes them as empty
            // strings, clearing values left from an earlier SFTP setting.
            bool sftp = methodBox.Text == "SFTP";
            station.SetAttribute("ftphost", sftp ? hostText.Text : "");
            station.SetAttribute("ftpport", sftp ? portText.Text : "");
            station.SetAttribute("ftpuser", sftp ? userText.Text : "");
            station.SetAttribute("ftppass", sftp ? passText.Text : "");
            station.SetAttribute("ftpdir", sftp ? ftpDirText.Text : "");
            // CreateDirectory leaves an existing folder alone, and the stream from File.Create is
            // closed at once so the new file isn't held open.
            Directory.CreateDirectory(dirText.Text);
            if (!File.Exists(dirText.Text + "/final.xml"))
                File.Create(dirText.Text + "/final.xml").Close();
        }

        private void save(XmlDocument doc)
        {
            XmlTextWriter writer = new XmlTextWriter(dir + "/runareas.xml", Encoding.UTF8);
            writer.Formatting = Formatting.Indented;
            doc.WriteTo(writer);
            writer.Close();
            // Rebuilding the list after the write clears the selection, which callers wanting to
            // keep it must set again.
            updateStationList();
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            if (!isValidStation(-1))
                return;
            XmlDocument doc = new XmlDocument();
            doc.Load(dir + "/runareas.xml");
            XmlElement station = doc.CreateElement("station");
            setStation(station);
            doc.DocumentElement.AppendChild(station);
            save(doc);
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            int i = stationList.SelectedIndex;
            // Passing i lets the edited station keep its own name.
            if (i < 0 || !isValidStation(i))
                return;
            XmlDocument doc = new XmlDocument();
            doc.Load(dir + "/runareas.xml");
            setStation((XmlElement)doc.DocumentElement.SelectNodes("//station")[i]);
            save(doc);
            // Reselects the saved station, which also reloads the fields from the element just
            // written.
            stationList.SelectedIndex = i;
        }

        private void deleteButton_Click(object sender, EventArgs e)
        {
            int i = stationList.SelectedIndex;
            if (i < 0)
                return;
            XmlDocument doc = new XmlDocument();
            doc.Load(dir + "/runareas.xml");
            XmlNode station = doc.DocumentElement.SelectNodes("//station")[i];
            station.ParentNode.RemoveChild(station);
            save(doc);
        }

        private void stationList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips the -1 index, which the SelectNodes lookup below can't map to an element.
            if (stationList.SelectedIndex < 0)
                return;
            XmlDocument doc = new XmlDocument();
            doc.Load(dir + "/runareas.xml");
            XmlNode station = doc.DocumentElement.SelectNodes("//station")[stationList.SelectedIndex];
            // Every attribute is read directly, so each station needs all nine that setStation
            // writes.
            nameText.Text = station.Attributes["name"].Value;
            dirText.Text = station.Attributes["dir"].Value;
            osText.Text = station.Attributes["os"].Value;
            methodBox.Text = station.Attributes["method"].Value;
            hostText.Text = station.Attributes["ftphost"].Value;
            portText.Text = station.Attributes["ftpport"].Value;
            userText.Text = station.Attributes["ftpuser"].Value;
            passText.Text = station.Attributes["ftppass"].Value;
            ftpDirText.Text = station.Attributes["ftpdir"].Value;
        }

        private void browseButton_Click(object sender, EventArgs e)
        {
            if (folderDlg.ShowDialog() == DialogResult.OK)
                dirText.Text = folderDlg.SelectedPath;
        }
    }
}
