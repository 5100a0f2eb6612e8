using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DetectorThinClient
{
    public partial class frmCurrentEvent : Form
    {
        private Program owner;

        public frmCurrentEvent(Program obj, string modelName, int modelIndex)
        {
            owner = obj;
        }
    }
}
