using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DetectorThinClient
{
    public partial class frmClassifiyEvent : Form
    {
        private Program owner;
        public TextBox txtSystemDescription = new TextBox();
        public TextBox txtUserDescription = new TextBox();
        public Label lblPendingTimeStamp = new Label();
        public Label lblTriggerTimeStamp = new Label();
        public Label lblClosingTimeStamp = new Label();
        public Label lblClassificationTime = new Label();
        public TextBox txtUserClassification = new TextBox();
        public ListBox MultiSelectList = new ListBox();
        public TextBox patternstext = new TextBox();
        public ComboBox cmbEventGroupClassification = new ComboBox();
        public CheckBox cbIgrnorExistingStatus = new CheckBox();
        public bool SingleClass;
        public string LastClassification = "";
        public bool ExistandUpdate;
        public bool Overwrite;
        public string userdetails_xml_text = "";
        public int Classification { get; set; }

        public void composeXML()
        {
        }

        public frmClassifiyEvent(ref Program obj, int mode, int modelIndex)
        {
            owner = obj;
        }
    }
}
