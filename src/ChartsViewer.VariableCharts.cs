/*
 * Draws a model's variable charts from its ModelData rows with ChartDirector and keeps the four
 * variable scale groups in step with the checked variables. Each chart method fixes the window
 * with setChartWindow, fills parallel time and value lists through readModelData, builds its chart
 * and hands it to showChart, which also saves the picture when asked. The raw-data chart leaves
 * its chart in c and its row labels and first variable's values in labels and data1, which the
 * mouse handler reads back. displayEventsBar uses the same ChartStartDate and ChartEndDate, so the
 * window must be set before the events are listed. A variable's group format is kept in
 * varsScaleFormat between charts, keyed by variable name.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ChartDirector;
using DetectorThinClient.GUI.Charts;

namespace DetectorThinClient
{
    public partial class ChartsViewer : UserControl
    {
        /// <summary>The colour and scale a variable had in its scale group when a raw-data chart was drawn.</summary>
        private class VarScaleFormat
        {
            public Color Color;
            public bool AutoScale;
            /// <summary>
            /// Low and High keep the limit boxes' text exactly as typed, so it is restored
            /// unchanged and only parsed when a chart is drawn.
            /// </summary>
            public string Low;
            public string High;
        }

        /// <summary>
        /// Keyed by variable name. saveVarsScaleFormat overwrites an entry each time it sees that
        /// variable in a group, and nothing here removes entries.
        /// </summary>
        private Dictionary<string, VarScaleFormat> varsScaleFormat = new Dictionary<string, VarScaleFormat>();

        /// <summary>
        /// Each of these builds a new array of four like controls, and index k belongs to scale
        /// group k + 1 in every one of them.
        /// </summary>
        private GroupBox[] grpVars() { return new GroupBox[] { grpVar1, grpVar2, grpVar3, grpVar4 }; }
        private Label[] lblVarMessages() { return new Label[] { lblVarMessage1, lblVarMessage2, lblVarMessage3, lblVarMessage4 }; }
        private Button[] btnColorVars() { return new Button[] { btnColorVar1, btnColorVar2, btnColorVar3, btnColorVar4 }; }
        private CheckBox[] cbAutoScales() { return new CheckBox[] { cbAutoScale1, cbAutoScale2, cbAutoScale3, cbAutoScale4 }; }
        private System.Windows.Forms.TextBox[] txtLows() { return new System.Windows.Forms.TextBox[] { txtLow1, txtLow2, txtLow3, txtLow4 }; }
        private System.Windows.Forms.TextBox[] txtHighs() { return new System.Windows.Forms.TextBox[] { txtHigh1, txtHigh2, txtHigh3, txtHigh4 }; }

        /// <summary>
        /// Gives the four scale groups to the first four checked variables, in list order. A group
        /// whose variable is unchanged keeps what the user set in it; a group that gets another
        /// variable takes that variable's saved format, or its colour and user limits.
        /// </summary>
        private void updateColorBox()
        {
            GroupBox[] grp = grpVars();
            Button[] color = btnColorVars();
            CheckBox[] auto = cbAutoScales();
            System.Windows.Forms.TextBox[] low = txtLows();
            System.Windows.Forms.TextBox[] high = txtHighs();
            VarScaleFormat format;
            try
            {
                for (int k = 0; k < 4; k++)
                {
                    // Group k takes the k-th checked item, or the empty name when fewer than k + 1
                    // are checked. With two variables checked, groups 3 and 4 get the empty name.
                    string varname = k < clbVars.CheckedItems.Count ? clbVars.CheckedItems[k].ToString() : "";
                    // Skipping a group whose variable is unchanged keeps the colour, scale and
                    // limits the user edited there since the last chart.
                    if (grp[k].Text.Equals(varname)) continue;
                    grp[k].Text = varname;
                    lblVarMessages()[k].Text = "";
                    // A group emptied here keeps its old colour, check box and limit text; only
                    // its title and message are cleared.
                    if (varname.Equals("")) continue;
                    // First throws when no model variable has this name. The catch then logs it,
                    // and the later groups are left as they were.
                    ModelVariable variable = owner.myDataRepository.Models[modelindex].Variables.First(v => varname.Equals(v.Name));
                    lblVarMessages()[k].Text = variable.SemanticName + " [" + variable.Units + "] user limits " + variable.UserLow + " - " + variable.UserHigh;
                    if (varsScaleFormat.TryGetValue(varname, out format))
                    {
                        color[k].BackColor = format.Color;
                        auto[k].Checked = format.AutoScale;
                        low[k].Text = format.Low;
                        high[k].Text = format.High;
                    }
                    else
                    {
                        // A variable with no saved format takes getColor's colour for its semantic
                        // name and group number, and its user limits as text. The auto-scale check
                        // keeps whatever state it had.
                        color[k].BackColor = getColor(variable.SemanticName, k + 1);
                        low[k].Text = variable.UserLow.ToString();
                        high[k].Text = variable.UserHigh.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, MethodBase.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);
            }
        }

        /// <summary>Keeps the format of each variable shown in a scale group, for updateColorBox.</summary>
        private void saveVarsScaleFormat()
        {
            GroupBox[] grp = grpVars();
            try
            {
                for (int k = 0; k < 4; k++)
                {
                    // A group without a variable has nothing to keep.
                    if (grp[k].Text.Equals("")) continue;
                    // The new entry replaces any earlier one for the variable, so the format
                    // restored later is the one in the boxes at this call.
                    varsScaleFormat[grp[k].Text] = new VarScaleFormat { Color = btnColorVars()[k].BackColor, AutoScale = cbAutoScales()[k].Checked, Low = txtLows()[k].Text, High = txtHighs()[k].Text };
                }
            }
            catch (Exception ex)
            {
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, MethodBase.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);
            }
        }

        /// <summary>
        /// Sets ChartStartDate and ChartEndDate to the chosen window: on-line, the last days and
        /// hours up to the model's last record; history, the two date pickers.
        /// </summary>
        private void setChartWindow()
        {
            if (rbOnLineChart.Checked)
            {
                ChartEndDate = owner.myDataRepository.Models[modelindex].LastRecordTimeStamp;
                // On-line, the window ends at the model's last stored record, not at the clock.
                // With LastXDays 2 and LastXHoures 6, it covers the 54 hours before that record.
                ChartStartDate = ChartEndDate.AddDays(-(double)LastXDays.Value).AddHours(-(double)LastXHoures.Value);
            }
            else
            {
                // History takes both pickers as they are. A start later than the end matches no
                // rows in the query.
                ChartStartDate = dtStartTime.Value;
                ChartEndDate = dtEnddate.Value;
            }
        }

        /// <summary>
        /// Reads ModelData in time order, between ChartStartDate and ChartEndDate when inWindow is
        /// set: each row's time, and each variable's value (NaN when null). Returns false, after
        /// its message, when the data can't be read. Stop ends the reading with the rows read so far.
        /// </summary>
        private bool readModelData(string[] vars, bool inWindow, List<DateTime> times, List<double>[] values)
        {
            // A value of -1 means no connection is held. FreeDBConn ignores -1, so the catch can
            // free it in every case.
            int freedbconnid = -1;
            SqlDataReader mydatareader = null;
            string sql = "Select * from ModelData with(nolock)";
            SqlParameter[] window = new SqlParameter[0];
            try
            {
                if (inWindow)
                {
                    // The window bounds are passed as parameters; only fixed text is added to the
                    // statement.
                    sql += " where TimeStamp >= @start and TimeStamp <= @end";
                    window = new SqlParameter[] { new SqlParameter("@start", ChartStartDate), new SqlParameter("@end", ChartEndDate) };
                }
                // Time order makes index i the i-th row in time. The x axis labels, the event
                // marks and the mouse handler all rely on that.
                sql += " order by TimeStamp";
                // The connection is opened on the catalog named by modelname, not on the default
                // one.
                freedbconnid = owner.myDBManager.GetFreeDBConn("readModelData", modelname);
                if (freedbconnid == -1)
                {
                    MessageBox.Show("Unable to get free database connection");
                    return false;
                }
                lblLoadingMsg.Text = "Going to database...";
                // DoEvents lets the label repaint before the query blocks the window.
                Application.DoEvents();
                if (!owner.myDBManager.GetDataReader(sql, freedbconnid, ref mydatareader, window))
                {
                    owner.myDBManager.FreeDBConn(freedbconnid);
                    MessageBox.Show("Unable to Read selected data. See log file for details");
                    return false;
                }
                while (mydatareader.Read())
                {
                    // stopReport can only change while DoEvents runs below. It is cleared here so
                    // the next read is not stopped at once. The rows read so far are kept, and the
                    // read still returns true.
                    if (stopReport)
                    {
                        stopReport = false;
                        break;
                    }
                    // Every variable list gets exactly one entry per row, so values[k][i] belongs
                    // to times[i]. A name that is not a column of ModelData throws, and the read
                    // fails.
                    times.Add((DateTime)mydatareader["TimeStamp"]);
                    for (int k = 0; k < vars.Length; k++)
                        values[k].Add(mydatareader[vars[k]] == DBNull.Value ? double.NaN : Convert.ToDouble(mydatareader[vars[k]]));
                    // Every 1000 rows, the label shows the last time read and DoEvents lets the
                    // window repaint and handle input.
                    if (times.Count % 1000 == 0)
                    {
                        lblLoadingMsg.Text = "Reading.." + times[times.Count - 1].ToString("yyyy/MM/dd HH:mm");
                        Application.DoEvents();
                    }
                }
                mydatareader.Close();
                owner.myDBManager.FreeDBConn(freedbconnid);
                return true;
            }
            catch (Exception ex)
            {
                // FreeDBConn also closes any reader still open on the slot. This path logs at
                // level 4 and shows no message box before returning false.
                owner.myDBManager.FreeDBConn(freedbconnid);
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, MethodBase.GetCurrentMethod().Name, 4, Thread.CurrentThread.Name);
                return false;
            }
        }

        /// <summary>Shows the chart and, for makePDF, saves its picture to the file the user chooses.</summary>
        private void showChart(BaseChart chart, bool makePDF)
        {
            theChart.Chart = chart;
            // The image map gives each data point a hover title made of its x label and its value.
            theChart.ImageMap = chart.getHTMLImageMap("clickable", "", "title='{xLabel}: {value}'");
            lblLoadingMsg.Text = "Ready.";
            Cursor = Cursors.Default;
            if (makePDF)
            {
                // Only a bitmap file type is offered. makeChart writes the drawn chart to the
                // chosen file; Cancel writes nothing.
                saveFileDialog1.Filter = "Bitmap Image (.bmp)|*.bmp";
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    chart.makeChart(saveFileDialog1.FileName);
                }
            }
        }

        /// <summary>The 600 x 580 bar chart of a histogram; count is the number of values it holds.</summary>
        private void showBarChart(double[] bars, string[] barlabels, string xtitle, string ytitle, string title, int count, bool makePDF)
        {
            XYChart chart = new XYChart(600, 580);
            chart.setPlotArea(45, 30, 540, 500);
            chart.yAxis().setTitle(ytitle, "Arial Bold Italic", 8);
            chart.xAxis().setTitle(xtitle, "Arial Bold Italic", 8);
            chart.addBarLayer(bars, 0x00FF00);
            chart.xAxis().setLabels(barlabels);
            chart.addTitle(title);
            // The "###,###" format writes 12345 as "12,345" and a count of 0 as an empty string.
            txtRecords.Text = count.ToString("###,###");
            showChart(chart, makePDF);
        }

        /// <summary>
        /// Chart type 0: the first four checked variables over the window, each on the axis of
        /// its scale group with that group's colour and scale; the rows that meet the rule chosen
        /// in selectMarkByRule, the checked events as marks, and the manual samples when asked for.
        /// </summary>
        private void displayRawDataCharts(bool makePDF)
        {
            // The title is the chart type text after its first dash: "a-b-c" gives "b".
            string title = cmbChartType.Text.Split('-')[1] + " ";
            List<DateTime> times = new List<DateTime>();
            Dictionary<string, string> rulemarks = new Dictionary<string, string>();
            string eventId = "";
            try
            {
                Cursor = Cursors.WaitCursor;
                Chart.setLicenseCode("CHARTDIRECTOR-LICENSE-CODE");
                // The groups are brought in line with the checked variables first, because their
                // colours and limits are read below.
                updateColorBox();
                checkScaleEnable();
                // These are at most four variables: the same first four checked items, in the same
                // order, that updateColorBox gave to groups 1 to 4.
                string[] vars = clbVars.CheckedItems.Cast<object>().Take(4).Select(v => v.ToString()).ToArray();
                List<double>[] values = vars.Select(v => new List<double>()).ToArray();
                setChartWindow();
                if (!readModelData(vars, true, times, values))
                {
                    Cursor = Cursors.Default;
                    return;
                }
                // labels and data1 are kept in fields for the mouse handler. With no variable
                // checked, values[0] throws and the chart ends with "Error.".
                labels = times.Select(t => t.ToString("yyyy/MM/dd HH:mm")).ToArray();
                data1 = values[0].ToArray();
                if (selectMarkByRule.SelectedItem != null)
                {
                    // The rule's matches come back keyed by text and are looked up row by row
                    // further down.
                    rulemarks = MarkbyRule("Select TimeStamp from ModelData with(nolock) where TimeStamp is not null order by TimeStamp");
                }

                // The chart is Width - 10 wide and 250 high. The plot area starts 130 pixels in
                // and is Width - 220 wide; the mouse handler uses the same figures to find a row.
                c = new XYChart(Width - 10, 250, 0xeeeeff);
                c.setRoundedFrame();
                c.setPlotArea(130, 40, Width - 220, 170, 0xffffff, -1, -1, 0xcccccc, 0xcccccc);
                c.xAxis().setTitle("Dates", "Arial Bold", 10);
                c.xAxis().setLabelStyle("Arial Bold", 10);
                for (int k = 0; k < vars.Length; k++)
                {
                    // groups 1 and 2 use the two main axes, 3 and 4 an extra axis on each side
                    Axis axis = k == 0 ? c.yAxis() : k == 1 ? c.yAxis2() : c.addAxis(k == 2 ? Chart.Left : Chart.Right, k == 2 ? 70 : 50);
                    // ToArgb puts alpha in the top byte, so masking with 0xffffff keeps only red,
                    // green and blue.
                    int color = btnColorVars()[k].BackColor.ToArgb() & 0xffffff;
                    // Groups 1 and 3 put their axis title at the top left; groups 2 and 4 put it
                    // at the top right.
                    axis.setTitle(vars[k] + " [" + owner.myDataRepository.getvarUnits(modelindex, vars[k]) + "]").setAlignment(k % 2 == 0 ? Chart.TopLeft2 : Chart.TopRight2);
                    axis.setColors(color, color, color);
                    if (cbAutoScales()[k].Checked) { axis.setAutoScale(); }
                    else
                    {
                        // Fixed limits come from the group's text. Text that is not a number makes
                        // double.Parse throw, and the chart ends with "Error.".
                        axis.setLinearScale(double.Parse(txtLows()[k].Text), double.Parse(txtHighs()[k].Text));
                    }
                    LineLayer layer = c.addLineLayer();
                    layer.addDataSet(values[k].ToArray(), color, vars[k]);
                    // The first layer stays on the default y axis, which is group 1's axis.
                    if (k > 0) layer.setUseYAxis(axis);
                }
                if (rulemarks.Count > 0)
                {
                    // the first variable's value at each row that meets the rule
                    LineLayer rulelayer = c.addLineLayer();
                    // Each row is looked up by its time one minute earlier, written with seconds,
                    // so a row at 10:31 looks up that day's 10:30:00. A hit plots the first
                    // variable's value as a red square. A miss gives NaN, which draws no point.
                    rulelayer.addDataSet(times.Select((t, i) => rulemarks.ContainsKey(t.AddMinutes(-1).ToString("yyyy/MM/dd HH:mm:ss")) ? data1[i] : double.NaN).ToArray(),
                        0xff0000, selectMarkByRule.SelectedItem.ToString()).setDataSymbol(Chart.SquareSymbol, 7);
                }

                c.xAxis().setLabels(labels);
                txtRecords.Text = labels.Length.ToString("###,###");
                // This gives about five labels across the axis: 1000 rows are labelled every 200th
                // row.
                c.xAxis().setLabelStep(labels.Length / 5);
                for (int i = 0; i < labels.Length; i++)
                {
                    // An event mark goes at row i when EventToMarkDate has that row's minute label
                    // as a key. The key's value is shown as the ID.
                    if (EventToMarkDate.TryGetValue(labels[i], out eventId))
                    {
                        ChartDirector.TextBox mark = c.xAxis().addMark(i, 0xff0000, "ID:" + eventId);
                        mark.setAlignment(Chart.Left);
                        mark.setFontAngle(90);
                    }
                }
                c.addTitle(title);
                if (cbShowManualSamples.Checked)
                {
                    // the samples of this chart's window
                    getManualSamples();
                    // Runs after getManualSamples, so it draws the samples just read onto c before
                    // c is shown.
                    drawSamplesScatter();
                }
                showChart(c, makePDF);
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, MethodBase.GetCurrentMethod().Name, 4, Thread.CurrentThread.Name);
                lblLoadingMsg.Text = "Error.";
            }
        }

        /// <summary>Chart type 5: the second checked variable against the first over the window, with their trend line.</summary>
        private void displayCorrRawDataCharts(bool makePDF)
        {
            string title = cmbChartType.Text.Split('-')[1] + " ";
            List<DateTime> times = new List<DateTime>();
            List<double>[] values = { new List<double>(), new List<double>() };
            Trendline trendline = null;
            try
            {
                Cursor = Cursors.WaitCursor;
                Chart.setLicenseCode("CHARTDIRECTOR-LICENSE-CODE");
                // Two checked variables are needed, the first on x and the second on y. With
                // fewer, CheckedItems[1] throws and the chart ends with "Error.".
                string[] vars = { clbVars.CheckedItems[0].ToString(), clbVars.CheckedItems[1].ToString() };
                setChartWindow();
                if (!readModelData(vars, true, times, values))
                {
                    Cursor = Cursors.Default;
                    return;
                }
                // only the rows where both variables have a value
                int[] rows = Enumerable.Range(0, times.Count).Where(i => !double.IsNaN(values[0][i]) && !double.IsNaN(values[1][i])).ToArray();
                // dataX and dataY stay paired, so point j comes from row rows[j].
                double[] dataX = rows.Select(i => values[0][i]).ToArray();
                double[] dataY = rows.Select(i => values[1][i]).ToArray();

                XYChart chart = new XYChart(600, 580);
                chart.setPlotArea(45, 30, 540, 450);
                chart.xAxis().setTitle(vars[0] + " [" + owner.myDataRepository.getvarUnits(modelindex, vars[0]) + "]", "Arial Bold Italic", 12);
                chart.yAxis().setTitle(vars[1] + " [" + owner.myDataRepository.getvarUnits(modelindex, vars[1]) + "]", "Arial Bold Italic", 12);
                chart.addScatterLayer(dataX, dataY, vars[1] + " / " + vars[0], 3, 9);
                // A trend line needs at least two points.
                if (rows.Length > 1)
                {
                    // Trendline is given the y values first, then the x values.
                    trendline = new Trendline(dataY.ToList(), dataX.ToList());
                    TrendLayer layer = chart.addTrendLayer(dataX, dataY, 0x8000, "Trend line");
                    layer.setLineWidth(3);
                }
                chart.addTitle(title);
                // The count is the number of paired rows plotted, not every row read.
                txtRecords.Text = rows.Length.ToString("###,###");
                showChart(chart, makePDF);
                // This is set after showChart because showChart writes "Ready." to the same label.
                if (trendline != null) lblLoadingMsg.Text = "Intercept: " + trendline.Intercept.ToString("0.000") + " Slope: " + trendline.Slope.ToString("0.000");
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, MethodBase.GetCurrentMethod().Name, 4, Thread.CurrentThread.Name);
                lblLoadingMsg.Text = "Error.";
            }
        }

        /// <summary>
        /// The first checked variable's values: without "all data", in history mode those of the
        /// window, otherwise all of them. Null values are left out.
        /// </summary>
        private List<double> readVarValues(string varname, List<DateTime> times)
        {
            List<double>[] values = { new List<double>() };
            // On-line mode reads the whole table, whatever the window. History mode reads the
            // pickers' window unless "all data" is checked.
            bool inWindow = !cbHistogramALData.Checked && rbHistoryChart.Checked;
            // setChartWindow runs only when the window is used; otherwise ChartStartDate and
            // ChartEndDate keep their earlier values.
            if (inWindow) setChartWindow();
            // Null tells the caller the read failed. An empty list just means no rows.
            if (!readModelData(new string[] { varname }, inWindow, times, values)) return null;
            // Walking backwards keeps the indices not yet visited valid while RemoveAt shifts the
            // later entries. times is trimmed together with the values, so the two lists stay
            // parallel for the time-of-day chart.
            for (int i = times.Count - 1; i >= 0; i--)
            {
                if (double.IsNaN(values[0][i]))
                {
                    times.RemoveAt(i);
                    values[0].RemoveAt(i);
                }
            }
            return values[0];
        }

        /// <summary>
        /// Chart type 7: histogram of the first checked variable over its user limits, in 100
        /// bins, with bar 0 for the values below and bar 101 for those above (the data's range
        /// when the limits are not set), as fractions of the values in range.
        /// </summary>
        private void displayBarDistributionChart(bool makePDF, bool yaslog)
        {
            string title = cmbChartType.Text.Split('-')[1] + " ";
            double[] histogram = new double[102];
            string[] labels1 = Enumerable.Repeat("", 102).ToArray();
            int counter = 0;
            try
            {
                Cursor = Cursors.WaitCursor;
                Chart.setLicenseCode("CHARTDIRECTOR-LICENSE-CODE");
                if (clbVars.CheckedItems.Count == 0)
                {
                    Cursor = Cursors.Default;
                    MessageBox.Show("Please select variable");
                    lblLoadingMsg.Text = "Ready.";
                    return;
                }
                string varname = clbVars.CheckedItems[0].ToString();
                List<double> values = readVarValues(varname, new List<DateTime>());
                if (values == null)
                {
                    Cursor = Cursors.Default;
                    return;
                }
                ModelVariable variable = owner.myDataRepository.Models[modelindex].Variables.First(v => varname.Equals(v.Name));
                double lowerbound = variable.UserLow;
                double upperbound = variable.UserHigh;
                // Limits are unusable when high is not above low, and the data's own minimum and
                // maximum are used then. With no values, the limits stay as they are and the loop
                // below does nothing.
                if (upperbound <= lowerbound && values.Count > 0)
                {
                    lowerbound = values.Min();
                    upperbound = values.Max();
                }
                foreach (double dvalue in values)
                {
                    if (dvalue < lowerbound) histogram[0]++;
                    else if (dvalue > upperbound) histogram[101]++;
                    else
                    {
                        // With limits 0 and 10, a value of 5 gives round(50), which is bar 50. A
                        // value of 0.004 rounds to 0 and is moved up to bar 1. A value of 10 gives
                        // bar 100. When low and high are equal, every value lands in bar 1.
                        int index = upperbound > lowerbound ? Math.Max(1, (int)Math.Round(100 * (dvalue - lowerbound) / (upperbound - lowerbound))) : 1;
                        if (index >= 1 && index <= 100)
                        {
                            histogram[index]++;
                            counter++;
                        }
                    }
                }
                for (int i = 0; i < 102; i++)
                {
                    // Only in-range values are counted, so bars 0 and 101 are divided by the
                    // in-range count too and can go above 1: 5 values below with 2 in range gives
                    // 2.5. With no in-range values, the division is by 1 and the bars keep their
                    // raw counts.
                    histogram[i] = histogram[i] / Math.Max(counter, 1);
                    // With yaslog, a bar f becomes ln(f + 1), so 1 becomes about 0.693. Empty bars
                    // stay 0.
                    if (yaslog && histogram[i] > 0) histogram[i] = Math.Log(histogram[i] + 1);
                }
                // The five labels under bars 1, 25, 50, 75 and 100 show the bounds and the
                // quarters between them: limits 0 and 10 give 0.00, 2.50, 5.00, 7.50 and 10.00.
                for (int i = 0; i <= 4; i++)
                {
                    // labels under bars 1, 25, 50, 75 and 100
                    labels1[Math.Max(1, i * 25)] = (lowerbound + i * (upperbound - lowerbound) / 4).ToString("0.00");
                }

                // The record count shown is every non-null value read, including values outside
                // the bounds.
                showBarChart(histogram, labels1, "Value", "%", title + varname + " [" + variable.Units + "]", values.Count, makePDF);
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, MethodBase.GetCurrentMethod().Name, 4, Thread.CurrentThread.Name);
                lblLoadingMsg.Text = "Error.";
            }
        }

        /// <summary>
        /// Chart type 12: for each minute of the day (HistogramBins), the mean of the checked
        /// variable's values recorded at that time of day over the span; minutes without values
        /// have no bar.
        /// </summary>
        private void displayBarDistributionChartFixTime(bool makePDF, bool yaslog)
        {
            string title = cmbChartType.Text.Split('-')[1] + " ";
            double[] counts = new double[1440];
            string[] labels1 = new string[1440];
            List<DateTime> times = new List<DateTime>();
            try
            {
                Cursor = Cursors.WaitCursor;
                Chart.setLicenseCode("CHARTDIRECTOR-LICENSE-CODE");
                // A checked variable is needed. With none, CheckedItems[0] throws and the chart
                // ends with "Error.".
                string varname = clbVars.CheckedItems[0].ToString();
                List<double> values = readVarValues(varname, times);
                if (values == null)
                {
                    Cursor = Cursors.Default;
                    return;
                }
                // HistogramBins is a shared field, so sums from an earlier chart are cleared
                // first. It is indexed by minute of the day, so it needs at least 1440 entries.
                Array.Clear(HistogramBins, 0, HistogramBins.Length);
                for (int i = 0; i < values.Count; i++)
                {
                    // This is the minute of the day, from 0 to 1439: 13:45 gives 825.
                    int minute = times[i].Hour * 60 + times[i].Minute;
                    HistogramBins[minute] += values[i];
                    counts[minute]++;
                }
                for (int m = 0; m < 1440; m++)
                {
                    // Each sum becomes a mean. A minute with no values gets NaN and draws no bar.
                    // Under yaslog, NaN fails the > 0 test and stays NaN.
                    HistogramBins[m] = counts[m] > 0 ? HistogramBins[m] / counts[m] : double.NaN;
                    if (yaslog && HistogramBins[m] > 0) HistogramBins[m] = Math.Log(HistogramBins[m] + 1);
                    // Only whole hours are labelled, "00:00" through "23:00"; the other 1380
                    // labels are empty.
                    labels1[m] = m % 60 == 0 ? (m / 60).ToString("00") + ":00" : "";
                }

                // ToArray hands the chart its own array, so clearing HistogramBins for a later
                // chart leaves this one unchanged.
                showBarChart(HistogramBins.ToArray(), labels1, "Time of day", "Average " + varname + " [" + owner.myDataRepository.getvarUnits(modelindex, varname) + "]", title + varname, values.Count, makePDF);
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, MethodBase.GetCurrentMethod().Name, 4, Thread.CurrentThread.Name);
                lblLoadingMsg.Text = "Error.";
            }
        }

        /// <summary>
        /// Lists the model's events triggered in the chart's window in lstEvents ("yyyy/MM/dd
        /// HH:mm,Id", kept checked if they were, all checked with "Mark All Events") and puts a
        /// button for each on the events time line.
        /// </summary>
        private void displayEventsBar()
        {
            int freedbconnid = -1;
            SqlDataReader mydatareader = null;
            // Check states are read before the list is cleared, so an event still in the window
            // stays checked. Items are compared by their "time,Id" text.
            List<string> checkedEvents = lstEvents.CheckedItems.Cast<object>().Select(i => i.ToString()).ToList();
            try
            {
                lstEvents.Items.Clear();
                pnlEventsTimeLine.Controls.Clear();
                // The window length in minutes places each event: in a 1440-minute window, an
                // event 360 minutes after the start sits at 0.25.
                double span = (ChartEndDate - ChartStartDate).TotalMinutes;
                freedbconnid = owner.myDBManager.GetFreeDBConn("displayEventsBar", modelname);
                if (freedbconnid == -1)
                {
                    MessageBox.Show("Unable to get free database connection");
                    // Nothing is held yet, so there is nothing to free before returning.
                    return;
                }
                if (owner.myDBManager.GetDataReader("Select Id,EventStatus,Severity,TriggerTimeStamp,EventDetails from ModelEvents with(nolock) where TriggerTimeStamp >= @start and TriggerTimeStamp <= @end order by TriggerTimeStamp",
                    freedbconnid, ref mydatareader, new SqlParameter("@start", ChartStartDate), new SqlParameter("@end", ChartEndDate)))
                {
                    while (mydatareader.Read())
                    {
                        DateTime trigger = (DateTime)mydatareader["TriggerTimeStamp"];
                        int id = Convert.ToInt32(mydatareader["Id"]);
                        string details = mydatareader["EventDetails"].ToString();
                        string item = trigger.ToString("yyyy/MM/dd HH:mm") + "," + id;
                        // Severity and EventStatus become 0 when the column is null or not an int.
                        lstEvents.Items.Add(item, cbMarkAllEvents.Checked || checkedEvents.Contains(item));
                        // an alarm of key 256 (the dynamic change limit) makes the event's button wider
                        initEventsTimeLine((trigger - ChartStartDate).TotalMinutes / span, trigger, mydatareader["Severity"] as int? ?? 0, details, id,
                            mydatareader["EventStatus"] as int? ?? 0, details.Contains("<AlarmTypeKey>256</AlarmTypeKey>"));
                    }
                    mydatareader.Close();
                }
                // This line is also reached when the query fails; that failure is only logged, by
                // GetDataReader.
                owner.myDBManager.FreeDBConn(freedbconnid);
            }
            catch (Exception ex)
            {
                owner.myDBManager.FreeDBConn(freedbconnid);
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, MethodBase.GetCurrentMethod().Name, 4, Thread.CurrentThread.Name);
            }
        }

        /// <summary>Over a raw-data chart, shows the time and first variable's value under the mouse.</summary>
        private void theChart_MouseMovePlotArea_1(object sender, MouseEventArgs e)
        {
            try
            {
                // This only works on the raw-data chart: other chart types reuse theChart, while
                // labels and data1 belong to c.
                if (c == null || theChart.Chart != c || labels.Length == 0) return;
                // The row index follows from the plot area's left edge of 130 and width of Width -
                // 220. With Width 1220 and 2000 rows, e.X = 630 gives (500 × 2000 / 1000) = row
                // 1000.
                int i = (int)((e.X - 130) * (double)labels.Length / (Width - 220));
                if (i >= 0 && i < labels.Length) lblLoadingMsg.Text = labels[i] + "  " + data1[i].ToString("0.###");
            }
            catch (Exception ex)
            {
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, MethodBase.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);
            }
        }

        /// <summary>
        /// The four colour buttons share chooseColor, and each passes its own button.
        /// </summary>
        private void btnColorVar1_Click(object sender, EventArgs e) { chooseColor(btnColorVar1); }
        private void btnColorVar2_Click(object sender, EventArgs e) { chooseColor(btnColorVar2); }
        private void btnColorVar3_Click(object sender, EventArgs e) { chooseColor(btnColorVar3); }
        private void btnColorVar4_Click(object sender, EventArgs e) { chooseColor(btnColorVar4); }

        /// <summary>Lets the user pick the colour of a scale group; the next raw-data chart uses it.</summary>
        private void chooseColor(Button button)
        {
            try
            {
                ColorDialog colorDialog = new ColorDialog();
                // The dialog opens on the current colour; Cancel leaves the button unchanged.
                colorDialog.Color = button.BackColor;
                if (colorDialog.ShowDialog() == DialogResult.OK) button.BackColor = colorDialog.Color;
            }
            catch (Exception ex)
            {
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, MethodBase.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);
            }
        }

        /// <summary>Shows a chart asked for by a new alarm of this model.</summary>
        private void tmrRequestChart_Tick(object sender, EventArgs e)
        {
            try
            {
                // The timer only polls the owner. It acts when a chart has been asked for and the
                // request names this viewer's model.
                if (owner.RequestForChart && modelname == owner.RequestedChartModelName)
                {
                    displayRequestedChart();
                }
            }
            catch (Exception ex)
            {
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, MethodBase.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);
            }
        }
    }
}
