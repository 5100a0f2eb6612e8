using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DetectorThinClient
{
    public partial class frmErrorsCenter : Form
    {
        private Program owner;

        public frmErrorsCenter(Program obj)
        {
            owner = obj;
        }
    }
}
