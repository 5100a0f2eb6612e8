/*
 * Lists a model's rule logic strings and binds its variables collection to a grid, opening on the
 * tab the caller asks for; on an exception the form opens with whatever loaded before it.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace DetectorThinClient.GUI
{
    // the model's rules (tab 0) and variables (tab 1)
    public partial class frmMDDetector : Form
    {
        private Program owner;

        public frmMDDetector(Program obj, bool readOnly, string modelName, int modelIndex, int tab)
        {
            owner = obj;
            InitializeComponent();
            this.Text = "Detector - " + modelName;
            try
            {
                // loads the model's variables and rules when they are not loaded yet
                owner.myDataRepository.getVarScemanticName(modelIndex, "");
                ModelProperties model = owner.myDataRepository.Models[modelIndex];
                foreach (ModelRule r in model.Rules)
                    lbRules.Items.Add(r.Logic);
                // readOnly affects only the variables grid; when it is false, edits go straight
                // into the bound objects of model.Variables.
                dgVariables.ReadOnly = readOnly;
                dgVariables.DataSource = model.Variables;
                // Set last, so the requested tab is selected only when loading succeeded;
                // otherwise the Rules tab stays selected.
                tabControl1.SelectedIndex = tab;
            }
            catch (Exception ex)
            {
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);
            }
        }
    }
}
