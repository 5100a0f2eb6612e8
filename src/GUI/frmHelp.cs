using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DetectorThinClient.GUI
{
    public partial class frmHelp : Form
    {
        private Program owner;

        public frmHelp()
        {

        }
    }
}
