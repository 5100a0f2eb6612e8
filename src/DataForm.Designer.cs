namespace DetectorThinClient
{
    partial class DataForm
    {
        private void InitializeComponent()
        {
            this.dgData = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).BeginInit();
            this.SuspendLayout();
            // 
            // dgData
            // 
            this.dgData.AllowUserToAddRows = false;
            this.dgData.AllowUserToDeleteRows = false;
            this.dgData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgData.Name = "dgData";
            this.dgData.ReadOnly = true;
            // 
            // DataForm
            // 
            this.ClientSize = new System.Drawing.Size(900, 500);
            this.Controls.Add(this.dgData);
            this.Name = "DataForm";
            this.Text = "Data";
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dgData;
    }
}
