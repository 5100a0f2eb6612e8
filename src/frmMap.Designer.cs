namespace DetectorThinClient
{
    partial class frmMap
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMap));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dgModelLastData = new System.Windows.Forms.DataGridView();
            this.clmItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Units = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpSitesList = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dgModels = new System.Windows.Forms.DataGridView();
            this.clmStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmModelName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmLastTimeStamp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AlarmStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.modelDesc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.refreshchk = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.menuStrip2 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.measurmentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alarmsCenterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.spatialModelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.patternsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.reportsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.legendToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.mapFiltersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.messagesToSensorsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.polygonManagerToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.messagesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.Eventsgbx = new System.Windows.Forms.GroupBox();
            this.PendingDetectorsCkb = new System.Windows.Forms.CheckBox();
            this.modeleventgrid = new System.Windows.Forms.DataGridView();
            this.alarmtypekey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Key = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Starttime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Triggertime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.maoHolder = new System.Windows.Forms.GroupBox();
            this.web_View = new Microsoft.Web.WebView2.WinForms.WebView2();
            this.gobutton = new System.Windows.Forms.Button();
            this.textsearch_box = new System.Windows.Forms.TextBox();
            this.tmrOneMinute = new System.Windows.Forms.Timer(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this.LastConnectionWithServer = new System.Windows.Forms.ToolStripStatusLabel();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgModelLastData)).BeginInit();
            this.grpSitesList.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgModels)).BeginInit();
            this.menuStrip2.SuspendLayout();
            this.Eventsgbx.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.modeleventgrid)).BeginInit();
            this.maoHolder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.web_View)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            this.splitContainer1.Panel1.Controls.Add(this.grpSitesList);
            this.splitContainer1.Panel1.Controls.Add(this.menuStrip1);
            this.splitContainer1.Panel1.Controls.Add(this.menuStrip2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AutoScroll = true;
            this.splitContainer1.Panel2.Controls.Add(this.Eventsgbx);
            this.splitContainer1.Panel2.Controls.Add(this.maoHolder);
            this.splitContainer1.Panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer1_Panel2_Paint);
            this.splitContainer1.Size = new System.Drawing.Size(1378, 937);
            this.splitContainer1.SplitterDistance = 441;
            this.splitContainer1.TabIndex = 0;
            this.splitContainer1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer1_SplitterMoved);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.dgModelLastData);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.25F);
            this.groupBox1.Location = new System.Drawing.Point(12, 644);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(423, 280);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Selected site data";
            // 
            // dgModelLastData
            // 
            this.dgModelLastData.AllowUserToAddRows = false;
            this.dgModelLastData.AllowUserToDeleteRows = false;
            this.dgModelLastData.AllowUserToResizeColumns = false;
            this.dgModelLastData.AllowUserToResizeRows = false;
            this.dgModelLastData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgModelLastData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgModelLastData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmItem,
            this.Units,
            this.clmData});
            this.dgModelLastData.Location = new System.Drawing.Point(7, 25);
            this.dgModelLastData.Name = "dgModelLastData";
            this.dgModelLastData.RowHeadersVisible = false;
            this.dgModelLastData.Size = new System.Drawing.Size(408, 247);
            this.dgModelLastData.TabIndex = 1;
            // 
            // clmItem
            // 
            this.clmItem.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.clmItem.Frozen = true;
            this.clmItem.HeaderText = "Field";
            this.clmItem.Name = "clmItem";
            this.clmItem.ReadOnly = true;
            this.clmItem.Width = 70;
            // 
            // Units
            // 
            this.Units.HeaderText = "Units";
            this.Units.Name = "Units";
            // 
            // clmData
            // 
            this.clmData.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.clmData.HeaderText = "Data";
            this.clmData.Name = "clmData";
            this.clmData.ReadOnly = true;
            // 
            // grpSitesList
            // 
            this.grpSitesList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpSitesList.Controls.Add(this.panel1);
            this.grpSitesList.Controls.Add(this.refreshchk);
            this.grpSitesList.Controls.Add(this.label1);
            this.grpSitesList.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.25F);
            this.grpSitesList.Location = new System.Drawing.Point(12, 27);
            this.grpSitesList.Name = "grpSitesList";
            this.grpSitesList.Size = new System.Drawing.Size(423, 611);
            this.grpSitesList.TabIndex = 0;
            this.grpSitesList.TabStop = false;
            this.grpSitesList.Text = "Sites list";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.dgModels);
            this.panel1.Location = new System.Drawing.Point(0, 63);
            this.panel1.Margin = new System.Windows.Forms.Padding(2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(418, 542);
            this.panel1.TabIndex = 3;
            // 
            // dgModels
            // 
            this.dgModels.AllowUserToAddRows = false;
            this.dgModels.AllowUserToDeleteRows = false;
            this.dgModels.AllowUserToResizeColumns = false;
            this.dgModels.AllowUserToResizeRows = false;
            this.dgModels.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgModels.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgModels.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmStatus,
            this.clmModelName,
            this.clmLastTimeStamp,
            this.AlarmStatus,
            this.modelDesc});
            this.dgModels.Location = new System.Drawing.Point(6, 3);
            this.dgModels.Name = "dgModels";
            this.dgModels.RowHeadersVisible = false;
            this.dgModels.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgModels.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgModels.Size = new System.Drawing.Size(409, 539);
            this.dgModels.TabIndex = 0;
            this.dgModels.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgModels_CellClick);
            this.dgModels.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MyPopupEventHandler);
            // 
            // clmStatus
            // 
            this.clmStatus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.clmStatus.Frozen = true;
            this.clmStatus.HeaderText = "Status";
            this.clmStatus.Name = "clmStatus";
            this.clmStatus.ReadOnly = true;
            this.clmStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmStatus.Width = 63;
            // 
            // clmModelName
            // 
            this.clmModelName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.clmModelName.Frozen = true;
            this.clmModelName.HeaderText = "ModelName";
            this.clmModelName.Name = "clmModelName";
            this.clmModelName.ReadOnly = true;
            this.clmModelName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmModelName.Width = 104;
            // 
            // clmLastTimeStamp
            // 
            this.clmLastTimeStamp.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.clmLastTimeStamp.Frozen = true;
            this.clmLastTimeStamp.HeaderText = "Last TimeStamp";
            this.clmLastTimeStamp.Name = "clmLastTimeStamp";
            this.clmLastTimeStamp.ReadOnly = true;
            this.clmLastTimeStamp.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmLastTimeStamp.Width = 124;
            // 
            // AlarmStatus
            // 
            this.AlarmStatus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.AlarmStatus.Frozen = true;
            this.AlarmStatus.HeaderText = "Alarm Status";
            this.AlarmStatus.Name = "AlarmStatus";
            this.AlarmStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.AlarmStatus.Width = 101;
            // 
            // modelDesc
            // 
            this.modelDesc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.modelDesc.HeaderText = "Description";
            this.modelDesc.Name = "modelDesc";
            this.modelDesc.ReadOnly = true;
            this.modelDesc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // refreshchk
            // 
            this.refreshchk.AutoSize = true;
            this.refreshchk.Location = new System.Drawing.Point(8, 18);
            this.refreshchk.Margin = new System.Windows.Forms.Padding(2);
            this.refreshchk.Name = "refreshchk";
            this.refreshchk.Size = new System.Drawing.Size(271, 24);
            this.refreshchk.TabIndex = 2;
            this.refreshchk.Text = "Refresh Models Every 5 Minutes";
            this.refreshchk.UseVisualStyleBackColor = true;
            this.refreshchk.CheckedChanged += new System.EventHandler(this.refreshchk_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.label1.Location = new System.Drawing.Point(6, 41);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(244, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "Right click any model to open a menu";
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Location = new System.Drawing.Point(0, 29);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(441, 24);
            this.menuStrip1.TabIndex = 4;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // menuStrip2
            // 
            this.menuStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.reportsToolStripMenuItem1,
            this.refreshToolStripMenuItem,
            this.toolStripMenuItem1,
            this.helpToolStripMenuItem,
            this.toolStripMenuItem3});
            this.menuStrip2.Location = new System.Drawing.Point(0, 0);
            this.menuStrip2.Name = "menuStrip2";
            this.menuStrip2.Size = new System.Drawing.Size(441, 29);
            this.menuStrip2.TabIndex = 5;
            this.menuStrip2.Text = "menuStrip2";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.measurmentsToolStripMenuItem,
            this.alarmsCenterToolStripMenuItem,
            this.spatialModelToolStripMenuItem,
            this.patternsToolStripMenuItem,
            this.toolStripMenuItem2});
            this.fileToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(46, 25);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // measurmentsToolStripMenuItem
            // 
            this.measurmentsToolStripMenuItem.Name = "measurmentsToolStripMenuItem";
            this.measurmentsToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+M";
            this.measurmentsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.M)));
            this.measurmentsToolStripMenuItem.Size = new System.Drawing.Size(243, 26);
            this.measurmentsToolStripMenuItem.Text = "Measurements";
            this.measurmentsToolStripMenuItem.Click += new System.EventHandler(this.measurmentsToolStripMenuItem_Click_1);
            // 
            // alarmsCenterToolStripMenuItem
            // 
            this.alarmsCenterToolStripMenuItem.Name = "alarmsCenterToolStripMenuItem";
            this.alarmsCenterToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+A";
            this.alarmsCenterToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.alarmsCenterToolStripMenuItem.Size = new System.Drawing.Size(243, 26);
            this.alarmsCenterToolStripMenuItem.Text = "Alarms Center";
            this.alarmsCenterToolStripMenuItem.Click += new System.EventHandler(this.alarmsCenterToolStripMenuItem_Click);
            // 
            // spatialModelToolStripMenuItem
            // 
            this.spatialModelToolStripMenuItem.Name = "spatialModelToolStripMenuItem";
            this.spatialModelToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+S";
            this.spatialModelToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.spatialModelToolStripMenuItem.Size = new System.Drawing.Size(243, 26);
            this.spatialModelToolStripMenuItem.Text = "Spatial Model";
            this.spatialModelToolStripMenuItem.Click += new System.EventHandler(this.spatialModelToolStripMenuItem_Click);
            // 
            // patternsToolStripMenuItem
            // 
            this.patternsToolStripMenuItem.Name = "patternsToolStripMenuItem";
            this.patternsToolStripMenuItem.Size = new System.Drawing.Size(243, 26);
            this.patternsToolStripMenuItem.Text = "Patterns";
            this.patternsToolStripMenuItem.Visible = false;
            this.patternsToolStripMenuItem.Click += new System.EventHandler(this.patternsToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(243, 26);
            this.toolStripMenuItem2.Text = "Manual Samples";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // reportsToolStripMenuItem1
            // 
            this.reportsToolStripMenuItem1.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.reportsToolStripMenuItem1.Name = "reportsToolStripMenuItem1";
            this.reportsToolStripMenuItem1.ShortcutKeyDisplayString = "Ctrl+R";
            this.reportsToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
            this.reportsToolStripMenuItem1.Size = new System.Drawing.Size(76, 25);
            this.reportsToolStripMenuItem1.Text = "Reports";
            this.reportsToolStripMenuItem1.Click += new System.EventHandler(this.reportsToolStripMenuItem1_Click);
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.CheckOnClick = true;
            this.refreshToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+F";
            this.refreshToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.refreshToolStripMenuItem.Size = new System.Drawing.Size(75, 25);
            this.refreshToolStripMenuItem.Text = "Refresh";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.ShortcutKeyDisplayString = "Ctrl+L";
            this.toolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
            this.toolStripMenuItem1.Size = new System.Drawing.Size(78, 25);
            this.toolStripMenuItem1.Text = "Log Out";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.legendToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.ShortcutKeyDisplayString = "";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(49, 25);
            this.helpToolStripMenuItem.Text = "Info";
            // 
            // legendToolStripMenuItem
            // 
            this.legendToolStripMenuItem.Name = "legendToolStripMenuItem";
            this.legendToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+G";
            this.legendToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.G)));
            this.legendToolStripMenuItem.Size = new System.Drawing.Size(188, 26);
            this.legendToolStripMenuItem.Text = "Legend";
            this.legendToolStripMenuItem.Click += new System.EventHandler(this.legendToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+B";
            this.aboutToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.B)));
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(188, 26);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mapFiltersToolStripMenuItem,
            this.messagesToSensorsToolStripMenuItem1,
            this.polygonManagerToolStripMenuItem1,
            this.messagesToolStripMenuItem1});
            this.toolStripMenuItem3.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(80, 25);
            this.toolStripMenuItem3.Text = "EDS Text";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // mapFiltersToolStripMenuItem
            // 
            this.mapFiltersToolStripMenuItem.Name = "mapFiltersToolStripMenuItem";
            this.mapFiltersToolStripMenuItem.Size = new System.Drawing.Size(225, 26);
            this.mapFiltersToolStripMenuItem.Text = "Map Filters";
            this.mapFiltersToolStripMenuItem.Click += new System.EventHandler(this.mapFiltersToolStripMenuItem_Click);
            // 
            // messagesToSensorsToolStripMenuItem1
            // 
            this.messagesToSensorsToolStripMenuItem1.Name = "messagesToSensorsToolStripMenuItem1";
            this.messagesToSensorsToolStripMenuItem1.Size = new System.Drawing.Size(225, 26);
            this.messagesToSensorsToolStripMenuItem1.Text = "Messages to Sensors";
            this.messagesToSensorsToolStripMenuItem1.Click += new System.EventHandler(this.messagesToSensorsToolStripMenuItem1_Click);
            // 
            // polygonManagerToolStripMenuItem1
            // 
            this.polygonManagerToolStripMenuItem1.Name = "polygonManagerToolStripMenuItem1";
            this.polygonManagerToolStripMenuItem1.Size = new System.Drawing.Size(225, 26);
            this.polygonManagerToolStripMenuItem1.Text = "Polygon Manager";
            this.polygonManagerToolStripMenuItem1.Click += new System.EventHandler(this.polygonManagerToolStripMenuItem1_Click);
            // 
            // messagesToolStripMenuItem1
            // 
            this.messagesToolStripMenuItem1.Name = "messagesToolStripMenuItem1";
            this.messagesToolStripMenuItem1.Size = new System.Drawing.Size(225, 26);
            this.messagesToolStripMenuItem1.Text = "Messages";
            this.messagesToolStripMenuItem1.Click += new System.EventHandler(this.messagesToolStripMenuItem1_Click);
            // 
            // Eventsgbx
            // 
            this.Eventsgbx.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Eventsgbx.Controls.Add(this.PendingDetectorsCkb);
            this.Eventsgbx.Controls.Add(this.modeleventgrid);
            this.Eventsgbx.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.25F);
            this.Eventsgbx.Location = new System.Drawing.Point(11, 700);
            this.Eventsgbx.Margin = new System.Windows.Forms.Padding(2);
            this.Eventsgbx.Name = "Eventsgbx";
            this.Eventsgbx.Padding = new System.Windows.Forms.Padding(2);
            this.Eventsgbx.Size = new System.Drawing.Size(900, 233);
            this.Eventsgbx.TabIndex = 4;
            this.Eventsgbx.TabStop = false;
            this.Eventsgbx.Text = "Events";
            // 
            // PendingDetectorsCkb
            // 
            this.PendingDetectorsCkb.AutoSize = true;
            this.PendingDetectorsCkb.Location = new System.Drawing.Point(7, 23);
            this.PendingDetectorsCkb.Margin = new System.Windows.Forms.Padding(2);
            this.PendingDetectorsCkb.Name = "PendingDetectorsCkb";
            this.PendingDetectorsCkb.Size = new System.Drawing.Size(228, 24);
            this.PendingDetectorsCkb.TabIndex = 1;
            this.PendingDetectorsCkb.Text = "Display Pending Detectors";
            this.PendingDetectorsCkb.UseVisualStyleBackColor = true;
            this.PendingDetectorsCkb.CheckedChanged += new System.EventHandler(this.PendingDetectorsCkb_CheckedChanged);
            // 
            // modeleventgrid
            // 
            this.modeleventgrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.modeleventgrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.modeleventgrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.alarmtypekey,
            this.Key,
            this.Starttime,
            this.Triggertime,
            this.Description});
            this.modeleventgrid.Location = new System.Drawing.Point(4, 56);
            this.modeleventgrid.Margin = new System.Windows.Forms.Padding(2);
            this.modeleventgrid.Name = "modeleventgrid";
            this.modeleventgrid.RowHeadersVisible = false;
            this.modeleventgrid.RowTemplate.Height = 24;
            this.modeleventgrid.Size = new System.Drawing.Size(890, 169);
            this.modeleventgrid.TabIndex = 0;
            // 
            // alarmtypekey
            // 
            this.alarmtypekey.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.alarmtypekey.HeaderText = "Alarm Type Key";
            this.alarmtypekey.Name = "alarmtypekey";
            this.alarmtypekey.Width = 114;
            // 
            // Key
            // 
            this.Key.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.Key.HeaderText = "Key";
            this.Key.Name = "Key";
            this.Key.Width = 62;
            // 
            // Starttime
            // 
            this.Starttime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.Starttime.HeaderText = "Start Time";
            this.Starttime.Name = "Starttime";
            this.Starttime.Width = 103;
            // 
            // Triggertime
            // 
            this.Triggertime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.Triggertime.HeaderText = "Trigger Time";
            this.Triggertime.Name = "Triggertime";
            this.Triggertime.Width = 118;
            // 
            // Description
            // 
            this.Description.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Description.HeaderText = "Description";
            this.Description.Name = "Description";
            // 
            // maoHolder
            // 
            this.maoHolder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.maoHolder.Controls.Add(this.web_View);
            this.maoHolder.Controls.Add(this.gobutton);
            this.maoHolder.Controls.Add(this.textsearch_box);
            this.maoHolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.25F);
            this.maoHolder.Location = new System.Drawing.Point(15, 11);
            this.maoHolder.Margin = new System.Windows.Forms.Padding(2);
            this.maoHolder.Name = "maoHolder";
            this.maoHolder.Padding = new System.Windows.Forms.Padding(2);
            this.maoHolder.Size = new System.Drawing.Size(907, 685);
            this.maoHolder.TabIndex = 3;
            this.maoHolder.TabStop = false;
            this.maoHolder.Text = "Map";
            // 
            // web_View
            // 
            this.web_View.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.web_View.CreationProperties = null;
            this.web_View.DefaultBackgroundColor = System.Drawing.Color.White;
            this.web_View.Location = new System.Drawing.Point(7, 54);
            this.web_View.Name = "web_View";
            this.web_View.Size = new System.Drawing.Size(894, 626);
            this.web_View.TabIndex = 4;
            this.web_View.ZoomFactor = 1D;
            // 
            // gobutton
            // 
            this.gobutton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gobutton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.25F);
            this.gobutton.Location = new System.Drawing.Point(816, 23);
            this.gobutton.Margin = new System.Windows.Forms.Padding(2);
            this.gobutton.Name = "gobutton";
            this.gobutton.Size = new System.Drawing.Size(85, 25);
            this.gobutton.TabIndex = 3;
            this.gobutton.Text = "Go";
            this.gobutton.UseVisualStyleBackColor = true;
            this.gobutton.Click += new System.EventHandler(this.gobutton_Click);
            // 
            // textsearch_box
            // 
            this.textsearch_box.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textsearch_box.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.25F);
            this.textsearch_box.Location = new System.Drawing.Point(7, 23);
            this.textsearch_box.Margin = new System.Windows.Forms.Padding(2);
            this.textsearch_box.Name = "textsearch_box";
            this.textsearch_box.Size = new System.Drawing.Size(807, 26);
            this.textsearch_box.TabIndex = 2;
            this.textsearch_box.Text = "search by address or coordinates...";
            // 
            // tmrOneMinute
            // 
            this.tmrOneMinute.Enabled = true;
            this.tmrOneMinute.Interval = 300000;
            this.tmrOneMinute.Tick += new System.EventHandler(this.tmrOneMinute_Tick);
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblMessage,
            this.LastConnectionWithServer});
            this.statusStrip1.Location = new System.Drawing.Point(0, 931);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1378, 22);
            this.statusStrip1.TabIndex = 3;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // lblMessage
            // 
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(1363, 17);
            this.lblMessage.Spring = true;
            // 
            // LastConnectionWithServer
            // 
            this.LastConnectionWithServer.Name = "LastConnectionWithServer";
            this.LastConnectionWithServer.Size = new System.Drawing.Size(0, 17);
            // 
            // frmMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1378, 953);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.splitContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmMap";
            this.Text = "Detector Client Ver 1.0";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMap_FormClosed);
            this.Load += new System.EventHandler(this.frmMap_Load);
            this.Resize += new System.EventHandler(this.frmMap_Resize);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgModelLastData)).EndInit();
            this.grpSitesList.ResumeLayout(false);
            this.grpSitesList.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgModels)).EndInit();
            this.menuStrip2.ResumeLayout(false);
            this.menuStrip2.PerformLayout();
            this.Eventsgbx.ResumeLayout(false);
            this.Eventsgbx.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.modeleventgrid)).EndInit();
            this.maoHolder.ResumeLayout(false);
            this.maoHolder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.web_View)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip contextMenu1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox grpSitesList;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Timer tmrOneMinute;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.MenuStrip menuStrip2;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.DataGridView dgModelLastData;
        private System.Windows.Forms.GroupBox maoHolder;
        private System.Windows.Forms.ToolStripMenuItem reportsToolStripMenuItem1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lblMessage;
        private System.Windows.Forms.ToolStripStatusLabel LastConnectionWithServer;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox Eventsgbx;
        private System.Windows.Forms.DataGridView modeleventgrid;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem measurmentsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem alarmsCenterToolStripMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn Units;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmData;
        private System.Windows.Forms.ToolStripMenuItem spatialModelToolStripMenuItem;
        private System.Windows.Forms.CheckBox refreshchk;
        private System.Windows.Forms.DataGridViewTextBoxColumn alarmtypekey;
        private System.Windows.Forms.DataGridViewTextBoxColumn Key;
        private System.Windows.Forms.DataGridViewTextBoxColumn Starttime;
        private System.Windows.Forms.DataGridViewTextBoxColumn Triggertime;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.TextBox textsearch_box;
        private System.Windows.Forms.Button gobutton;
        private System.Windows.Forms.ToolStripMenuItem legendToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView dgModels;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmModelName;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmLastTimeStamp;
        private System.Windows.Forms.DataGridViewTextBoxColumn AlarmStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn modelDesc;
        private System.Windows.Forms.CheckBox PendingDetectorsCkb;
        private System.Windows.Forms.ToolStripMenuItem patternsToolStripMenuItem;
        private Microsoft.Web.WebView2.WinForms.WebView2 web_View;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem mapFiltersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem messagesToSensorsToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem polygonManagerToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem messagesToolStripMenuItem1;
    }
}
