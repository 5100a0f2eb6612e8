using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DetectorThinClient
{
    public partial class frmServerReports : Form
    {
        private Program owner;

        public frmServerReports(Program obj, int mode)
        {
            owner = obj;
        }
    }
}
