using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace DetectorThinClient
{
    /// <summary>
    /// Shows an event for the operator to classify: its times and descriptions, its
    /// classification and event group, a free description and the signal shapes (patterns A-Q)
    /// seen. Save sets ExistandUpdate; the caller then writes the classification.
    /// </summary>
    public partial class frmClassifiyEvent : Form
    {
        private Program owner;
        private PatternsManager patterns;
        /// <summary>One event is classified (mode 1): its description and patterns are kept in UserDetails.</summary>
        public bool SingleClass;
        public string LastClassification = "";
        /// <summary>True when the operator saved, false when the dialog was cancelled.</summary>
        public bool ExistandUpdate;
        /// <summary>An event already classified may be classified again.</summary>
        public bool Overwrite;
        public string userdetails_xml_text = "";
        public int Classification { get; set; }

        public frmClassifiyEvent(ref Program obj, int mode, int modelIndex)
        {
            InitializeComponent();
            owner = obj;
            SingleClass = mode == 1;
            Text = "Classify event - " + owner.myDataRepository.Models[modelIndex].Name;
            cmbEventGroupClassification.Items.AddRange(Enum.GetNames(typeof(Definitions.EventGroupClassification)));
            patterns = new PatternsManager(owner);
            cmbPatterns.Items.AddRange(patterns.Patterns);
        }

        /// <summary>Puts the operator's description and patterns (one per line of patternstext) into the UserDetails XML.</summary>
        public void composeXML()
        {
            try
            {
                userdetails_xml_text = new XElement("UserDetails",
                    new XElement("UserFreeText", txtUserDescription.Text),
                    new XElement("Patterns", patternstext.Lines.Where(l => l.Trim() != "").Select(l => new XElement("Pattern", l.Trim())))).ToString(SaveOptions.DisableFormatting);
            }
            catch (Exception ex)
            {
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, 5, System.Threading.Thread.CurrentThread.Name);
            }
        }

        /// <summary>Shows the potential causes of the chosen shape.</summary>
        private void cmbPatterns_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblPatternInfo.Text = patterns.getPatternInfo(cmbPatterns.Text);
        }

        private void btnAddPattern_Click(object sender, EventArgs e)
        {
            if (cmbPatterns.SelectedIndex == -1 || patternstext.Lines.Contains(cmbPatterns.Text)) return;
            patternstext.AppendText((patternstext.Text.Trim() == "" ? "" : Environment.NewLine) + cmbPatterns.Text);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            int classification;
            if (!int.TryParse(txtUserClassification.Text.Trim(), out classification))
            {
                MessageBox.Show("Please enter the classification as a number.");
                return;
            }
            Classification = classification;
            Overwrite = cbOverwrite.Checked;
            ExistandUpdate = true;
            DialogResult = DialogResult.OK;
        }
    }
}
