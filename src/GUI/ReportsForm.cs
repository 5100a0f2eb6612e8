/*
 * Builds a table for one model comparing user classifications of its events with system
 * classifications over a chosen span, and shows which events lie behind a clicked count. Each Show
 * creates a User2SystemClass with the two filter flags, adds the model, sets both dates, then
 * calls GetData before its sums and drilldowngrid are read.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace DetectorThinClient.GUI
{
    // user versus system classification of the model's events in a span
    public partial class ReportsForm : Form
    {
        private Program owner;
        private string modelname;
        /// <summary>
        /// Stays null until the first Show, so clicks before that do nothing.
        /// </summary>
        private User2SystemClass u2s;

        public ReportsForm(Program obj, int modelIndex, string modelName)
        {
            owner = obj;
            modelname = modelName;
            InitializeComponent();
            this.Text = "Reports - " + modelName;
            // The default span is the month up to opening, e.g. opened on 15 March at 10:00 it
            // runs from 15 February at 10:00.
            dtTo.Value = DateTime.Now;
            dtFrom.Value = DateTime.Now.AddMonths(-1);
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            try
            {
                // A new instance on each Show takes the checkbox states at the moment of the
                // click.
                u2s = new User2SystemClass(owner, cbUserOnly.Checked, cbMismatch.Checked);
                u2s.AddModel(modelname);
                u2s.FromDate = dtFrom.Value;
                u2s.ToDate = dtTo.Value;
                dgReport.DataSource = u2s.GetData();
                lblSums.Text = "Total: " + u2s.totalsum + "   Matching: " + u2s.diagonalsum + "   Not classified: " + u2s.notclassifiedsum;
                // Clears the previous cell's events, which belong to the old table.
                lblEvents.Text = "";
            }
            catch (Exception ex)
            {
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);
            }
        }

        // the events counted in the clicked cell (column 0 is the U/S label)
        private void dgReport_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a header click, so header clicks are ignored.
            if (u2s != null && e.RowIndex >= 0 && e.ColumnIndex > 0)
                lblEvents.Text = "Events: " + u2s.drilldowngrid[e.RowIndex, e.ColumnIndex - 1];
        }
    }
}
