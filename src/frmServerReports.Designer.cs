namespace DetectorThinClient
{
    partial class frmServerReports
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
            this.lblReportFile = new System.Windows.Forms.Label();
            this.txtReport = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblReportFile
            // 
            this.lblReportFile.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblReportFile.Name = "lblReportFile";
            this.lblReportFile.Size = new System.Drawing.Size(800, 23);
            this.lblReportFile.TabIndex = 0;
            // 
            // txtReport
            // 
            this.txtReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtReport.Multiline = true;
            this.txtReport.Name = "txtReport";
            this.txtReport.ReadOnly = true;
            this.txtReport.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtReport.TabIndex = 1;
            this.txtReport.TabStop = false;
            this.txtReport.WordWrap = false;
            // 
            // frmServerReports
            // 
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.txtReport);
            this.Controls.Add(this.lblReportFile);
            this.Name = "frmServerReports";
            this.Text = "Reports";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblReportFile;
        private System.Windows.Forms.TextBox txtReport;
    }
}
