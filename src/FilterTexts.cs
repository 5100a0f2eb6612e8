using System;
using System.Threading;
using System.Windows.Forms;

namespace DetectorThinClient
{
    /// <summary>
    /// Map Filters: stations and text messages on the map, and which messages (those of triggered
    /// text-detector events, or those reported in the last two days). OK rebuilds the map.
    /// </summary>
    public partial class FilterTexts : Form
    {
        private Program owner;

        public FilterTexts(Program obj)
        {
            owner = obj;
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                owner.fMap._where = rbTriggered.Checked ? "triggered" : "";
                if (Messagesbx.Checked) owner.fMap.getOpenMessages(owner.fMap._where);
                owner.fMap.ShowMap();
            }
            catch (Exception ex)
            {
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);
            }
            DialogResult = DialogResult.OK;
        }
    }
}
