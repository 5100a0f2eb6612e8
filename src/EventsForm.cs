using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DetectorThinClient
{
    public partial class EventsForm : Form
    {
        private Program owner;

        public EventsForm(Program obj, string modelName, int modelIndex)
        {
            owner = obj;
        }
    }
}
