using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DetectorThinClient.GUI
{
    public partial class frmSpatialModelView : Form
    {
        private Program owner;

        public frmSpatialModelView(Program obj)
        {
            owner = obj;
        }
    }
}
