/*
 * Builds two ChartDirector contour charts from time-ordered SQL Server rows and handles the chart
 * panel's option controls. The ROC chart reads one checked variable, clamps it to that variable's
 * user limits, and counts the change between samples 1 to 29 rows apart in 40 bins. The DC chart
 * reads the BM column and counts how many rows in a row each 0.1 step of BM has been reached. Both
 * charts take a connection index from owner.myDBManager, free it after reading, stop early when
 * the shared stopReport flag set by btnStop_Click is seen, show the result in theChart and can
 * save it to a file. The other handlers enable options for the selected chart type, move or set
 * the start and end pickers, and redraw through doShowChart(false).
 */
using System;
using System.Windows.Forms;
using ChartDirector;
using System.Data.SqlClient;
using System.Reflection;
using System.Threading;
using System.Drawing;
using System.Linq;

namespace DetectorThinClient
{
    public partial class ChartsViewer : UserControl
    {
        #region Populate Chart option
        /// <summary>
        /// The grid it draws is 40 by 40: x is the lag in rows (only 1..29 get counts), y is the
        /// lower edge of a change bin and z is how many sample pairs fell there. Any exception
        /// after the try starts is logged and goes no further.
        /// </summary>
        private void display2DensityROCbyTimeChart(bool makePDF)
        {
            int connidx = -1;
            int valueCount = 0;
            string strvar = "";
            string szSQL = "";
            SqlDataReader result = null;
            bool retval = false;
            double dvalue = 0;
            int idx = 0;
            // Starts with room for ten million values. Past that the array grows one slot per row,
            // and after reading it is trimmed to the number of values read.
            double[] dVals = new double[10000000];
            // Indexed [lag, bin]. Rows 0 and 30..39 are never filled, so they show as zero on the
            // chart.
            double[,] changeCounts = new double[40, 40];
            double localvarlowlim = 0;
            double localvarhighlim = 0;
            // Starting at the opposite extremes lets the first change set both. If no change is
            // computed, min stays above max and both are reset to 0 below.
            double minchange = double.MaxValue, maxchange = double.MinValue;
            double[] x = new double[1600];
            double[] y = new double[1600];
            double[] z = new double[1600];
            // Takes the text after the first '-' in the chart type name. This runs before the try,
            // so a name with no '-' raises an exception to the caller rather than being logged.
            string strTitle = cmbChartType.Text.Split('-')[1] + " ";
            try
            {
                Cursor = Cursors.WaitCursor;
                Chart.setLicenseCode("XXXX-XXXX-XXXX-XXXX-XXXX-XXXX");

                // Get variable name from CheckedListBox
                for (int i = 0; i < clbVars.Items.Count; i++)
                {
                    // If several items are checked, the last checked one is used, as each match
                    // overwrites strvar.
                    if (clbVars.GetItemCheckState(i) == CheckState.Checked) strvar = clbVars.Items[i].ToString();
                }
                if ((strvar.Equals("")))
                {
                    Cursor = Cursors.Default;
                    MessageBox.Show("Please select variable");
                    lblLoadingMsg.Text = "Ready.";
                    return;
                }

                // Finds the variable by trimmed name and takes its user low and high as clamp
                // limits. With no match both stay 0, so every value read is clamped to 0.
                for (int i = 0; i < owner.myDataRepository.Models[modelindex].Variables.Length; i++)
                    if ((owner.myDataRepository.Models[modelindex].Variables[i].Name != null) && (strvar != null))
                        if (strvar.Trim().Equals(owner.myDataRepository.Models[modelindex].Variables[i].Name.Trim()))
                        {
                            localvarlowlim = owner.myDataRepository.Models[modelindex].Variables[i].UserLow;
                            localvarhighlim = owner.myDataRepository.Models[modelindex].Variables[i].UserHigh;
                            strTitle = strTitle + " " + strvar + " [" + owner.myDataRepository.getvarUnits(modelindex, strvar) + "] ";
                        }

                // Get realtime chart
                if (rbHistoryChart.Checked == false)
                {
                    // Doubling any ']' keeps a variable name that contains one inside a single
                    // bracketed column name.
                    szSQL = "Select TimeStamp,[" + strvar.Replace("]", "]]") + "] from ModelData with(nolock) order by TimeStamp ";
                }
                // Get history charts
                if (rbHistoryChart.Checked == true)
                {
                    szSQL = "Select TimeStamp,[" + strvar.Replace("]", "]]") + "] from ModelData with(nolock)";
                    // Both ends of the history window are inclusive and written as yyyy/MM/dd
                    // HH:mm:ss text.
                    szSQL = szSQL + " where TimeStamp >='" + dtStartTime.Value.ToString("yyyy/MM/dd HH:mm:ss") + "'";
                    szSQL = szSQL + " and TimeStamp <='" + dtEnddate.Value.ToString("yyyy/MM/dd HH:mm:ss") + "'";
                    szSQL = szSQL + "  order by TimeStamp ";
                }
                connidx = owner.myDBManager.GetFreeDBConn("display2ROCbyTimeDensityChart", modelname);
                // A result of -1 means no connection could be had; nothing has been taken yet, so
                // there is nothing to free.
                if (connidx == -1)
                {
                    MessageBox.Show("Unable to get free database connection");
                    Cursor = Cursors.Default;
                    return;
                }
                lblLoadingMsg.Text = "Going to database...";
                // Lets the label repaint before the query blocks the UI thread.
                Application.DoEvents();
                retval = owner.myDBManager.GetDataReader(szSQL, connidx, ref result);
                if (retval == false)
                {
                    owner.myDBManager.FreeDBConn(connidx);
                    MessageBox.Show("Unable to Read selected data. See log file for details");
                    Cursor = Cursors.Default;
                    return;
                }
                while (result.Read())
                {
                    // Set by the Stop button, whose click is handled every 1,000 rows. It is
                    // cleared here so the next report starts without it, and the rows read so far
                    // are still charted. Rows without a value are skipped.
                    if (stopReport == true)
                    {
                        stopReport = false;
                        break;
                    }
                    if (valueCount % 1000 == 0) Application.DoEvents();
                    if (result[strvar] == System.DBNull.Value) continue;
                    valueCount++;
                    if (dVals.Length < valueCount) System.Array.Resize(ref dVals, valueCount);
                    // Each unboxing cast needs the column to come back as a System.Double (SQL
                    // float); any other type throws and ends in the catch. Values outside the
                    // limits are clamped: with limits 0..100, a value of 120 is stored as 100.
                    if (((double)result[strvar] >= localvarlowlim) && ((double)result[strvar] <= localvarhighlim))
                    {
                        dVals[valueCount - 1] = (double)result[strvar];
                    }
                    else
                    {
                        if ((double)result[strvar] < localvarlowlim) dVals[valueCount - 1] = localvarlowlim;
                        if ((double)result[strvar] > localvarhighlim) dVals[valueCount - 1] = localvarhighlim;
                    }
                }
                owner.myDBManager.FreeDBConn(connidx);
                // After this, dVals.Length is the number of values read, which the loops below
                // rely on.
                System.Array.Resize(ref dVals, valueCount);

                // For every start sample, the change to each of the next 1..29 samples is taken.
                // The last 30 samples are not used as start points. With 30 or fewer samples the
                // loop does not run, and the range is 0..0 unless manual limits are given.
                for (int i = 0; i < dVals.Length - 30; i++)
                    for (int j = 1; j < 30; j++)
                    {
                        dvalue = dVals[i + j] - dVals[i];

                        if (minchange > dvalue) minchange = dvalue;
                        if (maxchange < dvalue) maxchange = dvalue;
                    }
                if (minchange > maxchange) minchange = maxchange = 0;
                // Non-empty text in txtLowM or txtHighM replaces the computed limit. Text that
                // does not parse as a number leaves the computed limit in place.
                if (!this.txtLowM.Text.Equals(""))
                {
                    if (double.TryParse(txtLowM.Text, out dvalue))
                        minchange = dvalue;
                }
                if (!this.txtHighM.Text.Equals(""))
                {
                    if (double.TryParse(txtHighM.Text, out dvalue))
                        maxchange = dvalue;
                }

                // Second pass over the same pairs, clamped now to the range that may have been set
                // by hand so every change falls inside it before binning.
                for (int i = 0; i < dVals.Length - 30; i++)
                    for (int j = 1; j < 30; j++)
                    {
                        dvalue = dVals[i + j] - dVals[i];
                        if (dvalue > maxchange) dvalue = maxchange;
                        if (dvalue < minchange) dvalue = minchange;

                        // Each change is put into one of 40 bins across [minchange, maxchange].
                        // With min -2, max 2 and change 0.5, (2.5 / 4) * 40 = 25. A change that
                        // rounds to 40 is counted in the top bin, 39.
                        idx = Math.Min(39, (int)Math.Round((dvalue - minchange) / (maxchange - minchange) * 40));
                        // Drops any index below 0, since Math.Min above already caps the top at
                        // 39.
                        if ((idx >= 0) && (idx <= 39))
                            changeCounts[j, idx]++;
                    }


                // Flattens the grid into point lists: point i + 40 * j has x = lag i, y = lower
                // edge of bin j and z = its count. With min -2 and max 2 each bin is 0.1 wide, so
                // bin 25 has y = -2 + 25 * 0.1 = 0.5.
                for (int i = 0; i < 40; i++)
                    for (int j = 0; j < 40; j++)
                    {
                        x[i + 40 * j] = i;
                        y[i + 40 * j] = minchange + j * (maxchange - minchange) / 40;
                        z[i + 40 * j] = changeCounts[i, j];
                    }

                // Counts above 200 are held at 200, so on the 0..250 colour scale set below they
                // all share the colour for 200.
                for (int i = 0; i < z.Length; i++)
                {
                    if (z[i] > 200)
                        z[i] = 200;
                }

                lblLoadingMsg.Text = "Charting....";
                //
                // Create a XYChart
                //
                XYChart chart2 = new XYChart(600, 500);

                // Set the plotarea at (75, 40) and of size 400 x 400. Use dotted gridlines.
                chart2.setPlotArea(75, 40, 400, 400, -1, -1, -1, chart2.dashLineColor(unchecked((int)0x80000000),
                    Chart.DotLine), -1);

                // Set the y axis title using 12 pts arial italic font
                chart2.yAxis().setTitle("Change in variable", "Arial Bold Italic", 12);

                // Set the x axis title using 12 pts arial italic font
                chart2.xAxis().setTitle("Time window", "Arial Bold Italic", 12);
                chart2.xAxis().setWidth(3);
                chart2.yAxis().setWidth(3);

                ContourLayer layer = chart2.addContourLayer(x, y, z);
                // Puts the dotted grid lines in front of the filled contours.
                chart2.getPlotArea().moveGridBefore(layer);
                // Color axis scale from 0 to 250
                ColorAxis cAxis = layer.setColorAxis(505, 40, Chart.TopLeft, 400, Chart.Right);
                layer.colorAxis().setColorGradient(true);
                 layer.colorAxis().setLinearScale(0, 250);

                chart2.addTitle(strTitle);

                // Hover text for each point comes from this template; theChart receives both the
                // image map and the chart.
                theChart.ImageMap = chart2.getHTMLImageMap("clickable", "",
                   "title='[{dataSetName}] Range = {x} miles, Capacity = {value} tons, Length = {z} meters'");
                theChart.Chart = chart2;
                lblLoadingMsg.Text = "Ready.";
                Cursor = Cursors.Default;
                // When makePDF is true, a save dialog filtered to .bmp opens and the chart is
                // written to the chosen path with makeChart. Cancelling writes nothing.
                if (makePDF == true)
                {
                    saveFileDialog1.Filter = "Bitmap Image (.bmp)|*.bmp";
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    if (saveFileDialog1.FileName != null)
                        chart2.makeChart(saveFileDialog1.FileName);
                }
            }
            catch (Exception e)
            {
                Cursor = Cursors.Default;
                lblLoadingMsg.Text = "Error.";
                // Frees the connection index and logs the message. Nothing is rethrown, so
                // theChart keeps whatever it showed before.
                owner.myDBManager.FreeDBConn(connidx);
                owner.myLogManager.AddLine2LogFile(e.Message, this.GetType().Name, MethodBase.GetCurrentMethod().Name, LogType.DataImportToolMan, Thread.CurrentThread.Name);
            }
        }

