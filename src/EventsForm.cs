/*
 * Lists a model's ModelEvents rows in a read-only grid, newest PendingTimeStamp first. The rows
 * are read through DataForm.ReadTable on the catalog named after the model.
 */
using System;
using System.Windows.Forms;

namespace DetectorThinClient
{
    // the model's ModelEvents, newest first
    public partial class EventsForm : Form
    {
        private Program owner;

        public EventsForm(Program obj, string modelName, int modelIndex)
        {
            owner = obj;
            InitializeComponent();
            this.Text = "Historical events - " + modelName;
            // If the query fails, ReadTable logs it and the grid stays empty.
            dgEvents.DataSource = DataForm.ReadTable(owner, modelName, "Select Id, EventStatus, Severity, PendingTimeStamp, TriggerTimeStamp, CloseTimeStamp, UserClassification, SystemClassification, EventGroupClassification from ModelEvents with(nolock) order by PendingTimeStamp desc");
        }
    }
}
