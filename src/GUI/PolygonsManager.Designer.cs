namespace DetectorThinClient.GUI
{
    partial class PolygonsManager
    {
        private void InitializeComponent()
        {
            this.dgPolygons = new System.Windows.Forms.DataGridView();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPoints = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSave = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgPolygons)).BeginInit();
            this.SuspendLayout();
            // 
            // dgPolygons
            // 
            this.dgPolygons.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgPolygons.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colPoints});
            this.dgPolygons.Location = new System.Drawing.Point(12, 12);
            this.dgPolygons.Name = "dgPolygons";
            this.dgPolygons.Size = new System.Drawing.Size(560, 250);
            // 
            // colName
            // 
            this.colName.HeaderText = "Name";
            this.colName.Name = "colName";
            this.colName.Width = 120;
            // 
            // colPoints
            // 
            this.colPoints.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colPoints.HeaderText = "Points";
            this.colPoints.Name = "colPoints";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(497, 270);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 25);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // PolygonsManager
            // 
            this.ClientSize = new System.Drawing.Size(584, 307);
            this.Controls.Add(this.dgPolygons);
            this.Controls.Add(this.btnSave);
            this.Name = "PolygonsManager";
            this.Text = "Polygon Manager";
            this.Load += new System.EventHandler(this.PolygonsManager_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgPolygons)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dgPolygons;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPoints;
        private System.Windows.Forms.Button btnSave;
    }
}
