namespace DetectorThinClient
{
    partial class frmAllMeasurements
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
            this.dgMeasurements = new System.Windows.Forms.DataGridView();
            this.clmModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmVariable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmSemanticName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmUnits = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmTimeStamp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgMeasurements)).BeginInit();
            this.SuspendLayout();
            // 
            // dgMeasurements
            // 
            this.dgMeasurements.AllowUserToAddRows = false;
            this.dgMeasurements.AllowUserToDeleteRows = false;
            this.dgMeasurements.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgMeasurements.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmModel,
            this.clmVariable,
            this.clmSemanticName,
            this.clmValue,
            this.clmUnits,
            this.clmTimeStamp});
            this.dgMeasurements.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgMeasurements.Name = "dgMeasurements";
            this.dgMeasurements.ReadOnly = true;
            this.dgMeasurements.RowHeadersVisible = false;
            this.dgMeasurements.TabIndex = 0;
            // 
            // clmModel
            // 
            this.clmModel.HeaderText = "Model";
            this.clmModel.Name = "clmModel";
            // 
            // clmVariable
            // 
            this.clmVariable.HeaderText = "Variable";
            this.clmVariable.Name = "clmVariable";
            // 
            // clmSemanticName
            // 
            this.clmSemanticName.HeaderText = "Semantic Name";
            this.clmSemanticName.Name = "clmSemanticName";
            // 
            // clmValue
            // 
            this.clmValue.HeaderText = "Value";
            this.clmValue.Name = "clmValue";
            // 
            // clmUnits
            // 
            this.clmUnits.HeaderText = "Units";
            this.clmUnits.Name = "clmUnits";
            // 
            // clmTimeStamp
            // 
            this.clmTimeStamp.HeaderText = "Time Stamp";
            this.clmTimeStamp.Name = "clmTimeStamp";
            this.clmTimeStamp.Width = 140;
            // 
            // frmAllMeasurements
            // 
            this.ClientSize = new System.Drawing.Size(660, 450);
            this.Controls.Add(this.dgMeasurements);
            this.Name = "frmAllMeasurements";
            this.Text = "Measurements";
            ((System.ComponentModel.ISupportInitialize)(this.dgMeasurements)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgMeasurements;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmModel;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmVariable;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmSemanticName;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmUnits;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmTimeStamp;
    }
}
