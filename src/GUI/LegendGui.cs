using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DetectorThinClient.GUI
{
    public partial class LegendGui : Form
    {
        private Program owner;

        public LegendGui()
        {

        }
    }
}
