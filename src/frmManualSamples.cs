/*
 * Lists the named models in a drop-down. Each selection replaces the grid's DataSource with the
 * table that DataForm.ReadTable returns for that model and query.
 */
using System;
using System.Windows.Forms;

namespace DetectorThinClient
{
    /// <summary>File > Manual Samples: the chosen model's ManualQualitySamples, newest first.</summary>
    public partial class frmManualSamples : Form
    {
        private Program owner;

        public frmManualSamples(Program obj)
        {
            owner = obj;
            InitializeComponent();
            foreach (ModelProperties model in owner.myDataRepository.Models)
                if (model.Name != null) cmbModels.Items.Add(model.Name);
        }

        private void cmbModels_SelectedIndexChanged(object sender, EventArgs e)
        {
            // cmbModels.Text is the chosen name, because the list is drop-down only and nothing
            // can be typed.
            dgSamples.DataSource = DataForm.ReadTable(owner, cmbModels.Text, "SELECT * from ManualQualitySamples with(nolock) order by TimeStamp desc");
        }
    }
}
