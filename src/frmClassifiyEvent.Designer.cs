namespace DetectorThinClient
{
    partial class frmClassifiyEvent
    {
        private void InitializeComponent()
        {
            this.lblPending = new System.Windows.Forms.Label();
            this.lblTrigger = new System.Windows.Forms.Label();
            this.lblClosing = new System.Windows.Forms.Label();
            this.lblClassified = new System.Windows.Forms.Label();
            this.lblEvents = new System.Windows.Forms.Label();
            this.lblSystem = new System.Windows.Forms.Label();
            this.lblClassification = new System.Windows.Forms.Label();
            this.lblGroup = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblPatterns = new System.Windows.Forms.Label();
            this.lblPendingTimeStamp = new System.Windows.Forms.Label();
            this.lblTriggerTimeStamp = new System.Windows.Forms.Label();
            this.lblClosingTimeStamp = new System.Windows.Forms.Label();
            this.lblClassificationTime = new System.Windows.Forms.Label();
            this.MultiSelectList = new System.Windows.Forms.ListBox();
            this.txtSystemDescription = new System.Windows.Forms.TextBox();
            this.txtUserClassification = new System.Windows.Forms.TextBox();
            this.cmbEventGroupClassification = new System.Windows.Forms.ComboBox();
            this.txtUserDescription = new System.Windows.Forms.TextBox();
            this.patternstext = new System.Windows.Forms.TextBox();
            this.cmbPatterns = new System.Windows.Forms.ComboBox();
            this.btnAddPattern = new System.Windows.Forms.Button();
            this.lblPatternInfo = new System.Windows.Forms.Label();
            this.cbOverwrite = new System.Windows.Forms.CheckBox();
            this.cbIgrnorExistingStatus = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblPending
            // 
            this.lblPending.Location = new System.Drawing.Point(12, 12);
            this.lblPending.Size = new System.Drawing.Size(110, 20);
            this.lblPending.Text = "Pending";
            // 
            // lblTrigger
            // 
            this.lblTrigger.Location = new System.Drawing.Point(262, 12);
            this.lblTrigger.Size = new System.Drawing.Size(80, 20);
            this.lblTrigger.Text = "Triggered";
            // 
            // lblClosing
            // 
            this.lblClosing.Location = new System.Drawing.Point(12, 36);
            this.lblClosing.Size = new System.Drawing.Size(110, 20);
            this.lblClosing.Text = "Closed";
            // 
            // lblClassified
            // 
            this.lblClassified.Location = new System.Drawing.Point(262, 36);
            this.lblClassified.Size = new System.Drawing.Size(80, 20);
            this.lblClassified.Text = "Classified";
            // 
            // lblEvents
            // 
            this.lblEvents.Location = new System.Drawing.Point(12, 62);
            this.lblEvents.Size = new System.Drawing.Size(110, 20);
            this.lblEvents.Text = "Events";
            // 
            // lblSystem
            // 
            this.lblSystem.Location = new System.Drawing.Point(12, 114);
            this.lblSystem.Size = new System.Drawing.Size(110, 20);
            this.lblSystem.Text = "System description";
            // 
            // lblClassification
            // 
            this.lblClassification.Location = new System.Drawing.Point(12, 142);
            this.lblClassification.Size = new System.Drawing.Size(110, 20);
            this.lblClassification.Text = "Classification";
            // 
            // lblGroup
            // 
            this.lblGroup.Location = new System.Drawing.Point(262, 142);
            this.lblGroup.Size = new System.Drawing.Size(80, 20);
            this.lblGroup.Text = "Event group";
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(12, 170);
            this.lblDescription.Size = new System.Drawing.Size(110, 20);
            this.lblDescription.Text = "Description";
            // 
            // lblPatterns
            // 
            this.lblPatterns.Location = new System.Drawing.Point(12, 238);
            this.lblPatterns.Size = new System.Drawing.Size(110, 20);
            this.lblPatterns.Text = "Patterns";
            // 
            // lblPendingTimeStamp
            // 
            this.lblPendingTimeStamp.Location = new System.Drawing.Point(125, 12);
            this.lblPendingTimeStamp.Name = "lblPendingTimeStamp";
            this.lblPendingTimeStamp.Size = new System.Drawing.Size(130, 20);
            // 
            // lblTriggerTimeStamp
            // 
            this.lblTriggerTimeStamp.Location = new System.Drawing.Point(345, 12);
            this.lblTriggerTimeStamp.Name = "lblTriggerTimeStamp";
            this.lblTriggerTimeStamp.Size = new System.Drawing.Size(130, 20);
            // 
            // lblClosingTimeStamp
            // 
            this.lblClosingTimeStamp.Location = new System.Drawing.Point(125, 36);
            this.lblClosingTimeStamp.Name = "lblClosingTimeStamp";
            this.lblClosingTimeStamp.Size = new System.Drawing.Size(130, 20);
            // 
            // lblClassificationTime
            // 
            this.lblClassificationTime.Location = new System.Drawing.Point(345, 36);
            this.lblClassificationTime.Name = "lblClassificationTime";
            this.lblClassificationTime.Size = new System.Drawing.Size(130, 20);
            // 
            // MultiSelectList
            // 
            this.MultiSelectList.Location = new System.Drawing.Point(125, 60);
            this.MultiSelectList.Name = "MultiSelectList";
            this.MultiSelectList.Size = new System.Drawing.Size(380, 43);
            // 
            // txtSystemDescription
            // 
            this.txtSystemDescription.Location = new System.Drawing.Point(125, 111);
            this.txtSystemDescription.Name = "txtSystemDescription";
            this.txtSystemDescription.ReadOnly = true;
            this.txtSystemDescription.Size = new System.Drawing.Size(380, 20);
            // 
            // txtUserClassification
            // 
            this.txtUserClassification.Location = new System.Drawing.Point(125, 139);
            this.txtUserClassification.Name = "txtUserClassification";
            this.txtUserClassification.Size = new System.Drawing.Size(120, 20);
            // 
            // cmbEventGroupClassification
            // 
            this.cmbEventGroupClassification.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEventGroupClassification.Location = new System.Drawing.Point(345, 139);
            this.cmbEventGroupClassification.Name = "cmbEventGroupClassification";
            this.cmbEventGroupClassification.Size = new System.Drawing.Size(160, 21);
            // 
            // txtUserDescription
            // 
            this.txtUserDescription.Location = new System.Drawing.Point(125, 167);
            this.txtUserDescription.Multiline = true;
            this.txtUserDescription.Name = "txtUserDescription";
            this.txtUserDescription.Size = new System.Drawing.Size(380, 60);
            // 
            // patternstext
            // 
            this.patternstext.Location = new System.Drawing.Point(125, 235);
            this.patternstext.Multiline = true;
            this.patternstext.Name = "patternstext";
            this.patternstext.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.patternstext.Size = new System.Drawing.Size(120, 80);
            // 
            // cmbPatterns
            // 
            this.cmbPatterns.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPatterns.Location = new System.Drawing.Point(262, 235);
            this.cmbPatterns.Name = "cmbPatterns";
            this.cmbPatterns.Size = new System.Drawing.Size(60, 21);
            this.cmbPatterns.SelectedIndexChanged += new System.EventHandler(this.cmbPatterns_SelectedIndexChanged);
            // 
            // btnAddPattern
            // 
            this.btnAddPattern.Location = new System.Drawing.Point(330, 234);
            this.btnAddPattern.Name = "btnAddPattern";
            this.btnAddPattern.Size = new System.Drawing.Size(75, 23);
            this.btnAddPattern.Text = "Add";
            this.btnAddPattern.Click += new System.EventHandler(this.btnAddPattern_Click);
            // 
            // lblPatternInfo
            // 
            this.lblPatternInfo.Location = new System.Drawing.Point(262, 262);
            this.lblPatternInfo.Name = "lblPatternInfo";
            this.lblPatternInfo.Size = new System.Drawing.Size(243, 110);
            // 
            // cbOverwrite
            // 
            this.cbOverwrite.Location = new System.Drawing.Point(12, 380);
            this.cbOverwrite.Name = "cbOverwrite";
            this.cbOverwrite.Size = new System.Drawing.Size(230, 20);
            this.cbOverwrite.Text = "Overwrite an existing classification";
            // 
            // cbIgrnorExistingStatus
            // 
            this.cbIgrnorExistingStatus.Location = new System.Drawing.Point(262, 380);
            this.cbIgrnorExistingStatus.Name = "cbIgrnorExistingStatus";
            this.cbIgrnorExistingStatus.Size = new System.Drawing.Size(243, 20);
            this.cbIgrnorExistingStatus.Text = "Record the change in DetectorChanges";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(349, 410);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 25);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(430, 410);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Text = "Cancel";
            // 
            // frmClassifiyEvent
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(517, 447);
            this.Controls.Add(this.lblPending);
            this.Controls.Add(this.lblTrigger);
            this.Controls.Add(this.lblClosing);
            this.Controls.Add(this.lblClassified);
            this.Controls.Add(this.lblEvents);
            this.Controls.Add(this.lblSystem);
            this.Controls.Add(this.lblClassification);
            this.Controls.Add(this.lblGroup);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblPatterns);
            this.Controls.Add(this.lblPendingTimeStamp);
            this.Controls.Add(this.lblTriggerTimeStamp);
            this.Controls.Add(this.lblClosingTimeStamp);
            this.Controls.Add(this.lblClassificationTime);
            this.Controls.Add(this.MultiSelectList);
            this.Controls.Add(this.txtSystemDescription);
            this.Controls.Add(this.txtUserClassification);
            this.Controls.Add(this.cmbEventGroupClassification);
            this.Controls.Add(this.txtUserDescription);
            this.Controls.Add(this.patternstext);
            this.Controls.Add(this.cmbPatterns);
            this.Controls.Add(this.btnAddPattern);
            this.Controls.Add(this.lblPatternInfo);
            this.Controls.Add(this.cbOverwrite);
            this.Controls.Add(this.cbIgrnorExistingStatus);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmClassifiyEvent";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Classify event";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblPending;
        private System.Windows.Forms.Label lblTrigger;
        private System.Windows.Forms.Label lblClosing;
        private System.Windows.Forms.Label lblClassified;
        private System.Windows.Forms.Label lblEvents;
        private System.Windows.Forms.Label lblSystem;
        private System.Windows.Forms.Label lblClassification;
        private System.Windows.Forms.Label lblGroup;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblPatterns;
        public System.Windows.Forms.Label lblPendingTimeStamp;
        public System.Windows.Forms.Label lblTriggerTimeStamp;
        public System.Windows.Forms.Label lblClosingTimeStamp;
        public System.Windows.Forms.Label lblClassificationTime;
        public System.Windows.Forms.ListBox MultiSelectList;
        public System.Windows.Forms.TextBox txtSystemDescription;
        public System.Windows.Forms.TextBox txtUserClassification;
        public System.Windows.Forms.ComboBox cmbEventGroupClassification;
        public System.Windows.Forms.TextBox txtUserDescription;
        public System.Windows.Forms.TextBox patternstext;
        private System.Windows.Forms.ComboBox cmbPatterns;
        private System.Windows.Forms.Button btnAddPattern;
        private System.Windows.Forms.Label lblPatternInfo;
        private System.Windows.Forms.CheckBox cbOverwrite;
        public System.Windows.Forms.CheckBox cbIgrnorExistingStatus;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
