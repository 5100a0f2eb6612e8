using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DetectorThinClient
{
    public partial class frmManualSamples : Form
    {
        private Program owner;

        public frmManualSamples(Program obj)
        {
            owner = obj;
        }
    }
}
