using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DetectorThinClient
{
    public partial class ChartsForm : Form
    {
        private Program owner;

        public ChartsForm(Program obj, int modelIndex, string modelName, int isMSG)
        {
            owner = obj;
        }
    }
}
