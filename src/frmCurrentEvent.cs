/*
 * Shows one model's open event when the window is built. The constructor reads the event through
 * MDEventClient, then fills the label and the alarm grid from it in one pass, with no later
 * refresh.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace DetectorThinClient
{
    // the model's open event and its alarms
    public partial class frmCurrentEvent : Form
    {
        private Program owner;

        public frmCurrentEvent(Program obj, string modelName, int modelIndex)
        {
            owner = obj;
            InitializeComponent();
            this.Text = "Current event - " + modelName;
            try
            {
                MDEventClient ev = new MDEventClient(owner, modelName, modelIndex);
                // An EventId of -1 leaves the grid empty and skips every step below.
                if (ev.EventId == -1)
                {
                    lblEvent.Text = modelName + " has no open event";
                    return;
                }
                // A trigger time in 1950 or earlier, such as the DateTime default of year 1, reads
                // as pending.
                lblEvent.Text = "Event " + ev.EventId + (ev.TriggerTimeStamp.Year > 1950 ? ", triggered " + ev.TriggerTimeStamp.ToString("yyyy/MM/dd HH:mm:ss") : ", pending");
                foreach (EventAlarmDetails a in ev.EventAlarmDetailsList)
                    dgAlarms.Rows.Add(a.AlarmTypeKey.ToString(), a.Key, a.StartTimeStamp.ToString("yyyy/MM/dd HH:mm:ss"), a.TriggerTimeStamp.ToString("yyyy/MM/dd HH:mm:ss"), a.Description);
            }
            catch (Exception ex)
            {
                // Any failure is logged, and the window still opens with whatever rows were added
                // before it.
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);
            }
        }
    }
}
