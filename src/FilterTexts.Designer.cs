namespace DetectorThinClient
{
    partial class FilterTexts
    {
        private void InitializeComponent()
        {
            this.Modelsbx = new System.Windows.Forms.CheckBox();
            this.Messagesbx = new System.Windows.Forms.CheckBox();
            this.rbTriggered = new System.Windows.Forms.RadioButton();
            this.rbLastDays = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Modelsbx
            // 
            this.Modelsbx.Checked = true;
            this.Modelsbx.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Modelsbx.Location = new System.Drawing.Point(12, 12);
            this.Modelsbx.Name = "Modelsbx";
            this.Modelsbx.Size = new System.Drawing.Size(260, 22);
            this.Modelsbx.Text = "Stations";
            // 
            // Messagesbx
            // 
            this.Messagesbx.Location = new System.Drawing.Point(12, 40);
            this.Messagesbx.Name = "Messagesbx";
            this.Messagesbx.Size = new System.Drawing.Size(260, 22);
            this.Messagesbx.Text = "Text messages";
            // 
            // rbTriggered
            // 
            this.rbTriggered.Checked = true;
            this.rbTriggered.Location = new System.Drawing.Point(30, 68);
            this.rbTriggered.Name = "rbTriggered";
            this.rbTriggered.Size = new System.Drawing.Size(260, 22);
            this.rbTriggered.Text = "Messages of triggered events";
            // 
            // rbLastDays
            // 
            this.rbLastDays.Location = new System.Drawing.Point(30, 94);
            this.rbLastDays.Name = "rbLastDays";
            this.rbLastDays.Size = new System.Drawing.Size(260, 22);
            this.rbLastDays.Text = "Messages of the last two days";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(207, 128);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FilterTexts
            // 
            this.AcceptButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(294, 165);
            this.Controls.Add(this.Modelsbx);
            this.Controls.Add(this.Messagesbx);
            this.Controls.Add(this.rbTriggered);
            this.Controls.Add(this.rbLastDays);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FilterTexts";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Map Filters";
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.CheckBox Modelsbx;
        public System.Windows.Forms.CheckBox Messagesbx;
        private System.Windows.Forms.RadioButton rbTriggered;
        private System.Windows.Forms.RadioButton rbLastDays;
        private System.Windows.Forms.Button btnOK;
    }
}
