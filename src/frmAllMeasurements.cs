using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DetectorThinClient
{
    public partial class frmAllMeasurements : Form
    {
        private Program owner;

        public frmAllMeasurements(Program obj)
        {
            owner = obj;
        }
    }
}
