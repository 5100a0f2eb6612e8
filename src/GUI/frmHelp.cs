/*
 * Fills the About dialog's version label with the executing assembly's four-part version number
 * when the form is built.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace DetectorThinClient.GUI
{
    /// <summary>Info > About: the program's name and version.</summary>
    public partial class frmHelp : Form
    {
        public frmHelp()
        {
            InitializeComponent();
            lblVersion.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }
    }
}
