namespace DetectorThinClient
{
    partial class frmParameters
    {
        private void InitializeComponent()
        {
            this.pgModel = new System.Windows.Forms.PropertyGrid();
            this.SuspendLayout();
            // 
            // pgModel
            // 
            this.pgModel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgModel.Enabled = false;
            this.pgModel.Name = "pgModel";
            this.pgModel.ToolbarVisible = false;
            // 
            // frmParameters
            // 
            this.ClientSize = new System.Drawing.Size(400, 400);
            this.Controls.Add(this.pgModel);
            this.Name = "frmParameters";
            this.Text = "Parameters";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PropertyGrid pgModel;
    }
}
