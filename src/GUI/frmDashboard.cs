using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DetectorThinClient.GUI
{
    public partial class frmDashboard : Form
    {
        private Program owner;

        public frmDashboard(Program obj, string modelName, int modelIndex)
        {
            owner = obj;
        }
    }
}
