/*
 * Shows one model's charts in a centred window titled "Charts - " plus the model name, with a
 * ChartsViewer filling the form; the constructor passes the owner, model name, model index and
 * isMSG straight to it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DetectorThinClient
{
    /// <summary>The charts window of a model: a ChartsViewer filling the form.</summary>
    public partial class ChartsForm : Form
    {
        private Program owner;
        private ChartsViewer chartsViewer;

        public ChartsForm(Program obj, int modelIndex, string modelName, int isMSG)
        {
            InitializeComponent();
            owner = obj;
            Text = "Charts - " + modelName;
            chartsViewer = new ChartsViewer(owner, modelName, modelIndex, isMSG);
            chartsViewer.Dock = DockStyle.Fill;
            Controls.Add(chartsViewer);
        }
    }
}
