using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DetectorThinClient.GUI
{
    public partial class CustomerMessages : Form
    {
        private Program owner;

        public CustomerMessages(Program obj)
        {
            owner = obj;
        }
    }
}
