using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DetectorThinClient
{
    public partial class PresetTimeSelection : Form
    {
        private Program owner;
        public bool ExitandSave;
        public string timename = "";
        public DateTime startD;
        public DateTime endD;

        public PresetTimeSelection(Program obj)
        {
            owner = obj;
        }
    }
}
