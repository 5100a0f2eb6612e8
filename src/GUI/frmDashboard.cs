/*
 * Shows one model's status, alarm status and last record time, and the current value and units of
 * each variable whose role is not 0. All values are read once while the form is built and are not
 * refreshed.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace DetectorThinClient.GUI
{
    // the model's status and each variable's current value
    public partial class frmDashboard : Form
    {
        private Program owner;

        public frmDashboard(Program obj, string modelName, int modelIndex)
        {
            owner = obj;
            InitializeComponent();
            this.Text = "Dashboard - " + modelName;
            try
            {
                // Its return value is ignored; the call is made for its effect on the repository
                // before the model is read.
                owner.myDataRepository.getVarScemanticName(modelIndex, "");
                ModelProperties model = owner.myDataRepository.Models[modelIndex];
                lblStatus.Text = "Status: " + Enum.GetName(typeof(ModelStatus), model.Status);
                // AlarmStatus is parsed as a string into EventSeverityLevel; a value that does not
                // parse throws, and the catch leaves the last-record label and the grid empty.
                lblAlarm.Text = "Alarm status: " + Enum.Parse(typeof(EventSeverityLevel), model.AlarmStatus).ToString();
                lblLastRecord.Text = "Last record: " + model.LastRecordTimeStamp.ToString("yyyy/MM/dd HH:mm:ss");
                // A variable with an empty SemanticName is listed under its Name.
                foreach (ModelVariable v in model.Variables)
                    if (v.VarRole != 0)
                        dgValues.Rows.Add(v.SemanticName == "" ? v.Name : v.SemanticName, v.CurrentValue, v.Units);
            }
            catch (Exception ex)
            {
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);
            }
        }
    }
}
