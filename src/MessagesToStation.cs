using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DetectorThinClient
{
    public partial class MessagesToStation : Form
    {
        private Program owner;

        public MessagesToStation(Program obj, List<string> stationsWithMessages)
        {
            owner = obj;
        }
    }
}
