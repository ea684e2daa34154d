/*
 * Shows the given stations by name with the first preselected, and on Run stores the chosen
 * station and sets run to 1 before closing with OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace automate
{
    public partial class RunDlg : Form
    {
        public Station selStation;
        public int run;
        private List<Station> stations;

        public RunDlg(List<Station> stations)
        {
            InitializeComponent();
            this.stations = stations;
            foreach (Station station in stations)
                stationList.Items.Add(station.name);
            // An empty list stays unselected, so Run only prompts.
            if (stationList.Items.Count > 0)
                stationList.SelectedIndex = 0;
        }

        private void runButton_Click(object sender, EventArgs e)
        {
            if (stationList.SelectedIndex < 0)
            {
                MessageBox.Show("Select a run station");
                return;
            }
            // List positions match the stations list because items were added in the same order.
            selStation = stations[stationList.SelectedIndex];
            run = 1;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
