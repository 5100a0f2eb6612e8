using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DetectorThinClient.GUI
{
    /// <summary>
    /// Info > Legend: what each alarm status means, with its colour in the models grid and its map
    /// icon, and the station types whose icon folders the map uses.
    /// </summary>
    public partial class LegendGui : Form
    {
        private static readonly string[] meanings = { "Model is off", "Low severity alarm", "Medium severity alarm", "High severity alarm", "No communication", "OK, no alarm" };
        private static readonly string[] icons = { "poweroff.png", "low.png", "med.png", "high.png", "comm.png", "ok.png" };
        // the row colours of frmMap.UpdateModelsGrid
        private static readonly Color[] colors = { Color.Empty, Color.Yellow, Color.Orange, Color.Red, Color.Empty, Color.Empty };
        // frmMap.StationTypeFolderName of the types 1-7
        private static readonly string[] stationTypes = { "Regular Station", "ResIn", "ResOut", "external pump", "Battary Operated", "Pressure Reducer", "local pump" };

        public LegendGui()
        {
            InitializeComponent();
            for (int i = 0; i < meanings.Length; i++)
            {
                dgAlarmStatus.Rows.Add(i.ToString(), ((EventSeverityLevel)i).ToString(), meanings[i], icons[i]);
                dgAlarmStatus.Rows[i].DefaultCellStyle.BackColor = colors[i];
            }
            for (int i = 0; i < stationTypes.Length; i++)
                dgStationTypes.Rows.Add((i + 1).ToString(), stationTypes[i]);
        }
    }
}