        /// <summary>
        /// Reads BM from ModelMulti in time order. Each row turns BM into a level, about BM * 10.
        /// For every level below it, a run length grows by one; levels at or above it reset to 0.
        /// Then the current run length of the highest reached level is counted in freq. The counts
        /// are drawn as a contour of run length (x) against level (y).
        /// </summary>
        private void display2DensityDCbyTimeChart(bool makePDF)
        {
            int connidx = -1;
            string szSQL;
            SqlDataReader result = null;
            bool retval = false;
            double dvalue = 0;
            int idx = 0;
            int midx = 0;
            // Default scale: run lengths 0..59 on x, 10 levels on y up to BM 1. Only 60 * 10 of
            // the 671 points are filled. The rest keep x = y = 0, and their z is raised to 1
            // further down.
            int twidx = 61;
            int yscale = 11;
            int numdata = 671;
            int numyscale = 10;
            int startscale = 9;
            int maxround = 59;
            int timewindowmax = 60;
            double maxrange = 1;

            string strTitle = cmbChartType.Text.Split('-')[1] + " ";

            // rbScale2 and rbScale3 swap in larger sets in the same pattern, for example 180 run
            // lengths by 20 levels up to BM 2. If both are checked, the rbScale3 values are the
            // ones kept.
            if (this.rbScale2.Checked == true)
            {
                twidx = 181;
                yscale = 21;
                numdata = 3801;
                numyscale = 20;
                startscale = 19;
                maxround = 179;
                timewindowmax = 180;
                maxrange = 2;
            }

            if (this.rbScale3.Checked == true)
            {
                twidx = 301;
                yscale = 31;
                numdata = 9331;
                numyscale = 30;
                startscale = 29;
                maxround = 299;
                timewindowmax = 300;
                maxrange = 3;
            }
            // freq is indexed by [run length in rows, level]. runLengths has one spare slot past
            // numyscale so the check on the next level stays in range at the top level.
            double[,] freq = new double[twidx, yscale];
            // Has yscale = numyscale + 1 slots; the spare slot is the one the level search reads
            // past the top level.
            int[] runLengths = new int[yscale];
            double[] x = new double[numdata];
            double[] y = new double[numdata];
            double[] z = new double[numdata];
            try
            {
                Cursor = Cursors.WaitCursor;
                Chart.setLicenseCode("XXXX-XXXX-XXXX-XXXX-XXXX-XXXX");

                // Only rows with BM above 0 are read. Without the history option the whole table
                // is read.
                szSQL = "Select TimeStamp,BM from ModelMulti with(nolock) where BM >0 ";
                // Get history charts
                if (rbHistoryChart.Checked == true)
                {
                    szSQL = szSQL + " and TimeStamp >='" + dtStartTime.Value.ToString("yyyy/MM/dd HH:mm:ss") + "'";
                    szSQL = szSQL + " and TimeStamp <='" + dtEnddate.Value.ToString("yyyy/MM/dd HH:mm:ss") + "'";
                }
                szSQL += " order by TimeStamp";

                connidx = owner.myDBManager.GetFreeDBConn("display2ROCbyTimeDensityChart", modelname);
                if (connidx == -1)
                {
                    MessageBox.Show("Unable to get free database connection");
                    Cursor = Cursors.Default;
                    return;
                }
                lblLoadingMsg.Text = "Going to database...";
                Application.DoEvents();
                retval = owner.myDBManager.GetDataReader(szSQL, connidx, ref result);
                if (retval == false)
                {
                    owner.myDBManager.FreeDBConn(connidx);
                    MessageBox.Show("Unable to Read selected data. See log file for details");
                    Cursor = Cursors.Default;
                    return;
                }

                while (result.Read())
                {
                    if (stopReport == true)
                    {
                        stopReport = false;
                        break;
                    }
                    // Example: BM 0.34 gives Math.Round(3.4) = 3, so levels 0..2 grow and levels 3
                    // and up reset. Math.Round rounds halves to even, so BM 0.25 gives 2. A level
                    // above startscale is capped, so the top level numyscale - 1 is never grown.
                    if (result["BM"] != System.DBNull.Value)
                    {
                        dvalue = (double)result["BM"];
                        idx = (int)Math.Round(dvalue * 10);

                        if (idx > startscale) idx = startscale;
                        for (int i = 0; i < idx; i++)
                        {
                            runLengths[i]++;
                        }
                        for (int i = idx; i < numyscale; i++)
                            runLengths[i] = 0;
                    }
                    else
                    {
                        // A null BM ends every run at once.
                        for (int i = 0; i < numyscale; i++)
                            if (i < numyscale)
                                runLengths[i] = 0;
                    }
                    // runLengths never increases from one level to the next, so the first level whose
                    // next entry is 0 is the highest active level. Its current run length is
                    // counted once per row, not once per finished run. runLengths[numyscale] is never
                    // written, so this loop always stops by j = numyscale - 1.
                    for (int j = 0; j < numyscale; j++)
                        if (runLengths[j + 1] == 0)
                        {
                            // Example: BM 0.3, 0.3, 0.1 leaves runLengths at [1,1,1,0], then
                            // [2,2,2,0], then [3,0,...]. That counts freq[1,2], then freq[2,2],
                            // then freq[3,0]. Runs longer than maxround are counted at maxround,
                            // so x never exceeds timewindowmax - 1.
                            midx = runLengths[j];
                            if (midx > maxround) midx = maxround;
                            freq[midx, j]++;
                            break;
                        }

                }
                owner.myDBManager.FreeDBConn(connidx);

                // Point numyscale * i + j gets x = run length i and y = maxrange * j / numyscale,
                // so each level is 0.1 of BM on every scale. For example, j = 5 gives 0.5. Empty
                // cells get z = 1 and counts above 300 get 300.
                for (int i = 0; i < timewindowmax; i++)
                    for (int j = 0; j < numyscale; j++)
                    {
                        x[numyscale * i + j] = i;
                        y[numyscale * i + j] = maxrange * j / numyscale;
                        if (freq[i, j] < 1)
                        {
                            freq[i, j] = 1;
                            z[numyscale * i + j] = freq[i, j];
                        }

                        else
                        {
                            if (freq[i, j] < 300)
                            {
                                z[numyscale * i + j] = freq[i, j];
                            }
                            else
                            {
                                z[numyscale * i + j] = 300;
                            }
                        }
                    }

                // Raises the unfilled tail of z, which the loop above never reaches, to 1 as well.
                for (int i = 0; i < z.Length; i++)
                {
                    if (z[i] < 1) z[i] = 1;
                }
                lblLoadingMsg.Text = "Charting....";
                XYChart chart2 = new XYChart(600, 500);

                // Set the plotarea at (75, 40) and of size 400 x 400. Use dotted gridlines.
                chart2.setPlotArea(75, 40, 400, 400, -1, -1, -1, chart2.dashLineColor(unchecked((int)0x80000000),
                    Chart.DotLine), -1);

                chart2.addTitle("Dynamic change by time window", "Times New Roman Bold Italic", 18);
                // Set the y axis title using 12 pts arial italic font
                chart2.yAxis().setTitle("Dynamic change value", "Arial Bold Italic", 12);

                // Set the x axis title using 12 pts arial italic font
                chart2.xAxis().setTitle("Time window", "Arial Bold Italic", 12);
                chart2.xAxis().setWidth(3);
                chart2.yAxis().setWidth(3);

                ContourLayer layer = chart2.addContourLayer(x, y, z);
                chart2.getPlotArea().moveGridBefore(layer);
                // Color axis scale from 0 to 100
                ColorAxis cAxis = layer.setColorAxis(505, 40, Chart.TopLeft, 400, Chart.Right);
                layer.colorAxis().setColorGradient(true);
                 // With the colour scale running 0..100, every count from 100 up shares the top
                 // colour.
                 layer.colorAxis().setLinearScale(0, 100);

                theChart.ImageMap = chart2.getHTMLImageMap("clickable", "",
                   "title='[{dataSetName}] Range = {x} min = {value} tons, Length = {z} meters'");
                theChart.Chart = chart2;
                lblLoadingMsg.Text = "Ready.";
                Cursor = Cursors.Default;
                // Same save path as the ROC chart: a .bmp-filtered dialog, then makeChart on the
                // chosen file.
                if (makePDF == true)
                {
                    saveFileDialog1.Filter = "Bitmap Image (.bmp)|*.bmp";
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    if (saveFileDialog1.FileName != null)
                        chart2.makeChart(saveFileDialog1.FileName);
                }
            }
            catch (Exception e)
            {
                Cursor = Cursors.Default;
                lblLoadingMsg.Text = "Error.";
                // Frees the connection index and logs the message; nothing is rethrown.
                owner.myDBManager.FreeDBConn(connidx);
                owner.myLogManager.AddLine2LogFile(e.Message, this.GetType().Name, MethodBase.GetCurrentMethod().Name, LogType.DataImportToolMan, Thread.CurrentThread.Name);
            }
        }
        #endregion

