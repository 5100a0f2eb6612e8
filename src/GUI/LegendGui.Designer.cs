namespace DetectorThinClient.GUI
{
    partial class LegendGui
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
            this.dgAlarmStatus = new System.Windows.Forms.DataGridView();
            this.clmStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmStatusName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmMeaning = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmIcon = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgStationTypes = new System.Windows.Forms.DataGridView();
            this.clmStationType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmStationName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgAlarmStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgStationTypes)).BeginInit();
            this.SuspendLayout();
            // 
            // dgAlarmStatus
            // 
            this.dgAlarmStatus.AllowUserToAddRows = false;
            this.dgAlarmStatus.AllowUserToDeleteRows = false;
            this.dgAlarmStatus.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgAlarmStatus.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmStatus,
            this.clmStatusName,
            this.clmMeaning,
            this.clmIcon});
            this.dgAlarmStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgAlarmStatus.Name = "dgAlarmStatus";
            this.dgAlarmStatus.ReadOnly = true;
            this.dgAlarmStatus.RowHeadersVisible = false;
            this.dgAlarmStatus.Size = new System.Drawing.Size(480, 170);
            this.dgAlarmStatus.TabIndex = 0;
            // 
            // clmStatus
            // 
            this.clmStatus.HeaderText = "Alarm Status";
            this.clmStatus.Name = "clmStatus";
            this.clmStatus.Width = 80;
            // 
            // clmStatusName
            // 
            this.clmStatusName.HeaderText = "Name";
            this.clmStatusName.Name = "clmStatusName";
            // 
            // clmMeaning
            // 
            this.clmMeaning.HeaderText = "Meaning";
            this.clmMeaning.Name = "clmMeaning";
            this.clmMeaning.Width = 180;
            // 
            // clmIcon
            // 
            this.clmIcon.HeaderText = "Map Icon";
            this.clmIcon.Name = "clmIcon";
            // 
            // dgStationTypes
            // 
            this.dgStationTypes.AllowUserToAddRows = false;
            this.dgStationTypes.AllowUserToDeleteRows = false;
            this.dgStationTypes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgStationTypes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmStationType,
            this.clmStationName});
            this.dgStationTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgStationTypes.Name = "dgStationTypes";
            this.dgStationTypes.ReadOnly = true;
            this.dgStationTypes.RowHeadersVisible = false;
            this.dgStationTypes.TabIndex = 1;
            // 
            // clmStationType
            // 
            this.clmStationType.HeaderText = "Station Type";
            this.clmStationType.Name = "clmStationType";
            this.clmStationType.Width = 80;
            // 
            // clmStationName
            // 
            this.clmStationName.HeaderText = "Station (Icons Folder)";
            this.clmStationName.Name = "clmStationName";
            this.clmStationName.Width = 180;
            // 
            // LegendGui
            // 
            this.ClientSize = new System.Drawing.Size(480, 380);
            this.Controls.Add(this.dgStationTypes);
            this.Controls.Add(this.dgAlarmStatus);
            this.Name = "LegendGui";
            this.Text = "Legend";
            ((System.ComponentModel.ISupportInitialize)(this.dgAlarmStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgStationTypes)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgAlarmStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmStatusName;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmMeaning;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmIcon;
        private System.Windows.Forms.DataGridView dgStationTypes;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmStationType;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmStationName;
    }
}
