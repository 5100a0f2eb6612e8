using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DetectorThinClient.GUI
{
    public partial class frmMDDetector : Form
    {
        private Program owner;

        public frmMDDetector(Program obj, bool readOnly, string modelName, int modelIndex, int tab)
        {
            owner = obj;
        }
    }
}
