/*
 * A WinForms user control that charts one model's variables, read through the owner Program's data
 * repository, with ChartDirector. The constructors store the owner, the model index and the mode
 * flags, then fill the colour array and the tooltips. The Load handler fills the variable,
 * combination and rule boxes and then picks a starting setup: a requested alarm chart, an event
 * histogram (isMSG == 1), a manual-sample chart for one parameter (second constructor), or four
 * common variables over three days. doShowChart picks the drawing routine from the chart-type
 * combo index. drawSamplesScatter adds a manual-sample layer to the shared chart c, aligned with
 * labels and data1. Most methods catch exceptions and write them to the owner's log manager.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ChartDirector;
using System.Threading;
using System.Linq;
using DetectorThinClient.GUI.Charts;


namespace DetectorThinClient
{
    public partial class ChartsViewer : UserControl
    {
        /// <summary>
        /// The Program that supplies the data repository, the log manager and the chart-request
        /// flags; every repository lookup here goes through it together with modelindex.
        /// </summary>
        Program owner;
        /// <summary>
        /// Ten colour values, filled by setColorArray in both constructors.
        /// </summary>
        private int[] colors = new int[10];
        /// <summary>
        /// The chart being built. drawSamplesScatter adds a layer to it and hands it to theChart,
        /// so c must already exist when that method runs.
        /// </summary>
        public XYChart c;
        public Trendline trendline_calc;
        /// <summary>
        /// Built before InitializeComponent in both constructors and given this control as its
        /// second argument.
        /// </summary>
        public ColorScaleManager myColorScaleManager;
        string modelname;
        /// <summary>
        /// Index into owner.myDataRepository.Models; the variable, rule, status and timestamp
        /// lookups all use it.
        /// </summary>
        int modelindex;
        /// <summary>
        /// startDate, endDate and parameter are set only by the second constructor; the Load
        /// handler uses them to preset the date pickers and check the matching variable.
        /// </summary>
        private DateTime startDate;
        private DateTime endDate;
        private string parameter;
        private ToolTip toolTip1 = new ToolTip();

        double varLowStatLimit = 0;
        double varHighStatLimit = 0;
        double varLowuserLimit = 0;
        double varHighuserLimit = 0;
        double varLowvalidationLimit = 0;
        double varHighvalidationLimit = 0;
        DateTime ChartStartDate = default(DateTime);
        DateTime ChartEndDate = default(DateTime);
        SortedList<string, string> EventToMarkDate = new SortedList<string, string>();
        SortedList<string, string> SamplesToMarkDate = new SortedList<string, string>();

        /// <summary>
        /// Fixed at one million entries each. drawSamplesScatter sizes its arrays from
        /// data1.Length, so its sample layer always has one million positions.
        /// </summary>
        public string[] labels = new string[1000000];
        public double[] data1 = new double[1000000];
        bool first = true;
        /// <summary>
        /// True only when the second constructor was used; it makes the Load handler select chart
        /// type 21 for one parameter.
        /// </summary>
        bool isChart18 = false;
        /// <summary>
        /// One bin per minute of a day: 24 × 60 = 1440.
        /// </summary>
        private double[] HistogramBins = new double[1440];//binsize 1minute, one day

        private bool stopReport = false;

        /// <summary>
        /// When it equals 1, the Load handler opens straight into the event histogram over the last
        /// month.
        /// </summary>
        int isMSG;
        /// <summary>
        /// Sets up a general chart view. isMSG is stored after the helpers run, which does no harm
        /// because it is first read in the Load handler.
        /// </summary>
        public ChartsViewer(Program obj, string m_name, int idx, int _isMSG)
        {
            myColorScaleManager = new ColorScaleManager(obj, this);
            InitializeComponent();

            owner = obj;
            modelname = m_name;
            modelindex = idx;
            setColorArray();
            initToolTipText();
            isMSG = _isMSG;
        }

        /// <summary>
        /// Sets up a manual-sample chart for one named parameter over a given window. isMSG keeps
        /// its default 0, so the Load handler goes to the isChart18 branch.
        /// </summary>
        public ChartsViewer(Program obj, string m_name, int idx, DateTime stdate, DateTime enddate, string parameter_name)
        {
            myColorScaleManager = new ColorScaleManager(obj, this);
            InitializeComponent();
            owner = obj;
            modelname = m_name;
            modelindex = idx;
            isChart18 = true;
            startDate = stdate;
            endDate = enddate;
            parameter = parameter_name;
            setColorArray();
            initToolTipText();
        }

        /// <summary>
        /// Balloon tooltips for the refresh, stop and tag buttons. ShowAlways shows them even when
        /// the form is not the active window.
        /// </summary>
        private void initToolTipText()
        {
            toolTip1.IsBalloon = true;
            toolTip1.ShowAlways = true;
            toolTip1.SetToolTip(btnRefershChart, "Redraw chart.");
            toolTip1.SetToolTip(btnStop, "Stop processing chart.");
            toolTip1.SetToolTip(btnTagHistoricalRecords, "Tag historical records.");       
        }

        /// <summary>
        /// The list boxes are filled first because every branch below checks items in clbVars. A
        /// pending chart request takes priority over the isMSG and isChart18 modes.
        /// </summary>
        private void ChartsViewer_Load(object sender, EventArgs e)
        {
            try
            {

                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                loadVarNames();
                loadCombinations();
                loadRulesToSwitch();
                if (owner.RequestForChart)
                {

                    displayRequestedChart();
                }
                else
                {
                    if (isMSG == 1)
                    {
                        // Index 19 makes doShowChart call EventsModelsHistogram; the window runs
                        // from one month before now up to now.
                        cmbChartType.SelectedIndex = 19;
                        rbHistoryChart.Checked = true;
                        dtEnddate.Value = System.DateTime.Now;
                        dtStartTime.Value = System.DateTime.Now.AddMonths(-1);
                        doShowChart(false);

                    }
                    else
                    {

                        if (isChart18)
                        {

                            // Index 21 makes doShowChart call ManualSamples, using the window and
                            // parameter passed to the second constructor.
                            this.cmbChartType.SelectedIndex = 21;
                            this.rbHistoryChart.Checked = true;
                            this.dtEnddate.Value = this.endDate;
                            this.dtStartTime.Value = this.startDate;
                          
                                // Compares the full item text with the parameter name, so only
                                // exact matches are checked; if nothing matches, no variable is
                                // checked.
                                for (int lb_index = 0; lb_index < this.clbVars.Items.Count; ++lb_index)
                                {
                                    if (clbVars.Items[lb_index].ToString().Equals(this.parameter))
                                    {
                                        clbVars.SetItemChecked(lb_index, true);
                                    }
                                }
                            
                            doShowChart(false);
                        }
                        else
                        {
                            // FindString returns the first item that starts with the given text,
                            // ignoring case, so an item such as "PH1" would be checked for "PH".
                            if (!(clbVars.FindString("PH") == -1))
                            {
                                clbVars.SetItemChecked(clbVars.FindString("PH"), true);
                            }
                            if (!(clbVars.FindString("CL") == -1))
                            {
                                clbVars.SetItemChecked(clbVars.FindString("CL"), true);
                            }
                            if (!(clbVars.FindString("CO") == -1))
                            {
                                clbVars.SetItemChecked(clbVars.FindString("CO"), true);
                            }
                            if (!(clbVars.FindString("TU") == -1))
                            {
                                clbVars.SetItemChecked(clbVars.FindString("TU"), true);
                            }

                            // Index 0 is the raw-data chart. This branch only presets the controls
                            // and does not call doShowChart, so no chart is drawn here.
                            cmbChartType.SelectedIndex = 0;
                            // A year after 1950 is taken to mean a real last record. For example,
                            // a last record at 08:00 on day 10 gives a window from 08:00 on day 7
                            // to 08:00 on day 10; otherwise the window ends now.
                            if (owner.myDataRepository.Models[modelindex].LastRecordTimeStamp.Year > 1950)
                            {
                                dtEnddate.Value = owner.myDataRepository.Models[modelindex].LastRecordTimeStamp;
                                dtStartTime.Value = dtEnddate.Value.AddDays(-3);
                            }
                            else
                            {
                                dtEnddate.Value = System.DateTime.Now;
                                dtStartTime.Value = dtEnddate.Value.AddDays(-3);
                            }
                        }
                    }
                }
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
            catch (Exception _Exception)
            {
                owner.myLogManager.AddLine2LogFile(_Exception.Message, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);
            }
        }

        /******************************************************************************
      * load the rule logics into the mark-by-rule box           
      *****************************************************************************/
        private void loadRulesToSwitch()
        {
            try
            {
                selectMarkByRule.Items.Clear();

                // A null Tag on the first rule is taken to mean semantics were never read, so they
                // are loaded once. An empty Rules array throws here, and the catch below logs it
                // and leaves the box cleared.
                if (owner.myDataRepository.Models[modelindex].Rules[0].Tag == null)
                {
                    owner.myDataRepository.getVarScemanticName(modelindex, "");//if semantics have not been read before, read them!
                }

                // Rules are added in array order, so an item's index in selectMarkByRule equals
                // its rule index.
                for (int i = 0; i < owner.myDataRepository.Models[modelindex].Rules.Length; i++)
                {                    
                    selectMarkByRule.Items.Add(owner.myDataRepository.Models[modelindex].Rules[i].Logic);

                }
            }
            catch (Exception _Exception)
            {
                owner.myLogManager.AddLine2LogFile(_Exception.Message, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);
            }
        }

        /******************************************************************************
         * Display the chart requested for the alarming variables around the requested time           
         *****************************************************************************/
        private void displayRequestedChart()
        {
            // j counts checked variables and stops at four, one for each of the four colour and
            // scale slots (cbAutoScale1–4).
            int j = 0;
            try
            {
                rbHistoryChart.Checked = true;
                // A 24-hour window centred on the requested time: a request at 14:00 gives 02:00
                // that day to 02:00 the next day.
                dtStartTime.Value = owner.RequestForChartDateTime.AddHours(-12);
                dtEnddate.Value = owner.RequestForChartDateTime.AddHours(12);

                // The flag is cleared right away so that a later Load does not redraw the same
                // request.
                owner.RequestForChart = false;
                cbAutoScale1.Checked = false;
                cbAutoScale2.Checked = false;
                cbAutoScale3.Checked = false;
                cbAutoScale4.Checked = false;
                for (int i = 0; i < clbVars.Items.Count; i++)
                {
                    if (j < 4)
                    {
                        // A "*" entry in AlarmingVars means all variables are alarming, so the
                        // first four items in list order are checked.
                        if (owner.AlarmingVars.Contains("*"))
                        {
                            clbVars.SetItemChecked(i, true);
                            j++;
                        }
                        else
                        {
                            // AlarmingVars is a List<string>, so Contains matches whole variable names only.
                            if (owner.AlarmingVars.Contains(clbVars.Items[i].ToString()))
                            {
                                clbVars.SetItemChecked(i, true);
                                j++;
                            }
                        }
                    }

                }

         
                // Called after the checkboxes are set, so that it sees the final selection.
                updateColorBox();
              
                cmbChartType.SelectedIndex = 0;
                doShowChart(false);
            }
            catch
            {

            }
        }

        /// <summary>
        /// For a model whose status is Locked, turns off the colour buttons, autoscale boxes and
        /// low/high text boxes of all four slots. Nothing here turns them back on for other
        /// statuses.
        /// </summary>
        private void checkScaleEnable()
        {
            try
            {
                if (owner.myDataRepository.Models[modelindex].Status == (int)ModelStatus.Locked)
                {
                    btnColorVar1.Enabled = false;
                    btnColorVar2.Enabled = false;
                    btnColorVar3.Enabled = false;
                    btnColorVar4.Enabled = false;
                    cbAutoScale1.Enabled = false;
                    cbAutoScale2.Enabled = false;
                    cbAutoScale3.Enabled = false;
                    cbAutoScale4.Enabled = false;
                    txtLow1.Enabled = false;
                    txtLow2.Enabled = false;
                    txtLow3.Enabled = false;
                    txtLow4.Enabled = false;
                    txtHigh1.Enabled = false;
                    txtHigh2.Enabled = false;
                    txtHigh3.Enabled = false;
                    txtHigh4.Enabled = false;
                }
            }
            catch (Exception _Exception)
            {
                owner.myLogManager.AddLine2LogFile(_Exception.Message, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);
            }
        }
     
               /******************************************************************************
         *       Method builds the html header of the current events table         
         *              
         * @return - return the html text 
         *****************************************************************************/
        public string reportCurrentEvents()
        {
            string html;
            string strTime = "";
            try
            {

                html = "<html>";
                html += "<header></header><body>";
                html += "<table border = 1>";
                html += "<tr>";
                html += "<th>Model</th>";
                html += "<th>StartTime</th>";
                html += "<th>TriggerTime</th>";
                html += "<th>AlarmType</th>";
                html += "<th>AlarmKey</th>";
                html += "<th>Severity</th>";
                html += "<th>Description</th>";
                html += "</tr>";


                html += "</table>";
                html += "</body>";
                html += "</html>";

                return html;
            }
            catch (Exception _Exception)
            {
                owner.myLogManager.AddLine2LogFile("Heart beat is not configured correctly." + _Exception.Message, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, 2, Thread.CurrentThread.Name);
                return string.Empty;
            }
        }

        /******************************************************************************
       * Method - populate the timeline of events in a model period  
       * @param - dcIncluded - true if event with DC included
      *****************************************************************************/
        private void initEventsTimeLine(double location, DateTime triggerTimeStamp, int severity, string alarmtext, int eventId, int status, bool dcIncluded)
        {
            try
            {
                Button myButton = new Button();
                myButton.Width = 10;
                myButton.Height = 10;
                myButton.BackColor = Color.Red;//default high severity
                // Math.Round with zero digits rounds halves to the even number: 0.25 × 250 = 62.5
                // gives 62.
                myButton.Left = (int)Math.Round(this.pnlEventsTimeLine.Width * location, 0);
                switch (severity)
                {
                    case 0:
                        myButton.BackColor = Color.Gray;
                        break;
                    case 1:
                        myButton.BackColor = Color.Yellow;
                        break;
                    case 2:
                        myButton.BackColor = Color.Orange;
                        break;
                    case 3:
                        myButton.BackColor = Color.Red;
                        break;

                }//switch
                toolTip1.IsBalloon = true;
                toolTip1.ShowAlways = true;

                // Only statuses 2, 5, 6 and 7 get a tooltip; a marker with any other status shows
                // none.
                if (status == 2)
                {
                    toolTip1.SetToolTip(myButton, "Trigger time:" + triggerTimeStamp.ToString("yyyy/MM/dd HH:mm:ss") + " EventId:" + eventId + " Status:Triggered ");
                }
                if (status == 5)
                {
                    toolTip1.SetToolTip(myButton, "Trigger time:" + triggerTimeStamp.ToString("yyyy/MM/dd HH:mm:ss") + " EventId:" + eventId + " Status:Closed ");
                }
                if (status == 6)
                {
                    toolTip1.SetToolTip(myButton, "Trigger time:" + triggerTimeStamp.ToString("yyyy/MM/dd HH:mm:ss") + " EventId:" + eventId + " Status:Closed by System ");
                }
                if (status == 7)
                {
                    toolTip1.SetToolTip(myButton, "Trigger time:" + triggerTimeStamp.ToString("yyyy/MM/dd HH:mm:ss") + " EventId:" + eventId + " Status:Closed by Operator ");
                }

                // Closed events (status 6 or 7) get a shorter 6-pixel marker, and events with DC
                // included a wider 15-pixel one, so marker shape shows both facts at once.
                if (status == 6 || status == 7)//closed
                {
                    myButton.Height = 6;
                }
                if (dcIncluded)
                {
                    myButton.Width = 15;
                }
                pnlEventsTimeLine.Controls.Add(myButton);

            }//try
            catch (Exception _Exception)
            {
                owner.myLogManager.AddLine2LogFile(_Exception.Message, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);
            }
        }

        /******************************************************************************
       * load the VarNames into the choosing box           
      *****************************************************************************/
        private void loadVarNames()
        {
            bool MessageSent = false;
            clbVars.Items.Clear();

            if (owner.myDataRepository.Models[modelindex].Variables[0].Name == null)
            {
                owner.myDataRepository.getVarScemanticName(modelindex, " ");//if semantics have not been read before, read them!
            }

            for (int i = 0; i < owner.myDataRepository.Models[modelindex].Variables.Length; i++)
            {
                if (owner.myDataRepository.Models[modelindex].Variables[i].Name != null && !owner.myDataRepository.Models[modelindex].Variables[i].Name.Equals("") && owner.myDataRepository.Models[modelindex].Variables[i].VarRole != 0)
                {
                    string semanticName = owner.myDataRepository.getVarScemanticName(modelindex, owner.myDataRepository.Models[modelindex].Variables[i].Name);
                    if (semanticName.Equals("") & !MessageSent)
                    {
                        lblLoadingMsg.Text = "No Semantic Names!";
                    }
                    clbVars.Items.Add(owner.myDataRepository.Models[modelindex].Variables[i].Name);

                }



            }//for
        }

        /******************************************************************************
      * Method - load the combinations           
     *****************************************************************************/
        private void loadCombinations()
        {
            var cominis = new string[] { "" };

            //set attributes of combox
            cmbCombinations.Items.Clear();
            cmbCombinations.Items.Add("*");
            cmbCombinations.SelectedIndex = 0;
        }

        /******************************************************************************
         * Method - show chart by checking case of chart typ and call corresponding methode          
         * @param - makePDF - test if gd array has to be created to use in archiving PDF
         *****************************************************************************/
        private void doShowChart(bool makePDF)
        {
            try
            {
                if (cmbChartType.SelectedIndex == 0)//display parameters area
                {
                    if (clbVars.CheckedItems.Count == 0)
                    {
                        MessageBox.Show("Wrong number of parameters chosen. Please choose at least one variable.");
                        return;
                    }

                    // The raw-data chart fetches manual samples only when the checkbox is ticked;
                    // the density and dynamic charts always fetch them.
                    if (cbShowManualSamples.Checked)
                    {
                        getManualSamples();
                    }
                    updateMarksList();

                    displayRawDataCharts(makePDF);
                    // The scale format is saved after drawing, so it stores the settings used for
                    // this chart.
                    saveVarsScaleFormat();
                    displayEventsBar();
                }
                if (cmbChartType.SelectedIndex == 1)//display density chart area
                {
                    getManualSamples();
                    updateMarksList();
                    displayDensityChart(makePDF);
                    displayEventsBar();
                }
                if (cmbChartType.SelectedIndex == 2)//display dynamic chart area
                {
                    getManualSamples();
                    updateMarksList();
                    displayDynamicChart(makePDF);
                    displayEventsBar();
                }
                if (cmbChartType.SelectedIndex == 3)//display Distance to cluster area
                {
                    displayDistanceToBadChart(makePDF);
                }
                if (cmbChartType.SelectedIndex == 5)
                {
                    if (clbVars.CheckedItems.Count != 2)
                    {
                        MessageBox.Show("Wrong number of parameters chosen. Please choose two variables.");
                        return;

                    }
                    displayCorrRawDataCharts(makePDF);
                }//display raw data area
                if (cmbChartType.SelectedIndex == 7)
                {
                    // Only windows shorter than 28 days are rejected: 27.5 days shows the message,
                    // and exactly 28 days draws the histogram.
                    if (dtEnddate.Value.Subtract(dtStartTime.Value).TotalDays < 28)
                    { MessageBox.Show("To display histogram, please choose time frame of 30 days minimum."); }
                    else
                    {
                        displayBarDistributionChart(makePDF, cbYasLog.Checked); //IS 7
                    }
                }
                if (cmbChartType.SelectedIndex == 8)
                {
                    if (dtEnddate.Value.Subtract(dtStartTime.Value).TotalDays < 28)
                    { MessageBox.Show("To display histogram, please choose time frame of 30 days minimum."); }
                    else
                    {
                        displayBarDistributionDensityChart(makePDF, cbYasLog.Checked);// IS 8
                    }
                }
                if (cmbChartType.SelectedIndex == 9)
                {
                    if (dtEnddate.Value.Subtract(dtStartTime.Value).TotalDays < 28)
                    { MessageBox.Show("To display histogram, please choose time frame of 30 days minimum."); }
                    else
                    {
                        displayBarDistributionTopologyChart(makePDF, cbYasLog.Checked);//DI 9
                    }
                }
                if (cmbChartType.SelectedIndex == 10)
                {
                    if (dtEnddate.Value.Subtract(dtStartTime.Value).TotalDays < 28)
                    { MessageBox.Show("To display histogram, please choose time frame of 30 days minimum."); }
                    else
                    {
                        displayBarDistributionDistanceChart(makePDF, cbYasLog.Checked);//ID 10
                    }
                }
                if (cmbChartType.SelectedIndex == 11)
                {
                    if (dtEnddate.Value.Subtract(dtStartTime.Value).TotalDays < 28)
                    { MessageBox.Show("To display histogram, please choose time frame of 30 days minimum."); }
                    else
                    {
                        displayBarDistributionDynamicsChart(makePDF, cbYasLog.Checked);//DD 11
                    }
                }

                //FixTime daily histograms
                if (cmbChartType.SelectedIndex == 12)
                {
                    // The fixed-time daily histogram needs exactly one variable and the same
                    // 28-day minimum window as the other histograms.
                    if (clbVars.CheckedItems.Count != 1)
                    {
                        MessageBox.Show("Wrong number of parameters chosen. Please choose one variable"); return;

                    }
                    else
                    {
                            if (dtEnddate.Value.Subtract(dtStartTime.Value).TotalDays < 28)
                        { MessageBox.Show("To display histogram, please choose time frame of 30 days minimum."); }
                        else
                        {
                            displayBarDistributionChartFixTime(makePDF, cbYasLog.Checked);//12
                        }
                    }
                }
                // The 2D and 3D density charts both need exactly two variables.
                if (cmbChartType.SelectedIndex == 14)
                {//2D density chart
                    if (clbVars.CheckedItems.Count != 2)
                    {
                        MessageBox.Show("Wrong number of parameters chosen. Please choose two variables"); return;

                    }
                    else
                    {
                        display2DensityChart(makePDF);//14
                    }
                }
                if (cmbChartType.SelectedIndex == 15)//3D density chart
                {
                    if (clbVars.CheckedItems.Count != 2)
                    {
                        MessageBox.Show("Wrong number of parameters chosen. Please choose two variable");
                        return;

                    }
                    else
                    {
                        display3DensityChart(makePDF); //15
                    }
                }
                if (cmbChartType.SelectedIndex == 17)
                {
                    if (clbVars.CheckedItems.Count != 1)
                    {
                        MessageBox.Show("Wrong number of parameters chosen. Please choose one variable"); return;

                    }
                    else
                    {
                        display2DensityROCbyTimeChart(makePDF);//17
                    }
                }

                if (cmbChartType.SelectedIndex == 18)
                {
                    display2DensityDCbyTimeChart(makePDF);//18
                }

                if (cmbChartType.SelectedIndex == 19)//event trend over selected time period
                {
                    EventsModelsHistogram(makePDF, cbYasLog.Checked);
                }

                if (cmbChartType.SelectedIndex == 20)
                {
                    displayAvgAndStdByHourChart(makePDF);
                }

                if (cmbChartType.SelectedIndex == 21)//dc trend over manual sampels
                {
                    this.ManualSamples(makePDF);
                }
            }
            catch (Exception _Exception)
            {
                owner.myLogManager.AddLine2LogFile(_Exception.Message, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);
            }
        }

        /*
         * Method used to show the manual samples as separately coloured markers on the chart
         */
        private void drawSamplesScatter()
        {
            string[] myAxisLabels = labels;  //labels as strings
            double[] xArray = new double[data1.Length]; // dummy array,
            double[] sampleValues = new double[data1.Length];  // Element -> NaN, if not close to manual sample, otherwise data at manual sample times

            string tsLabel = "";

            try
            {
                Array.Copy(data1, xArray, data1.Length);
                Array.Copy(data1, sampleValues, data1.Length);

                // Every position starts as NaN, so only positions matched to a sample row carry a
                // value in the layer.
                for (int i = 0; i < sampleValues.Length; i++)  // setting to NaN.
                {  
                    sampleValues[i] = Double.NaN;
                    xArray[i] = i;
                }

                for (int i = 0; i < dgSamples.Rows.Count; i++)
                {
                    // search for the time stamp in either samples - we are searching it in the x-Axis label array
                     tsLabel = dgSamples.Rows[i].Cells[0].Value.ToString().Split(' ')[0];

                    // Match a sample to the first x-axis label whose text before the first space
                    // equals the date part of the sample's time cell; samples with no matching
                    // label are skipped and leave the position NaN.
                    Int32 indx = Array.FindIndex(myAxisLabels, t => t.Split(' ')[0].Equals(tsLabel));
                    if (indx != -1)
                    {   // update the densityLabels with the value -
                       
                        // The sample value comes from the fourth column. Two samples on the same
                        // date match the same first label, so the later row overwrites the earlier
                        // one.
                        sampleValues[indx] = Convert.ToDouble(dgSamples.Rows[i].Cells[3].Value);
                       
                    }
                }
              
                c.xAxis().setColors(unchecked((int)0xFF000000));
                c.yAxis().setColors(unchecked((int)0xFF000000));
                     // Red squares of size 7 with an empty data-set name; the layer is added on
                     // top of the layers c already holds.
                     LineLayer layer4 = c.addLineLayer();    // manual samples layer
                    layer4.addDataSet(sampleValues, 0xCF4040, "").setDataSymbol(ChartDirector.Chart.SquareSymbol, 7);

                    c.yAxis2().setTitle("Manual Sample", "Arial Bold Italic", 12);  // bold italic 

                 
                lblLoadingMsg.Text = "Ready.";

                theChart.ImageMap = c.getHTMLImageMap("clickable", "",
                "title='[{dataSetName}] Range = {x} min = {value} tons, Length = {z} meters'");

                // Zero top and bottom extension on the secondary axis's autoscale, with a 15-pixel
                // margin.
                c.yAxis2().setAutoScale(0.0, 0.0);
                c.yAxis2().setMargin(15);

                // Assigned last, so the viewer shows the chart with the sample layer and axis
                // settings in place.
                theChart.Chart = c;       // assign chart to rendering plot 
            }
            catch (Exception _Exception)
            {
                owner.myLogManager.AddLine2LogFile(_Exception.Message, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);
            }
        }



    }
}
