/*
 * Fills the grid once, at construction, from the repository's Models array. Each named model whose
 * AlarmStatus is not "5" has its event read through MDEventClient. It then adds one row per alarm,
 * or one bare row with name and severity when the event lists none.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace DetectorThinClient
{
    /// <summary>
    /// File > Alarms Center: the models whose alarm status is not OK (5), with their severity and
    /// the alarms of their open event, one row per alarm.
    /// </summary>
    public partial class frmErrorsCenter : Form
    {
        private Program owner;

        public frmErrorsCenter(Program obj)
        {
            owner = obj;
            InitializeComponent();
            fillAlarms();
        }

        private void fillAlarms()
        {
            try
            {
                for (int i = 0; i < owner.myDataRepository.Models.Length; i++)
                {
                    ModelProperties model = owner.myDataRepository.Models[i];
                    if (model.Name == null || model.AlarmStatus == "5") continue;
                    // AlarmStatus is parsed as a name or number of EventSeverityLevel. A number
                    // with no member shows as that number, and text that is neither throws.
                    string severity = Enum.Parse(typeof(EventSeverityLevel), model.AlarmStatus).ToString();
                    // The loop index i is passed as the model index, so it must equal the model's
                    // position in Models.
                    MDEventClient ev = new MDEventClient(owner, model.Name, i);
                    if (ev.EventAlarmDetailsList.Length == 0) dgAlarms.Rows.Add(model.Name, severity);
                    foreach (EventAlarmDetails alarm in ev.EventAlarmDetailsList)
                        dgAlarms.Rows.Add(model.Name, severity, alarm.AlarmTypeKey.ToString(), alarm.Key, alarm.StartTimeStamp.ToString(), alarm.TriggerTimeStamp.ToString(), alarm.Description);
                }
            }
            catch (Exception ex)
            {
                // One failing model ends the loop, and models after it get no rows, but the form
                // still opens.
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);
            }
        }
    }
}
