namespace DetectorThinClient.GUI
{
    partial class frmMDDetector
    {
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabRules = new System.Windows.Forms.TabPage();
            this.lbRules = new System.Windows.Forms.ListBox();
            this.tabVariables = new System.Windows.Forms.TabPage();
            this.dgVariables = new System.Windows.Forms.DataGridView();
            this.tabControl1.SuspendLayout();
            this.tabRules.SuspendLayout();
            this.tabVariables.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgVariables)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabRules);
            this.tabControl1.Controls.Add(this.tabVariables);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabRules
            // 
            this.tabRules.Controls.Add(this.lbRules);
            this.tabRules.Name = "tabRules";
            this.tabRules.Text = "Rules";
            // 
            // lbRules
            // 
            this.lbRules.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbRules.Name = "lbRules";
            // 
            // tabVariables
            // 
            this.tabVariables.Controls.Add(this.dgVariables);
            this.tabVariables.Name = "tabVariables";
            this.tabVariables.Text = "Variables";
            // 
            // dgVariables
            // 
            this.dgVariables.AllowUserToAddRows = false;
            this.dgVariables.AllowUserToDeleteRows = false;
            this.dgVariables.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgVariables.Name = "dgVariables";
            // 
            // frmMDDetector
            // 
            this.ClientSize = new System.Drawing.Size(760, 300);
            this.Controls.Add(this.tabControl1);
            this.Name = "frmMDDetector";
            this.Text = "Detector";
            this.tabControl1.ResumeLayout(false);
            this.tabRules.ResumeLayout(false);
            this.tabVariables.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgVariables)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabRules;
        private System.Windows.Forms.ListBox lbRules;
        private System.Windows.Forms.TabPage tabVariables;
        private System.Windows.Forms.DataGridView dgVariables;
    }
}
