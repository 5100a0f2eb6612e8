using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DetectorThinClient
{
    public partial class FilterTexts : Form
    {
        private Program owner;
        public CheckBox Modelsbx = new CheckBox();
        public CheckBox Messagesbx = new CheckBox();

        public FilterTexts(Program obj)
        {
            owner = obj;
            Modelsbx.Checked = true;
        }
    }
}
