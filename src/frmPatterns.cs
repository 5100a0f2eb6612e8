/*
 * Loads PatternsManager's Patterns array into the list box at construction. Picking an entry asks
 * getPatternInfo for that entry's text and shows it in the read-only multiline box.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace DetectorThinClient
{
    /// <summary>File > Patterns: the signal patterns A-Q and the potential causes of the chosen one.</summary>
    public partial class frmPatterns : Form
    {
        private Program owner;
        private PatternsManager patterns;

        public frmPatterns(Program obj, PatternsManager patternsManager)
        {
            owner = obj;
            patterns = patternsManager;
            InitializeComponent();
            lstPatterns.Items.AddRange(patterns.Patterns);
        }

        private void lstPatterns_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A WinForms TextBox breaks lines only on Environment.NewLine, so each bare \n is
                // widened first.
                txtPatternInfo.Text = patterns.getPatternInfo(lstPatterns.Text).Replace("\n", Environment.NewLine);
            }
            catch (Exception ex)
            {
                // Exceptions, including any from getPatternInfo, are logged, and the box keeps its
                // previous text.
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);
            }
        }
    }
}
