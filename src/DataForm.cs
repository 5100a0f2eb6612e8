using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DetectorThinClient
{
    public partial class DataForm : Form
    {
        private Program owner;

        public DataForm(Program obj, int modelIndex, string modelName)
        {
            owner = obj;
        }
    }
}
