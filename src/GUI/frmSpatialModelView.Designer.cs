namespace DetectorThinClient.GUI
{
    partial class frmSpatialModelView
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
            this.dgSpatialModel = new System.Windows.Forms.DataGridView();
            this.clmOrigin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmTarget = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDelay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnShowOnMap = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgSpatialModel)).BeginInit();
            this.SuspendLayout();
            // 
            // dgSpatialModel
            // 
            this.dgSpatialModel.AllowUserToAddRows = false;
            this.dgSpatialModel.AllowUserToDeleteRows = false;
            this.dgSpatialModel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgSpatialModel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgSpatialModel.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmOrigin,
            this.clmTarget,
            this.clmDelay});
            this.dgSpatialModel.Location = new System.Drawing.Point(12, 12);
            this.dgSpatialModel.Name = "dgSpatialModel";
            this.dgSpatialModel.ReadOnly = true;
            this.dgSpatialModel.RowHeadersVisible = false;
            this.dgSpatialModel.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgSpatialModel.Size = new System.Drawing.Size(386, 260);
            this.dgSpatialModel.TabIndex = 0;
            // 
            // clmOrigin
            // 
            this.clmOrigin.HeaderText = "Origin Station";
            this.clmOrigin.Name = "clmOrigin";
            this.clmOrigin.Width = 130;
            // 
            // clmTarget
            // 
            this.clmTarget.HeaderText = "Target Station";
            this.clmTarget.Name = "clmTarget";
            this.clmTarget.Width = 130;
            // 
            // clmDelay
            // 
            this.clmDelay.HeaderText = "Delay Time";
            this.clmDelay.Name = "clmDelay";
            // 
            // btnShowOnMap
            // 
            this.btnShowOnMap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShowOnMap.Location = new System.Drawing.Point(298, 280);
            this.btnShowOnMap.Name = "btnShowOnMap";
            this.btnShowOnMap.Size = new System.Drawing.Size(100, 25);
            this.btnShowOnMap.TabIndex = 1;
            this.btnShowOnMap.Text = "Show on map";
            this.btnShowOnMap.Click += new System.EventHandler(this.btnShowOnMap_Click);
            // 
            // frmSpatialModelView
            // 
            this.ClientSize = new System.Drawing.Size(410, 315);
            this.Controls.Add(this.dgSpatialModel);
            this.Controls.Add(this.btnShowOnMap);
            this.Name = "frmSpatialModelView";
            this.Text = "Spatial Model";
            ((System.ComponentModel.ISupportInitialize)(this.dgSpatialModel)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgSpatialModel;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmOrigin;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmTarget;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmDelay;
        private System.Windows.Forms.Button btnShowOnMap;
    }
}
