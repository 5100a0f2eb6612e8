namespace DetectorThinClient
{
    partial class frmPatterns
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
            this.lstPatterns = new System.Windows.Forms.ListBox();
            this.txtPatternInfo = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lstPatterns
            // 
            this.lstPatterns.Dock = System.Windows.Forms.DockStyle.Left;
            this.lstPatterns.Name = "lstPatterns";
            this.lstPatterns.Size = new System.Drawing.Size(60, 300);
            this.lstPatterns.TabIndex = 0;
            this.lstPatterns.SelectedIndexChanged += new System.EventHandler(this.lstPatterns_SelectedIndexChanged);
            // 
            // txtPatternInfo
            // 
            this.txtPatternInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPatternInfo.Multiline = true;
            this.txtPatternInfo.Name = "txtPatternInfo";
            this.txtPatternInfo.ReadOnly = true;
            this.txtPatternInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtPatternInfo.TabIndex = 1;
            // 
            // frmPatterns
            // 
            this.ClientSize = new System.Drawing.Size(560, 300);
            this.Controls.Add(this.txtPatternInfo);
            this.Controls.Add(this.lstPatterns);
            this.Name = "frmPatterns";
            this.Text = "Patterns";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListBox lstPatterns;
        private System.Windows.Forms.TextBox txtPatternInfo;
    }
}
