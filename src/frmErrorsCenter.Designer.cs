namespace DetectorThinClient
{
    partial class frmErrorsCenter
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.dgAlarms = new System.Windows.Forms.DataGridView();
            this.clmModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmSeverity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmAlarmTypeKey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmKey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmStartTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmTriggerTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgAlarms)).BeginInit();
            this.SuspendLayout();
            // 
            // dgAlarms
            // 
            this.dgAlarms.AllowUserToAddRows = false;
            this.dgAlarms.AllowUserToDeleteRows = false;
            this.dgAlarms.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgAlarms.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmModel,
            this.clmSeverity,
            this.clmAlarmTypeKey,
            this.clmKey,
            this.clmStartTime,
            this.clmTriggerTime,
            this.clmDescription});
            this.dgAlarms.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgAlarms.Name = "dgAlarms";
            this.dgAlarms.ReadOnly = true;
            this.dgAlarms.RowHeadersVisible = false;
            this.dgAlarms.TabIndex = 0;
            // 
            // clmModel
            // 
            this.clmModel.HeaderText = "Model";
            this.clmModel.Name = "clmModel";
            // 
            // clmSeverity
            // 
            this.clmSeverity.HeaderText = "Severity";
            this.clmSeverity.Name = "clmSeverity";
            // 
            // clmAlarmTypeKey
            // 
            this.clmAlarmTypeKey.HeaderText = "Alarm Type";
            this.clmAlarmTypeKey.Name = "clmAlarmTypeKey";
            // 
            // clmKey
            // 
            this.clmKey.HeaderText = "Key";
            this.clmKey.Name = "clmKey";
            // 
            // clmStartTime
            // 
            this.clmStartTime.HeaderText = "Start Time";
            this.clmStartTime.Name = "clmStartTime";
            this.clmStartTime.Width = 140;
            // 
            // clmTriggerTime
            // 
            this.clmTriggerTime.HeaderText = "Trigger Time";
            this.clmTriggerTime.Name = "clmTriggerTime";
            this.clmTriggerTime.Width = 140;
            // 
            // clmDescription
            // 
            this.clmDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.clmDescription.HeaderText = "Description";
            this.clmDescription.Name = "clmDescription";
            // 
            // frmErrorsCenter
            // 
            this.ClientSize = new System.Drawing.Size(860, 400);
            this.Controls.Add(this.dgAlarms);
            this.Name = "frmErrorsCenter";
            this.Text = "Alarms Center";
            ((System.ComponentModel.ISupportInitialize)(this.dgAlarms)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgAlarms;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmModel;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmSeverity;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmAlarmTypeKey;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmKey;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmStartTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmTriggerTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmDescription;
    }
}
