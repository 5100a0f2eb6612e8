using ChartDirector;

namespace DetectorThinClient
{
    partial class ChartsViewer
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChartsViewer));
            this.grpBox = new System.Windows.Forms.GroupBox();
            this.writeslope_and_gain_to_DB = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.btnCreatePDF = new System.Windows.Forms.Button();
            this.dcScale = new System.Windows.Forms.GroupBox();
            this.rbScale3 = new System.Windows.Forms.RadioButton();
            this.rbScale1 = new System.Windows.Forms.RadioButton();
            this.rbScale2 = new System.Windows.Forms.RadioButton();
            this.btnTagHistoricalRecords = new System.Windows.Forms.Button();
            this.pnlEventsTimeLine = new System.Windows.Forms.Panel();
            this.theChart = new ChartDirector.WinChartViewer();
            this.btnRefershChart = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.rbHistorical = new System.Windows.Forms.RadioButton();
            this.rbOnLine = new System.Windows.Forms.RadioButton();
            this.cmbChartType = new System.Windows.Forms.ComboBox();
            this.label31 = new System.Windows.Forms.Label();
            this.btnShiftWindowPriv = new System.Windows.Forms.Button();
            this.btnShiftWindowNext = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.LastXDays = new System.Windows.Forms.NumericUpDown();
            this.LastXHoures = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dtEnddate = new System.Windows.Forms.DateTimePicker();
            this.dtStartTime = new System.Windows.Forms.DateTimePicker();
            this.rbHistoryChart = new System.Windows.Forms.RadioButton();
            this.rbOnLineChart = new System.Windows.Forms.RadioButton();
            this.lblLoadingMsg = new System.Windows.Forms.Label();
            this.cbFollowProcess = new System.Windows.Forms.CheckBox();
            this.tmrFollowProcess = new System.Windows.Forms.Timer(this.components);
            this.tbChartsParameters = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.lstEvents = new System.Windows.Forms.CheckedListBox();
            this.clbVars = new System.Windows.Forms.CheckedListBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.grpVar4 = new System.Windows.Forms.GroupBox();
            this.lblVarMessage4 = new System.Windows.Forms.Label();
            this.txtHigh4 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtLow4 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.btnColorVar4 = new System.Windows.Forms.Button();
            this.cbAutoScale4 = new System.Windows.Forms.CheckBox();
            this.grpVar3 = new System.Windows.Forms.GroupBox();
            this.lblVarMessage3 = new System.Windows.Forms.Label();
            this.txtHigh3 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtLow3 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.btnColorVar3 = new System.Windows.Forms.Button();
            this.cbAutoScale3 = new System.Windows.Forms.CheckBox();
            this.grpVar2 = new System.Windows.Forms.GroupBox();
            this.lblVarMessage2 = new System.Windows.Forms.Label();
            this.txtHigh2 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtLow2 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.btnColorVar2 = new System.Windows.Forms.Button();
            this.cbAutoScale2 = new System.Windows.Forms.CheckBox();
            this.grpVar1 = new System.Windows.Forms.GroupBox();
            this.lblVarMessage1 = new System.Windows.Forms.Label();
            this.btnColorVar1 = new System.Windows.Forms.Button();
            this.txtHigh1 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtLow1 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cbAutoScale1 = new System.Windows.Forms.CheckBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radiouserlims = new System.Windows.Forms.RadioButton();
            this.radiovalidationlims = new System.Windows.Forms.RadioButton();
            this.radiostatlims = new System.Windows.Forms.RadioButton();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.prevperiod = new System.Windows.Forms.CheckBox();
            this.selectMarkByRule = new System.Windows.Forms.ComboBox();
            this.marklabel = new System.Windows.Forms.Label();
            this.cbMarkAllEvents = new System.Windows.Forms.CheckBox();
            this.cbShowManualSamples = new System.Windows.Forms.CheckBox();
            this.cbYasLog = new System.Windows.Forms.CheckBox();
            this.cbShowOperational = new System.Windows.Forms.CheckBox();
            this.txtMinimumDensity = new System.Windows.Forms.TextBox();
            this.cbMinimumDensity = new System.Windows.Forms.CheckBox();
            this.lblHighM = new System.Windows.Forms.Label();
            this.lblLowM = new System.Windows.Forms.Label();
            this.txtLowM = new System.Windows.Forms.TextBox();
            this.txtHighM = new System.Windows.Forms.TextBox();
            this.cmbCombinations = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbManualY = new System.Windows.Forms.CheckBox();
            this.cbShowAvgLimit5s = new System.Windows.Forms.CheckBox();
            this.cbShowValidOnly = new System.Windows.Forms.CheckBox();
            this.cbHistogramALData = new System.Windows.Forms.CheckBox();
            this.cbShowAbsolutCases = new System.Windows.Forms.CheckBox();
            this.cbShowDistancetoCluster = new System.Windows.Forms.CheckBox();
            this.cbShowTopolog = new System.Windows.Forms.CheckBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.dgSamples = new System.Windows.Forms.DataGridView();
            this.clmDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmTotalCL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmFreeCL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmTu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnGetLastDate = new System.Windows.Forms.Button();
            this.btnGetFirstDate = new System.Windows.Forms.Button();
            this.tmrRequestChart = new System.Windows.Forms.Timer(this.components);
            this.cbSampleData = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtRecords = new System.Windows.Forms.TextBox();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.advancedtimeb = new System.Windows.Forms.Button();
            this.grpBox.SuspendLayout();
            this.dcScale.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.theChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LastXDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LastXHoures)).BeginInit();
            this.tbChartsParameters.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.grpVar4.SuspendLayout();
            this.grpVar3.SuspendLayout();
            this.grpVar2.SuspendLayout();
            this.grpVar1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgSamples)).BeginInit();
            this.SuspendLayout();
            // 
            // grpBox
            // 
            this.grpBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpBox.Controls.Add(this.writeslope_and_gain_to_DB);
            this.grpBox.Controls.Add(this.label19);
            this.grpBox.Controls.Add(this.label20);
            this.grpBox.Controls.Add(this.label17);
            this.grpBox.Controls.Add(this.label18);
            this.grpBox.Controls.Add(this.label16);
            this.grpBox.Controls.Add(this.label15);
            this.grpBox.Controls.Add(this.btnCreatePDF);
            this.grpBox.Controls.Add(this.dcScale);
            this.grpBox.Controls.Add(this.btnTagHistoricalRecords);
            this.grpBox.Controls.Add(this.pnlEventsTimeLine);
            this.grpBox.Controls.Add(this.theChart);
            this.grpBox.Controls.Add(this.btnRefershChart);
            this.grpBox.Controls.Add(this.btnStop);
            this.grpBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpBox.Location = new System.Drawing.Point(3, 67);
            this.grpBox.Name = "grpBox";
            this.grpBox.Size = new System.Drawing.Size(846, 571);
            this.grpBox.TabIndex = 0;
            this.grpBox.TabStop = false;
            this.grpBox.Enter += new System.EventHandler(this.grpBox_Enter);
            // 
            // writeslope_and_gain_to_DB
            // 
            this.writeslope_and_gain_to_DB.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.writeslope_and_gain_to_DB.Image = ((System.Drawing.Image)(resources.GetObject("writeslope_and_gain_to_DB.Image")));
            this.writeslope_and_gain_to_DB.Location = new System.Drawing.Point(5, 226);
            this.writeslope_and_gain_to_DB.Name = "writeslope_and_gain_to_DB";
            this.writeslope_and_gain_to_DB.Size = new System.Drawing.Size(45, 45);
            this.writeslope_and_gain_to_DB.TabIndex = 108;
            this.writeslope_and_gain_to_DB.UseVisualStyleBackColor = true;
            this.writeslope_and_gain_to_DB.Click += new System.EventHandler(this.button1_Click);
            // 
            // label19
            // 
            this.label19.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(437, 13);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(106, 16);
            this.label19.TabIndex = 107;
            this.label19.Text = "System canclled";
            // 
            // label20
            // 
            this.label20.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label20.BackColor = System.Drawing.Color.Black;
            this.label20.Location = new System.Drawing.Point(421, 12);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(10, 17);
            this.label20.TabIndex = 106;
            // 
            // label17
            // 
            this.label17.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(593, 13);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(80, 16);
            this.label17.TabIndex = 105;
            this.label17.Text = "DC included";
            // 
            // label18
            // 
            this.label18.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label18.BackColor = System.Drawing.Color.Black;
            this.label18.Location = new System.Drawing.Point(566, 19);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(21, 10);
            this.label18.TabIndex = 104;
            // 
            // label16
            // 
            this.label16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(747, 13);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(91, 16);
            this.label16.TabIndex = 103;
            this.label16.Text = "Regular event";
            // 
            // label15
            // 
            this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label15.BackColor = System.Drawing.Color.Black;
            this.label15.Location = new System.Drawing.Point(731, 19);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(10, 10);
            this.label15.TabIndex = 102;
            // 
            // btnCreatePDF
            // 
            this.btnCreatePDF.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCreatePDF.Location = new System.Drawing.Point(5, 124);
            this.btnCreatePDF.Name = "btnCreatePDF";
            this.btnCreatePDF.Size = new System.Drawing.Size(45, 45);
            this.btnCreatePDF.TabIndex = 101;
            this.btnCreatePDF.Text = "IMG";
            this.btnCreatePDF.UseVisualStyleBackColor = true;
            this.btnCreatePDF.Click += new System.EventHandler(this.btnCreatePDF_Click);
            // 
            // dcScale
            // 
            this.dcScale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dcScale.Controls.Add(this.rbScale3);
            this.dcScale.Controls.Add(this.rbScale1);
            this.dcScale.Controls.Add(this.rbScale2);
            this.dcScale.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dcScale.Location = new System.Drawing.Point(6, 448);
            this.dcScale.Name = "dcScale";
            this.dcScale.Size = new System.Drawing.Size(53, 115);
            this.dcScale.TabIndex = 100;
            this.dcScale.TabStop = false;
            this.dcScale.Text = "Scale";
            this.dcScale.Visible = false;
            // 
            // rbScale3
            // 
            this.rbScale3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rbScale3.AutoSize = true;
            this.rbScale3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbScale3.Location = new System.Drawing.Point(4, 81);
            this.rbScale3.Name = "rbScale3";
            this.rbScale3.Size = new System.Drawing.Size(43, 17);
            this.rbScale3.TabIndex = 3;
            this.rbScale3.Text = "300";
            this.rbScale3.UseVisualStyleBackColor = true;
            // 
            // rbScale1
            // 
            this.rbScale1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rbScale1.AutoSize = true;
            this.rbScale1.Checked = true;
            this.rbScale1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbScale1.Location = new System.Drawing.Point(4, 34);
            this.rbScale1.Name = "rbScale1";
            this.rbScale1.Size = new System.Drawing.Size(43, 17);
            this.rbScale1.TabIndex = 2;
            this.rbScale1.TabStop = true;
            this.rbScale1.Text = "  60";
            this.rbScale1.UseVisualStyleBackColor = true;
            // 
            // rbScale2
            // 
            this.rbScale2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rbScale2.AutoSize = true;
            this.rbScale2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbScale2.Location = new System.Drawing.Point(4, 58);
            this.rbScale2.Name = "rbScale2";
            this.rbScale2.Size = new System.Drawing.Size(43, 17);
            this.rbScale2.TabIndex = 0;
            this.rbScale2.Text = "180";
            this.rbScale2.UseVisualStyleBackColor = true;
            // 
            // btnTagHistoricalRecords
            // 
            this.btnTagHistoricalRecords.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTagHistoricalRecords.Image = ((System.Drawing.Image)(resources.GetObject("btnTagHistoricalRecords.Image")));
            this.btnTagHistoricalRecords.Location = new System.Drawing.Point(5, 175);
            this.btnTagHistoricalRecords.Name = "btnTagHistoricalRecords";
            this.btnTagHistoricalRecords.Size = new System.Drawing.Size(45, 45);
            this.btnTagHistoricalRecords.TabIndex = 99;
            this.btnTagHistoricalRecords.UseVisualStyleBackColor = true;
            this.btnTagHistoricalRecords.Click += new System.EventHandler(this.btnTagHistoricalRecords_Click);
            // 
            // pnlEventsTimeLine
            // 
            this.pnlEventsTimeLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlEventsTimeLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlEventsTimeLine.Location = new System.Drawing.Point(60, 39);
            this.pnlEventsTimeLine.Name = "pnlEventsTimeLine";
            this.pnlEventsTimeLine.Size = new System.Drawing.Size(779, 14);
            this.pnlEventsTimeLine.TabIndex = 41;
            // 
            // theChart
            // 
            this.theChart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.theChart.AutoPopDelay = 5000;
            this.theChart.BackColor = System.Drawing.Color.Silver;
            this.theChart.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.theChart.ChartSizeMode = ((ChartDirector.WinChartSizeMode)(1));
            this.theChart.HotSpotCursor = System.Windows.Forms.Cursors.Hand;
            this.theChart.InitialDelay = 500;
            this.theChart.Location = new System.Drawing.Point(60, 60);
            this.theChart.Margin = new System.Windows.Forms.Padding(4);
            this.theChart.Name = "theChart";
            this.theChart.ReshowDelay = 10;
            this.theChart.Size = new System.Drawing.Size(779, 503);
            this.theChart.TabIndex = 40;
            this.theChart.TabStop = false;
            this.theChart.MouseMovePlotArea += new System.Windows.Forms.MouseEventHandler(this.theChart_MouseMovePlotArea_1);
            // 
            // btnRefershChart
            // 
            this.btnRefershChart.Image = ((System.Drawing.Image)(resources.GetObject("btnRefershChart.Image")));
            this.btnRefershChart.Location = new System.Drawing.Point(5, 22);
            this.btnRefershChart.Name = "btnRefershChart";
            this.btnRefershChart.Size = new System.Drawing.Size(45, 45);
            this.btnRefershChart.TabIndex = 71;
            this.btnRefershChart.UseVisualStyleBackColor = true;
            this.btnRefershChart.Click += new System.EventHandler(this.btnRefershChart_Click);
            // 
            // btnStop
            // 
            this.btnStop.Image = ((System.Drawing.Image)(resources.GetObject("btnStop.Image")));
            this.btnStop.Location = new System.Drawing.Point(5, 73);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(45, 45);
            this.btnStop.TabIndex = 98;
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // rbHistorical
            // 
            this.rbHistorical.AutoSize = true;
            this.rbHistorical.Location = new System.Drawing.Point(-152, 40);
            this.rbHistorical.Name = "rbHistorical";
            this.rbHistorical.Size = new System.Drawing.Size(68, 17);
            this.rbHistorical.TabIndex = 77;
            this.rbHistorical.Text = "Historical";
            this.rbHistorical.UseVisualStyleBackColor = true;
            // 
            // rbOnLine
            // 
            this.rbOnLine.AutoSize = true;
            this.rbOnLine.Checked = true;
            this.rbOnLine.Location = new System.Drawing.Point(-152, 23);
            this.rbOnLine.Name = "rbOnLine";
            this.rbOnLine.Size = new System.Drawing.Size(62, 17);
            this.rbOnLine.TabIndex = 76;
            this.rbOnLine.TabStop = true;
            this.rbOnLine.Text = "On-Line";
            this.rbOnLine.UseVisualStyleBackColor = true;
            // 
            // cmbChartType
            // 
            this.cmbChartType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChartType.FormattingEnabled = true;
            this.cmbChartType.Items.AddRange(new object[] {
            "01 - Raw Data ",
            "02 - Similarity",
            "03 - Dynamic Change ",
            "04 - Distance To BAD",
            "",
            "05 - Correlation Between Vars",
            "",
            "06 - Histogram - Var",
            "07 - Histogram - Similarity ",
            "08 - Histogram - Topology",
            "09 - Histogram - Distance",
            "10 - Histogram - Dynamic Change ",
            "11 - Histogram - Var fixed value ",
            "",
            "12 - 2D density map (Measurments)",
            "13 - 3D density map  (Measurments)",
            "",
            "14 - 2D density map ROC by time",
            "15 - 2D density map Dynamic change by time",
            "16 - Message Events Histogram by Models",
            "17 - AVG and STD by Hour of the Day",
            "18 - Manual Samples"});
            this.cmbChartType.Location = new System.Drawing.Point(891, 12);
            this.cmbChartType.Name = "cmbChartType";
            this.cmbChartType.Size = new System.Drawing.Size(247, 21);
            this.cmbChartType.TabIndex = 75;
            this.cmbChartType.SelectedIndexChanged += new System.EventHandler(this.cmbChartType_SelectedIndexChanged);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(827, 14);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(59, 13);
            this.label31.TabIndex = 74;
            this.label31.Text = "Chart Type";
            // 
            // btnShiftWindowPriv
            // 
            this.btnShiftWindowPriv.Location = new System.Drawing.Point(585, 38);
            this.btnShiftWindowPriv.Name = "btnShiftWindowPriv";
            this.btnShiftWindowPriv.Size = new System.Drawing.Size(25, 23);
            this.btnShiftWindowPriv.TabIndex = 90;
            this.btnShiftWindowPriv.Text = "<";
            this.btnShiftWindowPriv.UseVisualStyleBackColor = true;
            this.btnShiftWindowPriv.Click += new System.EventHandler(this.btnShiftWindowPriv_Click);
            // 
            // btnShiftWindowNext
            // 
            this.btnShiftWindowNext.Location = new System.Drawing.Point(616, 38);
            this.btnShiftWindowNext.Name = "btnShiftWindowNext";
            this.btnShiftWindowNext.Size = new System.Drawing.Size(25, 23);
            this.btnShiftWindowNext.TabIndex = 89;
            this.btnShiftWindowNext.Text = ">";
            this.btnShiftWindowNext.UseVisualStyleBackColor = true;
            this.btnShiftWindowNext.Click += new System.EventHandler(this.btnShiftWindowNext_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(73, 39);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(64, 13);
            this.label5.TabIndex = 88;
            this.label5.Text = "Last X Days";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(73, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 13);
            this.label1.TabIndex = 87;
            this.label1.Text = "Last X Hours";
            // 
            // LastXDays
            // 
            this.LastXDays.Location = new System.Drawing.Point(147, 36);
            this.LastXDays.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.LastXDays.Name = "LastXDays";
            this.LastXDays.Size = new System.Drawing.Size(61, 20);
            this.LastXDays.TabIndex = 86;
            this.LastXDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // LastXHoures
            // 
            this.LastXHoures.Location = new System.Drawing.Point(147, 13);
            this.LastXHoures.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.LastXHoures.Name = "LastXHoures";
            this.LastXHoures.Size = new System.Drawing.Size(61, 20);
            this.LastXHoures.TabIndex = 85;
            this.LastXHoures.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.LastXHoures.Value = new decimal(new int[] {
            24,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(349, 41);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(50, 13);
            this.label3.TabIndex = 84;
            this.label3.Text = "End date";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(347, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 13);
            this.label2.TabIndex = 83;
            this.label2.Text = "Start date";
            // 
            // dtEnddate
            // 
            this.dtEnddate.CustomFormat = "yyyy/MM/dd HH:mm:ss";
            this.dtEnddate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtEnddate.Location = new System.Drawing.Point(405, 40);
            this.dtEnddate.Name = "dtEnddate";
            this.dtEnddate.Size = new System.Drawing.Size(143, 20);
            this.dtEnddate.TabIndex = 82;
            // 
            // dtStartTime
            // 
            this.dtStartTime.CustomFormat = "yyyy/MM/dd HH:mm:ss";
            this.dtStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtStartTime.Location = new System.Drawing.Point(405, 14);
            this.dtStartTime.Name = "dtStartTime";
            this.dtStartTime.Size = new System.Drawing.Size(143, 20);
            this.dtStartTime.TabIndex = 81;
            // 
            // rbHistoryChart
            // 
            this.rbHistoryChart.AutoSize = true;
            this.rbHistoryChart.Location = new System.Drawing.Point(284, 16);
            this.rbHistoryChart.Name = "rbHistoryChart";
            this.rbHistoryChart.Size = new System.Drawing.Size(57, 17);
            this.rbHistoryChart.TabIndex = 80;
            this.rbHistoryChart.Text = "History";
            this.rbHistoryChart.UseVisualStyleBackColor = true;
            // 
            // rbOnLineChart
            // 
            this.rbOnLineChart.AutoSize = true;
            this.rbOnLineChart.Checked = true;
            this.rbOnLineChart.Location = new System.Drawing.Point(9, 15);
            this.rbOnLineChart.Name = "rbOnLineChart";
            this.rbOnLineChart.Size = new System.Drawing.Size(62, 17);
            this.rbOnLineChart.TabIndex = 79;
            this.rbOnLineChart.TabStop = true;
            this.rbOnLineChart.Text = "On-Line";
            this.rbOnLineChart.UseVisualStyleBackColor = true;
            // 
            // lblLoadingMsg
            // 
            this.lblLoadingMsg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLoadingMsg.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLoadingMsg.Location = new System.Drawing.Point(851, 585);
            this.lblLoadingMsg.Name = "lblLoadingMsg";
            this.lblLoadingMsg.Size = new System.Drawing.Size(303, 28);
            this.lblLoadingMsg.TabIndex = 91;
            this.lblLoadingMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbFollowProcess
            // 
            this.cbFollowProcess.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbFollowProcess.AutoSize = true;
            this.cbFollowProcess.Location = new System.Drawing.Point(1050, 44);
            this.cbFollowProcess.Name = "cbFollowProcess";
            this.cbFollowProcess.Size = new System.Drawing.Size(96, 17);
            this.cbFollowProcess.TabIndex = 92;
            this.cbFollowProcess.Text = "Follow process";
            this.cbFollowProcess.UseVisualStyleBackColor = true;
            // 
            // tmrFollowProcess
            // 
            this.tmrFollowProcess.Enabled = true;
            this.tmrFollowProcess.Interval = 5000;
            // 
            // tbChartsParameters
            // 
            this.tbChartsParameters.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbChartsParameters.Controls.Add(this.tabPage1);
            this.tbChartsParameters.Controls.Add(this.tabPage2);
            this.tbChartsParameters.Controls.Add(this.tabPage3);
            this.tbChartsParameters.Controls.Add(this.tabPage4);
            this.tbChartsParameters.Location = new System.Drawing.Point(855, 67);
            this.tbChartsParameters.Multiline = true;
            this.tbChartsParameters.Name = "tbChartsParameters";
            this.tbChartsParameters.SelectedIndex = 0;
            this.tbChartsParameters.Size = new System.Drawing.Size(303, 515);
            this.tbChartsParameters.TabIndex = 95;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.lstEvents);
            this.tabPage1.Controls.Add(this.clbVars);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(295, 489);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Var names";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // lstEvents
            // 
            this.lstEvents.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstEvents.FormattingEnabled = true;
            this.lstEvents.Location = new System.Drawing.Point(6, 302);
            this.lstEvents.Name = "lstEvents";
            this.lstEvents.ScrollAlwaysVisible = true;
            this.lstEvents.Size = new System.Drawing.Size(275, 184);
            this.lstEvents.TabIndex = 80;
            // 
            // clbVars
            // 
            this.clbVars.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.clbVars.CheckOnClick = true;
            this.clbVars.FormattingEnabled = true;
            this.clbVars.Location = new System.Drawing.Point(6, 6);
            this.clbVars.Name = "clbVars";
            this.clbVars.Size = new System.Drawing.Size(275, 274);
            this.clbVars.TabIndex = 79;
            this.clbVars.SelectedIndexChanged += new System.EventHandler(this.clbVars_SelectedIndexChanged);
            this.clbVars.MouseUp += new System.Windows.Forms.MouseEventHandler(this.clbVars_MouseUp);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.grpVar4);
            this.tabPage2.Controls.Add(this.grpVar3);
            this.tabPage2.Controls.Add(this.grpVar2);
            this.tabPage2.Controls.Add(this.grpVar1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(295, 489);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Format";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // grpVar4
            // 
            this.grpVar4.Controls.Add(this.lblVarMessage4);
            this.grpVar4.Controls.Add(this.txtHigh4);
            this.grpVar4.Controls.Add(this.label12);
            this.grpVar4.Controls.Add(this.txtLow4);
            this.grpVar4.Controls.Add(this.label13);
            this.grpVar4.Controls.Add(this.btnColorVar4);
            this.grpVar4.Controls.Add(this.cbAutoScale4);
            this.grpVar4.Location = new System.Drawing.Point(3, 314);
            this.grpVar4.Name = "grpVar4";
            this.grpVar4.Size = new System.Drawing.Size(281, 100);
            this.grpVar4.TabIndex = 5;
            this.grpVar4.TabStop = false;
            // 
            // lblVarMessage4
            // 
            this.lblVarMessage4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVarMessage4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblVarMessage4.Location = new System.Drawing.Point(9, 62);
            this.lblVarMessage4.Name = "lblVarMessage4";
            this.lblVarMessage4.Size = new System.Drawing.Size(268, 28);
            this.lblVarMessage4.TabIndex = 12;
            // 
            // txtHigh4
            // 
            this.txtHigh4.Location = new System.Drawing.Point(123, 39);
            this.txtHigh4.Name = "txtHigh4";
            this.txtHigh4.Size = new System.Drawing.Size(71, 20);
            this.txtHigh4.TabIndex = 10;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(98, 42);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(15, 13);
            this.label12.TabIndex = 9;
            this.label12.Text = "H";
            // 
            // txtLow4
            // 
            this.txtLow4.Location = new System.Drawing.Point(30, 39);
            this.txtLow4.Name = "txtLow4";
            this.txtLow4.Size = new System.Drawing.Size(62, 20);
            this.txtLow4.TabIndex = 8;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(7, 42);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(13, 13);
            this.label13.TabIndex = 7;
            this.label13.Text = "L";
            // 
            // btnColorVar4
            // 
            this.btnColorVar4.BackColor = System.Drawing.Color.Lime;
            this.btnColorVar4.Location = new System.Drawing.Point(121, 12);
            this.btnColorVar4.Name = "btnColorVar4";
            this.btnColorVar4.Size = new System.Drawing.Size(75, 23);
            this.btnColorVar4.TabIndex = 6;
            this.btnColorVar4.Text = "Color";
            this.btnColorVar4.UseVisualStyleBackColor = false;
            this.btnColorVar4.Click += new System.EventHandler(this.btnColorVar4_Click);
            // 
            // cbAutoScale4
            // 
            this.cbAutoScale4.AutoSize = true;
            this.cbAutoScale4.Location = new System.Drawing.Point(6, 18);
            this.cbAutoScale4.Name = "cbAutoScale4";
            this.cbAutoScale4.Size = new System.Drawing.Size(76, 17);
            this.cbAutoScale4.TabIndex = 0;
            this.cbAutoScale4.Text = "Auto scale";
            this.cbAutoScale4.UseVisualStyleBackColor = true;
            // 
            // grpVar3
            // 
            this.grpVar3.Controls.Add(this.lblVarMessage3);
            this.grpVar3.Controls.Add(this.txtHigh3);
            this.grpVar3.Controls.Add(this.label10);
            this.grpVar3.Controls.Add(this.txtLow3);
            this.grpVar3.Controls.Add(this.label11);
            this.grpVar3.Controls.Add(this.btnColorVar3);
            this.grpVar3.Controls.Add(this.cbAutoScale3);
            this.grpVar3.Location = new System.Drawing.Point(5, 210);
            this.grpVar3.Name = "grpVar3";
            this.grpVar3.Size = new System.Drawing.Size(279, 100);
            this.grpVar3.TabIndex = 5;
            this.grpVar3.TabStop = false;
            // 
            // lblVarMessage3
            // 
            this.lblVarMessage3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVarMessage3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblVarMessage3.Location = new System.Drawing.Point(6, 69);
            this.lblVarMessage3.Name = "lblVarMessage3";
            this.lblVarMessage3.Size = new System.Drawing.Size(266, 28);
            this.lblVarMessage3.TabIndex = 11;
            // 
            // txtHigh3
            // 
            this.txtHigh3.Location = new System.Drawing.Point(121, 39);
            this.txtHigh3.Name = "txtHigh3";
            this.txtHigh3.Size = new System.Drawing.Size(68, 20);
            this.txtHigh3.TabIndex = 10;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(98, 42);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(15, 13);
            this.label10.TabIndex = 9;
            this.label10.Text = "H";
            // 
            // txtLow3
            // 
            this.txtLow3.Location = new System.Drawing.Point(30, 39);
            this.txtLow3.Name = "txtLow3";
            this.txtLow3.Size = new System.Drawing.Size(62, 20);
            this.txtLow3.TabIndex = 8;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(7, 42);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(13, 13);
            this.label11.TabIndex = 7;
            this.label11.Text = "L";
            // 
            // btnColorVar3
            // 
            this.btnColorVar3.BackColor = System.Drawing.Color.Red;
            this.btnColorVar3.Location = new System.Drawing.Point(119, 10);
            this.btnColorVar3.Name = "btnColorVar3";
            this.btnColorVar3.Size = new System.Drawing.Size(75, 23);
            this.btnColorVar3.TabIndex = 6;
            this.btnColorVar3.Text = "Color";
            this.btnColorVar3.UseVisualStyleBackColor = false;
            this.btnColorVar3.Click += new System.EventHandler(this.btnColorVar3_Click);
            // 
            // cbAutoScale3
            // 
            this.cbAutoScale3.AutoSize = true;
            this.cbAutoScale3.Location = new System.Drawing.Point(6, 18);
            this.cbAutoScale3.Name = "cbAutoScale3";
            this.cbAutoScale3.Size = new System.Drawing.Size(76, 17);
            this.cbAutoScale3.TabIndex = 0;
            this.cbAutoScale3.Text = "Auto scale";
            this.cbAutoScale3.UseVisualStyleBackColor = true;
            // 
            // grpVar2
            // 
            this.grpVar2.Controls.Add(this.lblVarMessage2);
            this.grpVar2.Controls.Add(this.txtHigh2);
            this.grpVar2.Controls.Add(this.label8);
            this.grpVar2.Controls.Add(this.txtLow2);
            this.grpVar2.Controls.Add(this.label9);
            this.grpVar2.Controls.Add(this.btnColorVar2);
            this.grpVar2.Controls.Add(this.cbAutoScale2);
            this.grpVar2.Location = new System.Drawing.Point(3, 107);
            this.grpVar2.Name = "grpVar2";
            this.grpVar2.Size = new System.Drawing.Size(281, 100);
            this.grpVar2.TabIndex = 5;
            this.grpVar2.TabStop = false;
            // 
            // lblVarMessage2
            // 
            this.lblVarMessage2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVarMessage2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblVarMessage2.Location = new System.Drawing.Point(10, 69);
            this.lblVarMessage2.Name = "lblVarMessage2";
            this.lblVarMessage2.Size = new System.Drawing.Size(268, 28);
            this.lblVarMessage2.TabIndex = 7;
            // 
            // txtHigh2
            // 
            this.txtHigh2.Location = new System.Drawing.Point(121, 39);
            this.txtHigh2.Name = "txtHigh2";
            this.txtHigh2.Size = new System.Drawing.Size(68, 20);
            this.txtHigh2.TabIndex = 10;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(98, 42);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(15, 13);
            this.label8.TabIndex = 9;
            this.label8.Text = "H";
            // 
            // txtLow2
            // 
            this.txtLow2.Location = new System.Drawing.Point(30, 39);
            this.txtLow2.Name = "txtLow2";
            this.txtLow2.Size = new System.Drawing.Size(62, 20);
            this.txtLow2.TabIndex = 8;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(7, 42);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(13, 13);
            this.label9.TabIndex = 7;
            this.label9.Text = "L";
            // 
            // btnColorVar2
            // 
            this.btnColorVar2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnColorVar2.Location = new System.Drawing.Point(119, 14);
            this.btnColorVar2.Name = "btnColorVar2";
            this.btnColorVar2.Size = new System.Drawing.Size(72, 23);
            this.btnColorVar2.TabIndex = 6;
            this.btnColorVar2.Text = "Color";
            this.btnColorVar2.UseVisualStyleBackColor = false;
            this.btnColorVar2.Click += new System.EventHandler(this.btnColorVar2_Click);
            // 
            // cbAutoScale2
            // 
            this.cbAutoScale2.AutoSize = true;
            this.cbAutoScale2.Location = new System.Drawing.Point(6, 18);
            this.cbAutoScale2.Name = "cbAutoScale2";
            this.cbAutoScale2.Size = new System.Drawing.Size(76, 17);
            this.cbAutoScale2.TabIndex = 0;
            this.cbAutoScale2.Text = "Auto scale";
            this.cbAutoScale2.UseVisualStyleBackColor = true;
            // 
            // grpVar1
            // 
            this.grpVar1.Controls.Add(this.lblVarMessage1);
            this.grpVar1.Controls.Add(this.btnColorVar1);
            this.grpVar1.Controls.Add(this.txtHigh1);
            this.grpVar1.Controls.Add(this.label7);
            this.grpVar1.Controls.Add(this.txtLow1);
            this.grpVar1.Controls.Add(this.label6);
            this.grpVar1.Controls.Add(this.cbAutoScale1);
            this.grpVar1.Location = new System.Drawing.Point(5, 3);
            this.grpVar1.Name = "grpVar1";
            this.grpVar1.Size = new System.Drawing.Size(279, 100);
            this.grpVar1.TabIndex = 0;
            this.grpVar1.TabStop = false;
            // 
            // lblVarMessage1
            // 
            this.lblVarMessage1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVarMessage1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblVarMessage1.Location = new System.Drawing.Point(7, 69);
            this.lblVarMessage1.Name = "lblVarMessage1";
            this.lblVarMessage1.Size = new System.Drawing.Size(266, 28);
            this.lblVarMessage1.TabIndex = 6;
            // 
            // btnColorVar1
            // 
            this.btnColorVar1.BackColor = System.Drawing.Color.Cyan;
            this.btnColorVar1.Location = new System.Drawing.Point(117, 8);
            this.btnColorVar1.Name = "btnColorVar1";
            this.btnColorVar1.Size = new System.Drawing.Size(75, 23);
            this.btnColorVar1.TabIndex = 5;
            this.btnColorVar1.Text = "Color";
            this.btnColorVar1.UseVisualStyleBackColor = false;
            this.btnColorVar1.Click += new System.EventHandler(this.btnColorVar1_Click);
            // 
            // txtHigh1
            // 
            this.txtHigh1.Location = new System.Drawing.Point(119, 35);
            this.txtHigh1.Name = "txtHigh1";
            this.txtHigh1.Size = new System.Drawing.Size(70, 20);
            this.txtHigh1.TabIndex = 4;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(98, 38);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(15, 13);
            this.label7.TabIndex = 3;
            this.label7.Text = "H";
            // 
            // txtLow1
            // 
            this.txtLow1.Location = new System.Drawing.Point(30, 35);
            this.txtLow1.Name = "txtLow1";
            this.txtLow1.Size = new System.Drawing.Size(62, 20);
            this.txtLow1.TabIndex = 2;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(7, 38);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(13, 13);
            this.label6.TabIndex = 1;
            this.label6.Text = "L";
            // 
            // cbAutoScale1
            // 
            this.cbAutoScale1.AutoSize = true;
            this.cbAutoScale1.Location = new System.Drawing.Point(6, 12);
            this.cbAutoScale1.Name = "cbAutoScale1";
            this.cbAutoScale1.Size = new System.Drawing.Size(76, 17);
            this.cbAutoScale1.TabIndex = 0;
            this.cbAutoScale1.Text = "Auto scale";
            this.cbAutoScale1.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.radioButton1);
            this.tabPage3.Controls.Add(this.radiouserlims);
            this.tabPage3.Controls.Add(this.radiovalidationlims);
            this.tabPage3.Controls.Add(this.radiostatlims);
            this.tabPage3.Controls.Add(this.checkBox2);
            this.tabPage3.Controls.Add(this.checkBox1);
            this.tabPage3.Controls.Add(this.prevperiod);
            this.tabPage3.Controls.Add(this.selectMarkByRule);
            this.tabPage3.Controls.Add(this.marklabel);
            this.tabPage3.Controls.Add(this.cbMarkAllEvents);
            this.tabPage3.Controls.Add(this.cbShowManualSamples);
            this.tabPage3.Controls.Add(this.cbYasLog);
            this.tabPage3.Controls.Add(this.cbShowOperational);
            this.tabPage3.Controls.Add(this.txtMinimumDensity);
            this.tabPage3.Controls.Add(this.cbMinimumDensity);
            this.tabPage3.Controls.Add(this.lblHighM);
            this.tabPage3.Controls.Add(this.lblLowM);
            this.tabPage3.Controls.Add(this.txtLowM);
            this.tabPage3.Controls.Add(this.txtHighM);
            this.tabPage3.Controls.Add(this.cmbCombinations);
            this.tabPage3.Controls.Add(this.label4);
            this.tabPage3.Controls.Add(this.cbManualY);
            this.tabPage3.Controls.Add(this.cbShowAvgLimit5s);
            this.tabPage3.Controls.Add(this.cbShowValidOnly);
            this.tabPage3.Controls.Add(this.cbHistogramALData);
            this.tabPage3.Controls.Add(this.cbShowAbsolutCases);
            this.tabPage3.Controls.Add(this.cbShowDistancetoCluster);
            this.tabPage3.Controls.Add(this.cbShowTopolog);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(295, 489);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Switches";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(13, 181);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(51, 17);
            this.radioButton1.TabIndex = 135;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "None";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // radiouserlims
            // 
            this.radiouserlims.AutoSize = true;
            this.radiouserlims.Location = new System.Drawing.Point(13, 163);
            this.radiouserlims.Name = "radiouserlims";
            this.radiouserlims.Size = new System.Drawing.Size(144, 17);
            this.radiouserlims.TabIndex = 134;
            this.radiouserlims.Text = "Show low/high user limits";
            this.radiouserlims.UseVisualStyleBackColor = true;
            // 
            // radiovalidationlims
            // 
            this.radiovalidationlims.AutoSize = true;
            this.radiovalidationlims.Location = new System.Drawing.Point(13, 144);
            this.radiovalidationlims.Name = "radiovalidationlims";
            this.radiovalidationlims.Size = new System.Drawing.Size(169, 17);
            this.radiovalidationlims.TabIndex = 133;
            this.radiovalidationlims.Text = "Show low/high validation limits";
            this.radiovalidationlims.UseVisualStyleBackColor = true;
            // 
            // radiostatlims
            // 
            this.radiostatlims.AutoSize = true;
            this.radiostatlims.Location = new System.Drawing.Point(13, 126);
            this.radiostatlims.Name = "radiostatlims";
            this.radiostatlims.Size = new System.Drawing.Size(141, 17);
            this.radiostatlims.TabIndex = 132;
            this.radiostatlims.Text = "Show low/high stat limits";
            this.radiostatlims.UseVisualStyleBackColor = true;
            this.radiostatlims.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Enabled = false;
            this.checkBox2.Location = new System.Drawing.Point(191, 69);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(145, 17);
            this.checkBox2.TabIndex = 131;
            this.checkBox2.Text = "Show low/high user limits";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.Visible = false;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Enabled = false;
            this.checkBox1.Location = new System.Drawing.Point(191, 49);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(170, 17);
            this.checkBox1.TabIndex = 130;
            this.checkBox1.Text = "Show low/high validation limits";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.Visible = false;
            // 
            // prevperiod
            // 
            this.prevperiod.AutoSize = true;
            this.prevperiod.Location = new System.Drawing.Point(6, 250);
            this.prevperiod.Name = "prevperiod";
            this.prevperiod.Size = new System.Drawing.Size(191, 17);
            this.prevperiod.TabIndex = 129;
            this.prevperiod.Text = "Chart 17 - Compare To Prev Period";
            this.prevperiod.UseVisualStyleBackColor = true;
            // 
            // selectMarkByRule
            // 
            this.selectMarkByRule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.selectMarkByRule.FormattingEnabled = true;
            this.selectMarkByRule.Items.AddRange(new object[] {
            "01 - Raw Data ",
            "02 - Similarity",
            "03 - Dynamic Change ",
            "04 - Distance To BAD",
            "",
            "05 - Correlation Between Vars",
            "",
            "06 - Histogram - Var",
            "07 - Histogram - Similarity ",
            "08 - Histogram - Topology",
            "09 - Histogram - Distance",
            "10 - Histogram - Dynamic Change ",
            "11 - Histogram - Var fixed value ",
            "",
            "12 - 2D density map (Measurments)",
            "13 - 3D density map  (Measurments)",
            "",
            "14 - 2D density map ROC by time",
            "15 - 2D density map Dynamic change by time"});
            this.selectMarkByRule.Location = new System.Drawing.Point(17, 338);
            this.selectMarkByRule.Name = "selectMarkByRule";
            this.selectMarkByRule.Size = new System.Drawing.Size(247, 21);
            this.selectMarkByRule.TabIndex = 102;
            // 
            // marklabel
            // 
            this.marklabel.AutoSize = true;
            this.marklabel.Location = new System.Drawing.Point(14, 322);
            this.marklabel.Name = "marklabel";
            this.marklabel.Size = new System.Drawing.Size(71, 13);
            this.marklabel.TabIndex = 128;
            this.marklabel.Text = "Mark By Rule";
            // 
            // cbMarkAllEvents
            // 
            this.cbMarkAllEvents.Location = new System.Drawing.Point(6, 296);
            this.cbMarkAllEvents.Name = "cbMarkAllEvents";
            this.cbMarkAllEvents.Size = new System.Drawing.Size(184, 22);
            this.cbMarkAllEvents.TabIndex = 127;
            this.cbMarkAllEvents.Text = "Mark All Events";
            this.cbMarkAllEvents.UseVisualStyleBackColor = true;
            // 
            // cbShowManualSamples
            // 
            this.cbShowManualSamples.Location = new System.Drawing.Point(6, 276);
            this.cbShowManualSamples.Name = "cbShowManualSamples";
            this.cbShowManualSamples.Size = new System.Drawing.Size(184, 22);
            this.cbShowManualSamples.TabIndex = 126;
            this.cbShowManualSamples.Text = "Show Manual samples";
            this.cbShowManualSamples.UseVisualStyleBackColor = true;
            // 
            // cbYasLog
            // 
            this.cbYasLog.Location = new System.Drawing.Point(6, 227);
            this.cbYasLog.Name = "cbYasLog";
            this.cbYasLog.Size = new System.Drawing.Size(184, 22);
            this.cbYasLog.TabIndex = 125;
            this.cbYasLog.Text = "Y axis as Log";
            this.cbYasLog.UseVisualStyleBackColor = true;
            // 
            // cbShowOperational
            // 
            this.cbShowOperational.Checked = true;
            this.cbShowOperational.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbShowOperational.Location = new System.Drawing.Point(6, 207);
            this.cbShowOperational.Name = "cbShowOperational";
            this.cbShowOperational.Size = new System.Drawing.Size(184, 22);
            this.cbShowOperational.TabIndex = 124;
            this.cbShowOperational.Text = "Show Operational Changes";
            this.cbShowOperational.UseVisualStyleBackColor = true;
            // 
            // txtMinimumDensity
            // 
            this.txtMinimumDensity.Enabled = false;
            this.txtMinimumDensity.Location = new System.Drawing.Point(115, 415);
            this.txtMinimumDensity.Name = "txtMinimumDensity";
            this.txtMinimumDensity.Size = new System.Drawing.Size(132, 20);
            this.txtMinimumDensity.TabIndex = 123;
            this.txtMinimumDensity.Visible = false;
            // 
            // cbMinimumDensity
            // 
            this.cbMinimumDensity.AutoSize = true;
            this.cbMinimumDensity.Enabled = false;
            this.cbMinimumDensity.Location = new System.Drawing.Point(6, 418);
            this.cbMinimumDensity.Name = "cbMinimumDensity";
            this.cbMinimumDensity.Size = new System.Drawing.Size(103, 17);
            this.cbMinimumDensity.TabIndex = 122;
            this.cbMinimumDensity.Text = "Minimum density";
            this.cbMinimumDensity.UseVisualStyleBackColor = true;
            this.cbMinimumDensity.Visible = false;
            // 
            // lblHighM
            // 
            this.lblHighM.AutoSize = true;
            this.lblHighM.Location = new System.Drawing.Point(156, 392);
            this.lblHighM.Name = "lblHighM";
            this.lblHighM.Size = new System.Drawing.Size(29, 13);
            this.lblHighM.TabIndex = 121;
            this.lblHighM.Text = "High";
            this.lblHighM.Click += new System.EventHandler(this.lblHighM_Click);
            // 
            // lblLowM
            // 
            this.lblLowM.AutoSize = true;
            this.lblLowM.Location = new System.Drawing.Point(3, 395);
            this.lblLowM.Name = "lblLowM";
            this.lblLowM.Size = new System.Drawing.Size(27, 13);
            this.lblLowM.TabIndex = 120;
            this.lblLowM.Text = "Low";
            // 
            // txtLowM
            // 
            this.txtLowM.Enabled = false;
            this.txtLowM.Location = new System.Drawing.Point(36, 392);
            this.txtLowM.Name = "txtLowM";
            this.txtLowM.Size = new System.Drawing.Size(39, 20);
            this.txtLowM.TabIndex = 119;
            // 
            // txtHighM
            // 
            this.txtHighM.Enabled = false;
            this.txtHighM.Location = new System.Drawing.Point(191, 392);
            this.txtHighM.Name = "txtHighM";
            this.txtHighM.Size = new System.Drawing.Size(56, 20);
            this.txtHighM.TabIndex = 118;
            // 
            // cmbCombinations
            // 
            this.cmbCombinations.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCombinations.Enabled = false;
            this.cmbCombinations.FormattingEnabled = true;
            this.cmbCombinations.Location = new System.Drawing.Point(6, 458);
            this.cmbCombinations.Name = "cmbCombinations";
            this.cmbCombinations.Size = new System.Drawing.Size(248, 21);
            this.cmbCombinations.TabIndex = 117;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 442);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 13);
            this.label4.TabIndex = 116;
            this.label4.Text = "Combination";
            // 
            // cbManualY
            // 
            this.cbManualY.AutoSize = true;
            this.cbManualY.Enabled = false;
            this.cbManualY.Location = new System.Drawing.Point(6, 369);
            this.cbManualY.Name = "cbManualY";
            this.cbManualY.Size = new System.Drawing.Size(98, 17);
            this.cbManualY.TabIndex = 115;
            this.cbManualY.Text = "Set Y maximum";
            this.cbManualY.UseVisualStyleBackColor = true;
            // 
            // cbShowAvgLimit5s
            // 
            this.cbShowAvgLimit5s.AutoSize = true;
            this.cbShowAvgLimit5s.Enabled = false;
            this.cbShowAvgLimit5s.Location = new System.Drawing.Point(191, 28);
            this.cbShowAvgLimit5s.Name = "cbShowAvgLimit5s";
            this.cbShowAvgLimit5s.Size = new System.Drawing.Size(142, 17);
            this.cbShowAvgLimit5s.TabIndex = 114;
            this.cbShowAvgLimit5s.Text = "Show low/high stat limits";
            this.cbShowAvgLimit5s.UseVisualStyleBackColor = true;
            this.cbShowAvgLimit5s.Visible = false;
            // 
            // cbShowValidOnly
            // 
            this.cbShowValidOnly.AutoSize = true;
            this.cbShowValidOnly.Location = new System.Drawing.Point(6, 99);
            this.cbShowValidOnly.Name = "cbShowValidOnly";
            this.cbShowValidOnly.Size = new System.Drawing.Size(126, 17);
            this.cbShowValidOnly.TabIndex = 113;
            this.cbShowValidOnly.Text = "Show Only valid data";
            this.cbShowValidOnly.UseVisualStyleBackColor = true;
            // 
            // cbHistogramALData
            // 
            this.cbHistogramALData.Location = new System.Drawing.Point(6, 76);
            this.cbHistogramALData.Name = "cbHistogramALData";
            this.cbHistogramALData.Size = new System.Drawing.Size(145, 17);
            this.cbHistogramALData.TabIndex = 112;
            this.cbHistogramALData.Text = "Histogram of ALL Data";
            this.cbHistogramALData.UseVisualStyleBackColor = true;
            // 
            // cbShowAbsolutCases
            // 
            this.cbShowAbsolutCases.Location = new System.Drawing.Point(6, 53);
            this.cbShowAbsolutCases.Name = "cbShowAbsolutCases";
            this.cbShowAbsolutCases.Size = new System.Drawing.Size(145, 17);
            this.cbShowAbsolutCases.TabIndex = 111;
            this.cbShowAbsolutCases.Text = "Show Absolute Cases";
            this.cbShowAbsolutCases.UseVisualStyleBackColor = true;
            // 
            // cbShowDistancetoCluster
            // 
            this.cbShowDistancetoCluster.Location = new System.Drawing.Point(6, 30);
            this.cbShowDistancetoCluster.Name = "cbShowDistancetoCluster";
            this.cbShowDistancetoCluster.Size = new System.Drawing.Size(159, 17);
            this.cbShowDistancetoCluster.TabIndex = 110;
            this.cbShowDistancetoCluster.Text = "Show Distance to Cluster";
            this.cbShowDistancetoCluster.UseVisualStyleBackColor = true;
            // 
            // cbShowTopolog
            // 
            this.cbShowTopolog.Location = new System.Drawing.Point(6, 7);
            this.cbShowTopolog.Name = "cbShowTopolog";
            this.cbShowTopolog.Size = new System.Drawing.Size(145, 17);
            this.cbShowTopolog.TabIndex = 109;
            this.cbShowTopolog.Text = "Show Topology";
            this.cbShowTopolog.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.dgSamples);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(295, 489);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Manual ";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // dgSamples
            // 
            this.dgSamples.AllowUserToAddRows = false;
            this.dgSamples.AllowUserToDeleteRows = false;
            this.dgSamples.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgSamples.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmDate,
            this.clmCount,
            this.clmFreeCL,
            this.clmTotalCL,
            this.clmTu});
            this.dgSamples.Location = new System.Drawing.Point(4, 3);
            this.dgSamples.Name = "dgSamples";
            this.dgSamples.ReadOnly = true;
            this.dgSamples.RowHeadersVisible = false;
            this.dgSamples.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgSamples.Size = new System.Drawing.Size(280, 486);
            this.dgSamples.TabIndex = 0;
            // 
            // clmDate
            // 
            this.clmDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.clmDate.Frozen = true;
            this.clmDate.HeaderText = "Date";
            this.clmDate.Name = "clmDate";
            this.clmDate.ReadOnly = true;
            this.clmDate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.clmDate.Width = 55;
            // 
            // clmCount
            // 
            this.clmCount.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.clmCount.FillWeight = 40F;
            this.clmCount.HeaderText = "CNT";
            this.clmCount.Name = "clmCount";
            this.clmCount.ReadOnly = true;
            this.clmCount.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.clmCount.ToolTipText = "Total Count";
            this.clmCount.Width = 54;
            // 
            // clmTotalCL
            // 
            this.clmTotalCL.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.clmTotalCL.FillWeight = 40F;
            this.clmTotalCL.HeaderText = "T-CL";
            this.clmTotalCL.Name = "clmTotalCL";
            this.clmTotalCL.ReadOnly = true;
            this.clmTotalCL.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.clmTotalCL.ToolTipText = "Total Chlorine";
            this.clmTotalCL.Width = 55;
            // 
            // clmFreeCL
            // 
            this.clmFreeCL.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.clmFreeCL.FillWeight = 40F;
            this.clmFreeCL.HeaderText = "F-CL";
            this.clmFreeCL.Name = "clmFreeCL";
            this.clmFreeCL.ReadOnly = true;
            this.clmFreeCL.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.clmFreeCL.ToolTipText = "Free Chlorine";
            this.clmFreeCL.Width = 54;
            // 
            // clmTu
            // 
            this.clmTu.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.clmTu.FillWeight = 40F;
            this.clmTu.HeaderText = "TU";
            this.clmTu.Name = "clmTu";
            this.clmTu.ReadOnly = true;
            this.clmTu.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.clmTu.ToolTipText = "NTU";
            this.clmTu.Width = 47;
            // 
            // btnGetLastDate
            // 
            this.btnGetLastDate.Location = new System.Drawing.Point(647, 38);
            this.btnGetLastDate.Name = "btnGetLastDate";
            this.btnGetLastDate.Size = new System.Drawing.Size(25, 23);
            this.btnGetLastDate.TabIndex = 96;
            this.btnGetLastDate.Text = ">|";
            this.btnGetLastDate.UseVisualStyleBackColor = true;
            this.btnGetLastDate.Click += new System.EventHandler(this.btnGetLastDate_Click);
            // 
            // btnGetFirstDate
            // 
            this.btnGetFirstDate.Location = new System.Drawing.Point(554, 38);
            this.btnGetFirstDate.Name = "btnGetFirstDate";
            this.btnGetFirstDate.Size = new System.Drawing.Size(25, 23);
            this.btnGetFirstDate.TabIndex = 97;
            this.btnGetFirstDate.Text = "|<";
            this.btnGetFirstDate.UseVisualStyleBackColor = true;
            this.btnGetFirstDate.Click += new System.EventHandler(this.button2_Click);
            // 
            // tmrRequestChart
            // 
            this.tmrRequestChart.Enabled = true;
            this.tmrRequestChart.Interval = 3000;
            this.tmrRequestChart.Tick += new System.EventHandler(this.tmrRequestChart_Tick);
            // 
            // cbSampleData
            // 
            this.cbSampleData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSampleData.Location = new System.Drawing.Point(855, 616);
            this.cbSampleData.Name = "cbSampleData";
            this.cbSampleData.Size = new System.Drawing.Size(66, 24);
            this.cbSampleData.TabIndex = 99;
            this.cbSampleData.Text = "Sample";
            this.cbSampleData.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(1008, 619);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(47, 13);
            this.label14.TabIndex = 100;
            this.label14.Text = "Records";
            // 
            // txtRecords
            // 
            this.txtRecords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRecords.Location = new System.Drawing.Point(1073, 616);
            this.txtRecords.Name = "txtRecords";
            this.txtRecords.ReadOnly = true;
            this.txtRecords.Size = new System.Drawing.Size(81, 20);
            this.txtRecords.TabIndex = 101;
            // 
            // advancedtimeb
            // 
            this.advancedtimeb.Location = new System.Drawing.Point(678, 39);
            this.advancedtimeb.Name = "advancedtimeb";
            this.advancedtimeb.Size = new System.Drawing.Size(101, 23);
            this.advancedtimeb.TabIndex = 103;
            this.advancedtimeb.Text = "Select";
            this.advancedtimeb.UseVisualStyleBackColor = true;
            this.advancedtimeb.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // ChartsViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.advancedtimeb);
            this.Controls.Add(this.txtRecords);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.cbSampleData);
            this.Controls.Add(this.btnGetFirstDate);
            this.Controls.Add(this.btnGetLastDate);
            this.Controls.Add(this.tbChartsParameters);
            this.Controls.Add(this.cbFollowProcess);
            this.Controls.Add(this.lblLoadingMsg);
            this.Controls.Add(this.btnShiftWindowPriv);
            this.Controls.Add(this.btnShiftWindowNext);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.LastXDays);
            this.Controls.Add(this.LastXHoures);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dtEnddate);
            this.Controls.Add(this.dtStartTime);
            this.Controls.Add(this.rbHistoryChart);
            this.Controls.Add(this.rbOnLineChart);
            this.Controls.Add(this.rbHistorical);
            this.Controls.Add(this.rbOnLine);
            this.Controls.Add(this.cmbChartType);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.grpBox);
            this.Name = "ChartsViewer";
            this.Size = new System.Drawing.Size(1161, 647);
            this.Load += new System.EventHandler(this.ChartsViewer_Load);
            this.VisibleChanged += new System.EventHandler(this.ChartsViewer_VisibleChanged);
            this.Enter += new System.EventHandler(this.ChartsViewer_Enter);
            this.grpBox.ResumeLayout(false);
            this.grpBox.PerformLayout();
            this.dcScale.ResumeLayout(false);
            this.dcScale.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.theChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LastXDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LastXHoures)).EndInit();
            this.tbChartsParameters.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.grpVar4.ResumeLayout(false);
            this.grpVar4.PerformLayout();
            this.grpVar3.ResumeLayout(false);
            this.grpVar3.PerformLayout();
            this.grpVar2.ResumeLayout(false);
            this.grpVar2.PerformLayout();
            this.grpVar1.ResumeLayout(false);
            this.grpVar1.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgSamples)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion

        private System.Windows.Forms.GroupBox grpBox;
        private System.Windows.Forms.CheckedListBox clbVars;
        private System.Windows.Forms.CheckedListBox lstEvents;
        private System.Windows.Forms.Panel pnlEventsTimeLine;
        private ChartDirector.WinChartViewer theChart;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown LastXDays;
        private System.Windows.Forms.NumericUpDown LastXHoures;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtEnddate;
        private System.Windows.Forms.DateTimePicker dtStartTime;
        private System.Windows.Forms.RadioButton rbHistoryChart;
        private System.Windows.Forms.RadioButton rbOnLineChart;
        private System.Windows.Forms.RadioButton rbHistorical;
        private System.Windows.Forms.RadioButton rbOnLine;
        private System.Windows.Forms.ComboBox cmbChartType;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Button btnShiftWindowPriv;
        private System.Windows.Forms.Button btnShiftWindowNext;
        private System.Windows.Forms.Label lblLoadingMsg;
        private System.Windows.Forms.CheckBox cbFollowProcess;
        private System.Windows.Forms.Timer tmrFollowProcess;
        private System.Windows.Forms.TabControl tbChartsParameters;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox grpVar1;
        private System.Windows.Forms.TextBox txtHigh1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtLow1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox cbAutoScale1;
        private System.Windows.Forms.GroupBox dcScale;
        private System.Windows.Forms.RadioButton rbScale3;
        private System.Windows.Forms.RadioButton rbScale1;
        private System.Windows.Forms.RadioButton rbScale2;
        private System.Windows.Forms.Button btnTagHistoricalRecords;
        private System.Windows.Forms.TabPage tabPage3;
        public System.Windows.Forms.CheckBox cbJumpGaps;
        private System.Windows.Forms.Button btnColorVar1;
        private System.Windows.Forms.Button btnRefershChart;
        private System.Windows.Forms.Button btnGetLastDate;
        private System.Windows.Forms.Button btnGetFirstDate;
        private System.Windows.Forms.GroupBox grpVar2;
        private System.Windows.Forms.TextBox txtHigh2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtLow2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btnColorVar2;
        private System.Windows.Forms.CheckBox cbAutoScale2;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Timer tmrRequestChart;
        private System.Windows.Forms.GroupBox grpVar3;
        private System.Windows.Forms.TextBox txtHigh3;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtLow3;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btnColorVar3;
        private System.Windows.Forms.CheckBox cbAutoScale3;
        private System.Windows.Forms.GroupBox grpVar4;
        private System.Windows.Forms.TextBox txtHigh4;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtLow4;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button btnColorVar4;
        private System.Windows.Forms.CheckBox cbAutoScale4;
        private System.Windows.Forms.Label lblVarMessage1;
        private System.Windows.Forms.Label lblVarMessage2;
        private System.Windows.Forms.Label lblVarMessage3;
        private System.Windows.Forms.Label lblVarMessage4;
        private System.Windows.Forms.Label lblHighM;
        private System.Windows.Forms.Label lblLowM;
        private System.Windows.Forms.TextBox txtLowM;
        private System.Windows.Forms.TextBox txtHighM;
        private System.Windows.Forms.ComboBox cmbCombinations;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox cbManualY;
        private System.Windows.Forms.CheckBox cbShowAvgLimit5s;
        private System.Windows.Forms.CheckBox cbShowValidOnly;
        private System.Windows.Forms.CheckBox cbHistogramALData;
        private System.Windows.Forms.CheckBox cbShowAbsolutCases;
        private System.Windows.Forms.CheckBox cbShowDistancetoCluster;
        private System.Windows.Forms.CheckBox cbShowTopolog;
        public System.Windows.Forms.TabPage tabPage4;
        public System.Windows.Forms.DataGridView dgSamples;
        private System.Windows.Forms.CheckBox cbSampleData;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmTotalCL;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmFreeCL;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmTu;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtRecords;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.TextBox txtMinimumDensity;
        private System.Windows.Forms.CheckBox cbMinimumDensity;
        private System.Windows.Forms.CheckBox cbYasLog;
        private System.Windows.Forms.CheckBox cbShowOperational;
        private System.Windows.Forms.CheckBox cbShowManualSamples;
        public System.Windows.Forms.CheckBox cbMarkAllEvents;
        private System.Windows.Forms.ComboBox selectMarkByRule;
        private System.Windows.Forms.Label marklabel;
        private System.Windows.Forms.CheckBox prevperiod;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.Button btnCreatePDF;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        public System.Windows.Forms.RadioButton radiostatlims;
        private System.Windows.Forms.RadioButton radiovalidationlims;
        private System.Windows.Forms.RadioButton radiouserlims;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.Button advancedtimeb;
        private System.Windows.Forms.Button btnStop1;
        private System.Windows.Forms.Button writeslope_and_gain_to_DB;
    }
}
