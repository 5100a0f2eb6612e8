namespace DetectorThinClient.GUI
{
    partial class CustomerMessages
    {
        private void InitializeComponent()
        {
            this.dgMessages = new System.Windows.Forms.DataGridView();
            this.colId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colReported = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSeverity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLon = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgMessages)).BeginInit();
            this.SuspendLayout();
            // 
            // dgMessages
            // 
            this.dgMessages.AllowUserToAddRows = false;
            this.dgMessages.AllowUserToDeleteRows = false;
            this.dgMessages.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgMessages.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colId,
            this.colReported,
            this.colAddress,
            this.colDescription,
            this.colSeverity,
            this.colLat,
            this.colLon});
            this.dgMessages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgMessages.Name = "dgMessages";
            this.dgMessages.ReadOnly = true;
            // 
            // columns
            // 
            this.colId.HeaderText = "Id";
            this.colId.Name = "colId";
            this.colReported.HeaderText = "Reported";
            this.colReported.Name = "colReported";
            this.colAddress.HeaderText = "Address";
            this.colAddress.Name = "colAddress";
            this.colDescription.HeaderText = "Event Description";
            this.colDescription.Name = "colDescription";
            this.colSeverity.HeaderText = "Severity";
            this.colSeverity.Name = "colSeverity";
            this.colLat.HeaderText = "Lat";
            this.colLat.Name = "colLat";
            this.colLon.HeaderText = "Lon";
            this.colLon.Name = "colLon";
            // 
            // CustomerMessages
            // 
            this.ClientSize = new System.Drawing.Size(760, 320);
            this.Controls.Add(this.dgMessages);
            this.Name = "CustomerMessages";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Messages";
            this.Load += new System.EventHandler(this.CustomerMessages_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgMessages)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dgMessages;
        private System.Windows.Forms.DataGridViewTextBoxColumn colId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colReported;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSeverity;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLat;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLon;
    }
}
