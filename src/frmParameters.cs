/*
 * Shows the ModelProperties at modelIndex in a PropertyGrid that the designer sets disabled, so
 * values show but cannot be edited. An index outside Models is logged, and the grid stays empty.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace DetectorThinClient
{
    // the model's properties, read-only
    public partial class frmParameters : Form
    {
        private Program owner;

        public frmParameters(Program obj, string modelName, int modelIndex)
        {
            owner = obj;
            InitializeComponent();
            this.Text = "Parameters - " + modelName;
            try
            {
                pgModel.SelectedObject = owner.myDataRepository.Models[modelIndex];
            }
            catch (Exception ex)
            {
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);
            }
        }
    }
}