        private void btnRefershChart_Click(object sender, EventArgs e)
        {
            doShowChart(false);
        }

        /// <summary>
        /// Each selected index maps to a seven-character mask for setEnableDisable. Index 19, 20 or
        /// any index above 21 matches no case, so the controls keep the state they had. dcScale is
        /// shown only for index 17, which uses the scale radio buttons, and selectMarkByRule is
        /// enabled only for index 0.
        /// </summary>
        private void cmbChartType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                grpBox.Text = cmbChartType.Text;
                switch (cmbChartType.SelectedIndex)
                {
                    case 0: this.setEnableDisable("0000110"); break;                    //0 =>EQ Multi Outputs ROC
                    case 1: this.setEnableDisable("1110001"); break;                    //1
                    case 2: this.setEnableDisable("0000001"); break;                    //2
                    case 3: this.setEnableDisable("0000000"); break;                    //3
                    case 4: this.setEnableDisable("0000000"); break;                    //4
                    case 5: this.setEnableDisable("0001010"); break;                    //5
                    case 6: this.setEnableDisable("0000000"); break;                    //6
                    case 7: this.setEnableDisable("0001010"); break;                    //7
                    case 8: this.setEnableDisable("0001000"); break;                    //8
                    case 9: this.setEnableDisable("0001000"); break;                    //9
                    case 10: this.setEnableDisable("0001000"); break;                   //10
                    case 11: this.setEnableDisable("0001000"); break;                   //11
                    case 12: this.setEnableDisable("0000010"); break;                   //12
                    case 13: this.setEnableDisable("0000110"); break;                   //13
                    case 14: this.setEnableDisable("0000110"); break;                   //14
                    case 15: this.setEnableDisable("0000010"); break;                   //15
                    case 16: this.setEnableDisable("0000011"); break;                   //16
                    case 17: this.setEnableDisable("0000010"); break;                   //17
                    case 18: this.setEnableDisable("0000000"); break;                   //18
                    case 21: this.setEnableDisable("0000010"); break;                   //21
                }
                if (cmbChartType.SelectedIndex == 17) dcScale.Visible = true;
                else dcScale.Visible = false;
                // Check for RT mode
                if (cmbChartType.SelectedIndex == 0) selectMarkByRule.Enabled = true; else selectMarkByRule.Enabled = false;
            }
            catch (Exception err)
            {
                owner.myLogManager.AddLine2LogFile(err.Message, this.GetType().Name, MethodBase.GetCurrentMethod().Name, LogType.DataImportToolMan, Thread.CurrentThread.Name);
            }
        }

        /// <summary>
        /// Character positions in the mask: 0 cbShowTopolog, 1 cbShowDistancetoCluster, 2
        /// cbShowAbsolutCases, 3 cbHistogramALData, 4 cbShowAvgLimit5s with the three limit radio
        /// buttons, 5 clbVars, 6 cbManualY with txtHighM and txtLowM. Any character other than '1'
        /// disables. For example "0000110" enables the limit group and the variable list only.
        /// </summary>
        private void setEnableDisable(string bitmask)
        {
            try
            {
                // Everything is disabled first, so if a short mask makes Substring throw part way,
                // the remaining controls stay disabled rather than keeping their previous state.
                cbShowTopolog.Enabled = false;
                cbShowDistancetoCluster.Enabled = false;
                cbShowAbsolutCases.Enabled = false;
                cbHistogramALData.Enabled = false;
                cbShowAvgLimit5s.Enabled = false;

                radiostatlims.Enabled = false;
                radiouserlims.Enabled = false;
                radiovalidationlims.Enabled = false;
                clbVars.Enabled = false;
                if (bitmask.Substring(0, 1).Equals("1")) cbShowTopolog.Enabled = true; else cbShowTopolog.Enabled = false;
                if (bitmask.Substring(1, 1).Equals("1")) cbShowDistancetoCluster.Enabled = true; else cbShowDistancetoCluster.Enabled = false;
                if (bitmask.Substring(2, 1).Equals("1")) cbShowAbsolutCases.Enabled = true; else cbShowAbsolutCases.Enabled = false;
                if (bitmask.Substring(3, 1).Equals("1")) cbHistogramALData.Enabled = true; else cbHistogramALData.Enabled = false;
                if (bitmask.Substring(4, 1).Equals("1"))
                {
                    cbShowAvgLimit5s.Enabled = true;
                    radiostatlims.Enabled = true;
                    radiouserlims.Enabled = true;
                    radiovalidationlims.Enabled = true;
                }
                else
                {
                    cbShowAvgLimit5s.Enabled = false;
                    radiostatlims.Enabled = false;
                    radiouserlims.Enabled = false;
                    radiovalidationlims.Enabled = false;
                }
                if (bitmask.Substring(5, 1).Equals("1")) clbVars.Enabled = true; else clbVars.Enabled = false;
                if (bitmask.Substring(6, 1).Equals("1"))
                {
                    cbManualY.Enabled = true;
                    txtHighM.Enabled = true;
                    txtLowM.Enabled = true;
                }

                else
                {
                    cbManualY.Enabled = false;
                    txtHighM.Enabled = false;
                    txtLowM.Enabled = false;
                }
                // Depends on the selected index, not the mask: only index 21 enables this control.
                if (cmbChartType.SelectedIndex == 21) writeslope_and_gain_to_DB.Enabled = true; else writeslope_and_gain_to_DB.Enabled = false;
            }
            catch (Exception err)
            {
                owner.myLogManager.AddLine2LogFile(err.Message, this.GetType().Name, MethodBase.GetCurrentMethod().Name, LogType.DataImportToolMan, Thread.CurrentThread.Name);
            }
        }

        /// <summary>
        /// Fills the first ten entries of colors with 0xRRGGBB integers. Any exception is
        /// swallowed, leaving entries already set in place.
        /// </summary>
        private void setColorArray()
        {
            try
            {
                colors[0] = 0xffffff;
                colors[1] = 0xfafd80;
                colors[2] = 0xff8000;
                colors[3] = 0xff80ff;
                colors[4] = 0x00ff00;
                colors[5] = 0x008000;
                colors[6] = 0x804000;
                colors[7] = 0x0000ff;
                colors[8] = 0xC0C0C0;
                colors[9] = 0x000000;
            }
            catch { }
        }

        /// <summary>
        /// Moves the window forward by its own length: 08:00..10:00 becomes 10:00..12:00. History
        /// mode is switched on so the redraw uses the new window. Errors are swallowed.
        /// </summary>
        private void btnShiftWindowNext_Click(object sender, EventArgs e)
        {
            try
            {
                TimeSpan ts = dtEnddate.Value - dtStartTime.Value;
                dtStartTime.Value = dtStartTime.Value.Add(ts);
                dtEnddate.Value = dtEnddate.Value.Add(ts);
                this.rbHistoryChart.Checked = true;
                doShowChart(false);
            }
            catch { }
        }

        /// <summary>
        /// Moves the window back by its own length: 08:00..10:00 becomes 06:00..08:00.
        /// </summary>
        private void btnShiftWindowPriv_Click(object sender, EventArgs e)
        {
            try
            {
                TimeSpan ts = dtEnddate.Value - dtStartTime.Value;
                dtStartTime.Value = dtStartTime.Value.Add(-ts);
                dtEnddate.Value = dtEnddate.Value.Add(-ts);
                this.rbHistoryChart.Checked = true;
                doShowChart(false);
            }
            catch { }
        }

        /// <summary>
        /// Moves the window to start at the earliest TimeStamp in ModelData and keeps its length.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            string szSQL;
            int connidx = -1;
            SqlDataReader result = null;
            try
            {
                TimeSpan ts = dtEnddate.Value - dtStartTime.Value;
                // A window shorter than 60 minutes is replaced by 24 hours, so a 30-minute window
                // becomes a full day from the first row.
                if (ts.TotalMinutes < 60) ts = dtStartTime.Value.AddHours(24) - dtStartTime.Value;
                szSQL = "Select min(TimeStamp) from ModelData";
                connidx = owner.myDBManager.GetFreeDBConn("button2_Click", modelname);
                if (connidx == -1)
                {
                    owner.myLogManager.AddLine2LogFile("Unable to get free DB connection", this.GetType().Name, MethodBase.GetCurrentMethod().Name, LogType.DataImportToolMan, Thread.CurrentThread.Name);
                    return;
                }
                owner.myDBManager.GetDataReader(szSQL, connidx, ref result);
                // If the query returns no row or a null minimum, the pickers are left as they
                // were, but the chart is still redrawn.
                if (result != null)
                    if (result.HasRows)
                    {
                        result.Read();
                        if (result[0] != System.DBNull.Value)
                        {
                            this.dtStartTime.Value = (DateTime)result[0];
                            this.dtEnddate.Value = this.dtStartTime.Value.Add(ts);
                            this.rbHistoryChart.Checked = true;
                        }
                    }
                owner.myDBManager.FreeDBConn(connidx);
                doShowChart(false);
            }
            catch { }
        }

        /// <summary>
        /// Moves the window to end at the latest TimeStamp in ModelData and keeps its length. As
        /// with the first-date button, windows under 60 minutes become 24 hours.
        /// </summary>
        private void btnGetLastDate_Click(object sender, EventArgs e)
        {
            string szSQL;
            int connidx = -1;
            SqlDataReader result = null;
            try
            {
                TimeSpan ts = dtEnddate.Value - dtStartTime.Value;
                if (ts.TotalMinutes < 60) ts = dtStartTime.Value.AddHours(24) - dtStartTime.Value;
                szSQL = "Select max(TimeStamp) from ModelData with(nolock)";
                connidx = owner.myDBManager.GetFreeDBConn("button2_Click", modelname);
                if (connidx == -1)
                {
                    owner.myLogManager.AddLine2LogFile("Unable to get free DB connection", this.GetType().Name, MethodBase.GetCurrentMethod().Name, LogType.DataImportToolMan, Thread.CurrentThread.Name);
                    return;
                }
                owner.myDBManager.GetDataReader(szSQL, connidx, ref result);
                if (result != null)
                    if (result.HasRows)
                    {
                        result.Read();
                        if (result[0] != System.DBNull.Value)
                        {
                            this.dtEnddate.Value = (DateTime)result[0];
                            // The start is placed one window length before the new end: with a
                            // 2-hour window and a last row at 12:00, the window becomes
                            // 10:00..12:00.
                            this.dtStartTime.Value = this.dtEnddate.Value.Add(-ts);
                            this.rbHistoryChart.Checked = true;
                        }
                    }
                owner.myDBManager.FreeDBConn(connidx);
                doShowChart(false);
            }
            catch { }
        }

        /// <summary>
        /// The flag stays set until a chart loop reads it and clears it. If it is set while no
        /// report is reading, the next report stops before its first row.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            this.stopReport = true;
        }

        private void clbVars_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Runs after each mouse release on the variable list. Any exception from
                // updateColorBox is swallowed.
                updateColorBox();
            }
            catch { }
            return;
        }
    }
}
