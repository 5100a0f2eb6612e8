namespace DetectorThinClient
{
    partial class frmAlertPolicyManagerEditor
    {
        private void InitializeComponent()
        {
            this.dgPolicy = new System.Windows.Forms.DataGridView();
            this.btnSave = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgPolicy)).BeginInit();
            this.SuspendLayout();
            // 
            // dgPolicy
            // 
            this.dgPolicy.AllowUserToAddRows = false;
            this.dgPolicy.AllowUserToDeleteRows = false;
            this.dgPolicy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgPolicy.Name = "dgPolicy";
            // 
            // btnSave
            // 
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(300, 30);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // frmAlertPolicyManagerEditor
            // 
            this.ClientSize = new System.Drawing.Size(300, 250);
            this.Controls.Add(this.dgPolicy);
            this.Controls.Add(this.btnSave);
            this.Name = "frmAlertPolicyManagerEditor";
            this.Text = "Detectors";
            ((System.ComponentModel.ISupportInitialize)(this.dgPolicy)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dgPolicy;
        private System.Windows.Forms.Button btnSave;
    }
}
