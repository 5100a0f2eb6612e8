using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DetectorThinClient
{
    public partial class frmParameters : Form
    {
        private Program owner;

        public frmParameters(Program obj, string modelName, int modelIndex)
        {
            owner = obj;
        }
    }
}
