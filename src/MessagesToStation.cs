using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DetectorThinClient
{
    /// <summary>
    /// Messages to Sensors: the stations that have open text-detector events, from the live list
    /// the main window fills while it builds the map; refreshed each time the window is shown.
    /// </summary>
    public partial class MessagesToStation : Form
    {
        private Program owner;
        private List<string> stations;

        public MessagesToStation(Program obj, List<string> stationsWithMessages)
        {
            owner = obj;
            stations = stationsWithMessages;
            InitializeComponent();
        }

        private void MessagesToStation_VisibleChanged(object sender, EventArgs e)
        {
            if (!Visible) return;
            lstStations.Items.Clear();
            lstStations.Items.AddRange(stations.ToArray());
        }
    }
}
