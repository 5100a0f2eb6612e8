namespace DetectorThinClient
{
    partial class ChartsForm
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ChartsForm
            // 
            this.ClientSize = new System.Drawing.Size(1161, 647);
            this.Name = "ChartsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Charts";
            this.ResumeLayout(false);
        }
    }
}
