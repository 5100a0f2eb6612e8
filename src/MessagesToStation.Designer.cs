namespace DetectorThinClient
{
    partial class MessagesToStation
    {
        private void InitializeComponent()
        {
            this.lblStations = new System.Windows.Forms.Label();
            this.lstStations = new System.Windows.Forms.ListBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblStations
            // 
            this.lblStations.Location = new System.Drawing.Point(12, 9);
            this.lblStations.Name = "lblStations";
            this.lblStations.Size = new System.Drawing.Size(260, 20);
            this.lblStations.Text = "Stations with text messages";
            // 
            // lstStations
            // 
            this.lstStations.Location = new System.Drawing.Point(12, 32);
            this.lstStations.Name = "lstStations";
            this.lstStations.Size = new System.Drawing.Size(260, 160);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(197, 200);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.Text = "Close";
            // 
            // MessagesToStation
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(284, 237);
            this.Controls.Add(this.lblStations);
            this.Controls.Add(this.lstStations);
            this.Controls.Add(this.btnClose);
            this.Name = "MessagesToStation";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Messages to Sensors";
            this.VisibleChanged += new System.EventHandler(this.MessagesToStation_VisibleChanged);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblStations;
        private System.Windows.Forms.ListBox lstStations;
        private System.Windows.Forms.Button btnClose;
    }
}
