namespace DetectorThinClient
{
    partial class frmManualSamples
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
            this.lblModel = new System.Windows.Forms.Label();
            this.cmbModels = new System.Windows.Forms.ComboBox();
            this.dgSamples = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgSamples)).BeginInit();
            this.SuspendLayout();
            // 
            // lblModel
            // 
            this.lblModel.Location = new System.Drawing.Point(12, 15);
            this.lblModel.Name = "lblModel";
            this.lblModel.Size = new System.Drawing.Size(50, 20);
            this.lblModel.Text = "Model";
            // 
            // cmbModels
            // 
            this.cmbModels.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbModels.Location = new System.Drawing.Point(68, 12);
            this.cmbModels.Name = "cmbModels";
            this.cmbModels.Size = new System.Drawing.Size(200, 21);
            this.cmbModels.TabIndex = 0;
            this.cmbModels.SelectedIndexChanged += new System.EventHandler(this.cmbModels_SelectedIndexChanged);
            // 
            // dgSamples
            // 
            this.dgSamples.AllowUserToAddRows = false;
            this.dgSamples.AllowUserToDeleteRows = false;
            this.dgSamples.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgSamples.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgSamples.Location = new System.Drawing.Point(12, 45);
            this.dgSamples.Name = "dgSamples";
            this.dgSamples.ReadOnly = true;
            this.dgSamples.RowHeadersVisible = false;
            this.dgSamples.Size = new System.Drawing.Size(776, 393);
            this.dgSamples.TabIndex = 1;
            // 
            // frmManualSamples
            // 
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.lblModel);
            this.Controls.Add(this.cmbModels);
            this.Controls.Add(this.dgSamples);
            this.Name = "frmManualSamples";
            this.Text = "Manual Samples";
            ((System.ComponentModel.ISupportInitialize)(this.dgSamples)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblModel;
        private System.Windows.Forms.ComboBox cmbModels;
        private System.Windows.Forms.DataGridView dgSamples;
    }
}
