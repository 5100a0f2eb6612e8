namespace DetectorThinClient
{
    partial class frmCurrentEvent
    {
        private void InitializeComponent()
        {
            this.lblEvent = new System.Windows.Forms.Label();
            this.dgAlarms = new System.Windows.Forms.DataGridView();
            this.colType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTrigger = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgAlarms)).BeginInit();
            this.SuspendLayout();
            // 
            // lblEvent
            // 
            this.lblEvent.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblEvent.Name = "lblEvent";
            this.lblEvent.Size = new System.Drawing.Size(700, 30);
            this.lblEvent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dgAlarms
            // 
            this.dgAlarms.AllowUserToAddRows = false;
            this.dgAlarms.AllowUserToDeleteRows = false;
            this.dgAlarms.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colType,
            this.colKey,
            this.colStart,
            this.colTrigger,
            this.colDescription});
            this.dgAlarms.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgAlarms.Name = "dgAlarms";
            this.dgAlarms.ReadOnly = true;
            // 
            // colType
            // 
            this.colType.HeaderText = "Alarm type";
            this.colType.Name = "colType";
            // 
            // colKey
            // 
            this.colKey.HeaderText = "Key";
            this.colKey.Name = "colKey";
            // 
            // colStart
            // 
            this.colStart.HeaderText = "Start";
            this.colStart.Name = "colStart";
            this.colStart.Width = 130;
            // 
            // colTrigger
            // 
            this.colTrigger.HeaderText = "Trigger";
            this.colTrigger.Name = "colTrigger";
            this.colTrigger.Width = 130;
            // 
            // colDescription
            // 
            this.colDescription.HeaderText = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.Width = 200;
            // 
            // frmCurrentEvent
            // 
            this.ClientSize = new System.Drawing.Size(700, 300);
            this.Controls.Add(this.dgAlarms);
            this.Controls.Add(this.lblEvent);
            this.Name = "frmCurrentEvent";
            this.Text = "Current event";
            ((System.ComponentModel.ISupportInitialize)(this.dgAlarms)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblEvent;
        private System.Windows.Forms.DataGridView dgAlarms;
        private System.Windows.Forms.DataGridViewTextBoxColumn colType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKey;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStart;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTrigger;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescription;
    }
}
