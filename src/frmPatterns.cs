using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DetectorThinClient
{
    public partial class frmPatterns : Form
    {
        private Program owner;

        public frmPatterns(Program obj, PatternsManager patternsManager)
        {
            owner = obj;
        }
    }
}
