/*
 * Fills a read-only grid with the text messages that the map currently selects. It asks the map
 * form for them once, when this form loads.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Message = DetectorThinClient.GUI.Messages.Message;

namespace DetectorThinClient.GUI
{
    /// <summary>Messages: the text messages of EDS_Text.HistoryMessages that the map filter chooses.</summary>
    public partial class CustomerMessages : Form
    {
        private Program owner;

        public CustomerMessages(Program obj)
        {
            owner = obj;
            InitializeComponent();
        }

        private void CustomerMessages_Load(object sender, EventArgs e)
        {
            try
            {
                // Passes the map's current filter, which the Map Filters dialog sets to
                // "triggered" or "", so the list matches the map. Values go into the columns in
                // designer order.
                foreach (Message m in owner.fMap.getOpenMessages(owner.fMap._where))
                    dgMessages.Rows.Add(m.get_id(), m.getTimeStamp_Reporting(), m.getAddress(), m.getEventDescription(), m.getseverity(), m.getLat(), m.getLon());
            }
            catch (Exception ex)
            {
                // A failure partway through leaves the rows already added in the grid.
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);
            }
        }
    }
}
