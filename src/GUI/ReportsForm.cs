using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DetectorThinClient.GUI
{
    public partial class ReportsForm : Form
    {
        private Program owner;

        public ReportsForm(Program obj, int modelIndex, string modelName)
        {
            owner = obj;
        }
    }
}
