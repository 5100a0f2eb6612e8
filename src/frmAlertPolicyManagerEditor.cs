using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DetectorThinClient
{
    public partial class frmAlertPolicyManagerEditor : Form
    {
        private Program owner;

        public frmAlertPolicyManagerEditor(Program obj, string modelName, int modelIndex)
        {
            owner = obj;
        }
    }
}
