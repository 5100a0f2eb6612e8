using System;
using System.Windows.Forms;

namespace DetectorThinClient
{
    public partial class ChartsViewer : UserControl
    {
        private void updateColorBox() { }
        private void displayEventsBar() { }
        private void saveVarsScaleFormat() { }
        private void displayRawDataCharts(bool makePDF) { }
        private void displayCorrRawDataCharts(bool makePDF) { }
        private void displayBarDistributionChart(bool makePDF, bool yaslog) { }
        private void displayBarDistributionChartFixTime(bool makePDF, bool yaslog) { }
        private void theChart_MouseMovePlotArea_1(object sender, MouseEventArgs e) { }
        private void btnColorVar1_Click(object sender, EventArgs e) { }
        private void btnColorVar2_Click(object sender, EventArgs e) { }
        private void btnColorVar3_Click(object sender, EventArgs e) { }
        private void btnColorVar4_Click(object sender, EventArgs e) { }
        private void tmrRequestChart_Tick(object sender, EventArgs e) { }
    }
}
