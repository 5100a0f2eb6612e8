namespace DetectorThinClient.GUI
{
    partial class frmDashboard
    {
        private void InitializeComponent()
        {
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblAlarm = new System.Windows.Forms.Label();
            this.lblLastRecord = new System.Windows.Forms.Label();
            this.dgValues = new System.Windows.Forms.DataGridView();
            this.colVariable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUnits = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgValues)).BeginInit();
            this.SuspendLayout();
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(12, 9);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(360, 20);
            // 
            // lblAlarm
            // 
            this.lblAlarm.Location = new System.Drawing.Point(12, 32);
            this.lblAlarm.Name = "lblAlarm";
            this.lblAlarm.Size = new System.Drawing.Size(360, 20);
            // 
            // lblLastRecord
            // 
            this.lblLastRecord.Location = new System.Drawing.Point(12, 55);
            this.lblLastRecord.Name = "lblLastRecord";
            this.lblLastRecord.Size = new System.Drawing.Size(360, 20);
            // 
            // dgValues
            // 
            this.dgValues.AllowUserToAddRows = false;
            this.dgValues.AllowUserToDeleteRows = false;
            this.dgValues.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgValues.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colVariable,
            this.colValue,
            this.colUnits});
            this.dgValues.Location = new System.Drawing.Point(12, 82);
            this.dgValues.Name = "dgValues";
            this.dgValues.ReadOnly = true;
            this.dgValues.Size = new System.Drawing.Size(360, 170);
            // 
            // colVariable
            // 
            this.colVariable.HeaderText = "Variable";
            this.colVariable.Name = "colVariable";
            // 
            // colValue
            // 
            this.colValue.HeaderText = "Value";
            this.colValue.Name = "colValue";
            // 
            // colUnits
            // 
            this.colUnits.HeaderText = "Units";
            this.colUnits.Name = "colUnits";
            // 
            // frmDashboard
            // 
            this.ClientSize = new System.Drawing.Size(384, 264);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lblAlarm);
            this.Controls.Add(this.lblLastRecord);
            this.Controls.Add(this.dgValues);
            this.Name = "frmDashboard";
            this.Text = "Dashboard";
            ((System.ComponentModel.ISupportInitialize)(this.dgValues)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblAlarm;
        private System.Windows.Forms.Label lblLastRecord;
        private System.Windows.Forms.DataGridView dgValues;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVariable;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUnits;
    }
}
