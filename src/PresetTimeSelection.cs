/*
 * Turns the chosen list entry into a start time and an end time when OK is pressed. It leaves
 * them, with the entry's text, in public fields for the caller to read after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DetectorThinClient
{
    /// <summary>Offers named time windows ending now; OK hands the chosen one to the chart window.</summary>
    public partial class PresetTimeSelection : Form
    {
        private Program owner;
        public bool ExitandSave;
        public string timename = "";
        public DateTime startD;
        public DateTime endD;

        public PresetTimeSelection(Program obj)
        {
            InitializeComponent();
            owner = obj;
            lstTimes.SelectedIndex = 0;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Both ends come from one reading of the clock, so "Last week" at 10:00 gives a
                // start seven days earlier at 10:00.
                endD = DateTime.Now;
                switch (lstTimes.SelectedIndex)
                {
                    case 0: startD = endD.AddHours(-1); break;
                    case 1: startD = endD.AddDays(-1); break;
                    case 2: startD = endD.AddDays(-7); break;
                    // Index 3, "Last month", uses AddMonths, which clamps to the month's end: 31
                    // March gives the last day of February.
                    default: startD = endD.AddMonths(-1); break;
                }
                timename = lstTimes.SelectedItem.ToString();
                ExitandSave = true;
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, 5, System.Threading.Thread.CurrentThread.Name);
            }
        }
    }
}
