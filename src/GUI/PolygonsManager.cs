using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DetectorThinClient.GUI
{
    public partial class PolygonsManager : Form
    {
        private Program owner;

        public PolygonsManager(Program obj)
        {
            owner = obj;
        }
    }
}
