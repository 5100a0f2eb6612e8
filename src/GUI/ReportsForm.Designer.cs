namespace DetectorThinClient.GUI
{
    partial class ReportsForm
    {
        private void InitializeComponent()
        {
            this.lblFrom = new System.Windows.Forms.Label();
            this.dtFrom = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtTo = new System.Windows.Forms.DateTimePicker();
            this.cbUserOnly = new System.Windows.Forms.CheckBox();
            this.cbMismatch = new System.Windows.Forms.CheckBox();
            this.btnShow = new System.Windows.Forms.Button();
            this.dgReport = new System.Windows.Forms.DataGridView();
            this.lblSums = new System.Windows.Forms.Label();
            this.lblEvents = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgReport)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFrom
            // 
            this.lblFrom.Location = new System.Drawing.Point(12, 15);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(40, 20);
            this.lblFrom.Text = "From";
            // 
            // dtFrom
            // 
            this.dtFrom.CustomFormat = "yyyy/MM/dd HH:mm";
            this.dtFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtFrom.Location = new System.Drawing.Point(55, 12);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Size = new System.Drawing.Size(140, 20);
            // 
            // lblTo
            // 
            this.lblTo.Location = new System.Drawing.Point(205, 15);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(25, 20);
            this.lblTo.Text = "To";
            // 
            // dtTo
            // 
            this.dtTo.CustomFormat = "yyyy/MM/dd HH:mm";
            this.dtTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtTo.Location = new System.Drawing.Point(235, 12);
            this.dtTo.Name = "dtTo";
            this.dtTo.Size = new System.Drawing.Size(140, 20);
            // 
            // cbUserOnly
            // 
            this.cbUserOnly.Location = new System.Drawing.Point(390, 12);
            this.cbUserOnly.Name = "cbUserOnly";
            this.cbUserOnly.Size = new System.Drawing.Size(150, 20);
            this.cbUserOnly.Text = "User classified only";
            // 
            // cbMismatch
            // 
            this.cbMismatch.Location = new System.Drawing.Point(545, 12);
            this.cbMismatch.Name = "cbMismatch";
            this.cbMismatch.Size = new System.Drawing.Size(120, 20);
            this.cbMismatch.Text = "Mismatch only";
            // 
            // btnShow
            // 
            this.btnShow.Location = new System.Drawing.Point(675, 10);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(75, 25);
            this.btnShow.Text = "Show";
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // dgReport
            // 
            this.dgReport.AllowUserToAddRows = false;
            this.dgReport.AllowUserToDeleteRows = false;
            this.dgReport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgReport.Location = new System.Drawing.Point(12, 45);
            this.dgReport.Name = "dgReport";
            this.dgReport.ReadOnly = true;
            this.dgReport.RowHeadersVisible = false;
            this.dgReport.Size = new System.Drawing.Size(860, 440);
            this.dgReport.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgReport_CellClick);
            // 
            // lblSums
            // 
            this.lblSums.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSums.Location = new System.Drawing.Point(12, 492);
            this.lblSums.Name = "lblSums";
            this.lblSums.Size = new System.Drawing.Size(420, 20);
            // 
            // lblEvents
            // 
            this.lblEvents.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblEvents.Location = new System.Drawing.Point(440, 492);
            this.lblEvents.Name = "lblEvents";
            this.lblEvents.Size = new System.Drawing.Size(430, 20);
            // 
            // ReportsForm
            // 
            this.ClientSize = new System.Drawing.Size(884, 520);
            this.Controls.Add(this.lblFrom);
            this.Controls.Add(this.dtFrom);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.dtTo);
            this.Controls.Add(this.cbUserOnly);
            this.Controls.Add(this.cbMismatch);
            this.Controls.Add(this.btnShow);
            this.Controls.Add(this.dgReport);
            this.Controls.Add(this.lblSums);
            this.Controls.Add(this.lblEvents);
            this.Name = "ReportsForm";
            this.Text = "Reports";
            ((System.ComponentModel.ISupportInitialize)(this.dgReport)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.DateTimePicker dtFrom;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.DateTimePicker dtTo;
        private System.Windows.Forms.CheckBox cbUserOnly;
        private System.Windows.Forms.CheckBox cbMismatch;
        private System.Windows.Forms.Button btnShow;
        private System.Windows.Forms.DataGridView dgReport;
        private System.Windows.Forms.Label lblSums;
        private System.Windows.Forms.Label lblEvents;
    }
}
