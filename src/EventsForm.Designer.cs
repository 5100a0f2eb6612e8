namespace DetectorThinClient
{
    partial class EventsForm
    {
        private void InitializeComponent()
        {
            this.dgEvents = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgEvents)).BeginInit();
            this.SuspendLayout();
            // 
            // dgEvents
            // 
            this.dgEvents.AllowUserToAddRows = false;
            this.dgEvents.AllowUserToDeleteRows = false;
            this.dgEvents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgEvents.Name = "dgEvents";
            this.dgEvents.ReadOnly = true;
            // 
            // EventsForm
            // 
            this.ClientSize = new System.Drawing.Size(900, 400);
            this.Controls.Add(this.dgEvents);
            this.Name = "EventsForm";
            this.Text = "Historical events";
            ((System.ComponentModel.ISupportInitialize)(this.dgEvents)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dgEvents;
    }
}
