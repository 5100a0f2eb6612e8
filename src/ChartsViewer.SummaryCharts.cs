/*
 * Builds three summary charts with ChartDirector from SQL Server rows read through
 * owner.myDBManager, plus a standard-deviation helper. Each chart method follows the same path: it
 * sets the wait cursor, takes a free connection index, and builds a TimeStamp window. The window
 * comes either from the history date pickers or from the last X days and hours counted back from
 * now. The method then reads the rows, frees the connection, draws an XYChart into theChart and
 * can write that chart to a file chosen in saveFileDialog1. ManualSamples pairs manual quality
 * samples with automatic readings taken in the same clock hour, displayAvgAndStdByHourChart groups
 * one variable by hour of day into mean ± standard deviation boxes using CalculateStdDev, and
 * EventsModelsHistogram counts matching events for each model. Any exception inside a method's try
 * block is logged and shown as "Error." in lblLoadingMsg.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using System.Threading;
using System.Data.SqlClient;
using ChartDirector;
using DetectorThinClient.GUI.Charts;


namespace DetectorThinClient
{
    public partial class ChartsViewer : UserControl
    {
        /// <summary>
        /// Plots each manual sample value of the first checked variable on Y against the automatic
        /// ModelData reading from the same clock hour on X. Both queries use the same window and
        /// the same connection index, and the connection is freed only after both reads. When
        /// makePDF is true, the user is also asked for a file to save the finished chart to.
        /// </summary>
        private void ManualSamples(bool makePDF)
        {
            int i = 0;
            int dbConnIndx = -1;
            string sqlcmd;
            SqlDataReader reader = null;
            bool readOk = false;
            double spotvalue;
            string varname = "";
            // Room for 100000 automatic readings in the queried window, doubled when full.
            double[] dataX1 = new double[100000];
            DateTime[] dataTime = new DateTime[100000];
            DateTime sampleTime;
            DateTime ASET;
            int index;
            List<int> indexes_approved = new List<int>();
            List<double> values_approved = new List<double>();
            string[] timelabels = new string[24];
            double min_manual = 0;
            double max_manual = 0;
            // The title is the text after the first '-' in the chart-type combo box plus a space,
            // so "Scatter - Manual" gives " Manual ". A text with no '-' throws here, before the
            // try block, so the exception reaches the caller.
            string chartTitle = this.cmbChartType.Text.Split('-')[1] + " ";
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                timelabels = new string[50];
                Chart.setLicenseCode("YOUR-CHARTDIRECTOR-LICENSE-CODE");
                // GetFreeDBConn returns an index into the manager's connections, or -1 when none
                // is free. Every later read and the final FreeDBConn call use this index.
                dbConnIndx = owner.myDBManager.GetFreeDBConn("displayAVGandSTDbytheHour", owner.myDataRepository.Models[this.modelindex].Name);
                if (dbConnIndx == -1)
                {
                    MessageBox.Show("Unable to get free database connection");
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    return;
                }
                sqlcmd = "Select * from ModelData";
                // History mode uses the two pickers as fixed bounds. Otherwise the start is now
                // minus LastXDays days and LastXHoures hours: with 2 and 3 that is 2 days 3 hours
                // ago. The format uses the 24-hour clock, and ascending order makes dataTime
                // sorted.
                if (rbHistoryChart.Checked)
                {
                    sqlcmd += " where TimeStamp >='" + this.dtStartTime.Value.ToString("yyyy/MM/dd HH:mm:ss") + "'";
                    sqlcmd += " and TimeStamp <='" + this.dtEnddate.Value.ToString("yyyy/MM/dd HH:mm:ss") + "' order by TimeStamp asc";
                }
                else
                {

                    sqlcmd += " where TimeStamp >='" + DateTime.Now.AddDays(-1 * Convert.ToInt32(this.LastXDays.Value)).AddHours(-1 * Convert.ToInt32(this.LastXHoures.Value)).ToString("yyyy/MM/dd HH:mm:ss") + "'";
                    sqlcmd += " and TimeStamp <='" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "' order by TimeStamp asc";
                }
                lblLoadingMsg.Text = "Going to database " + owner.myDataRepository.Models[this.modelindex].Name + "...";
                // DoEvents lets the label repaint before the blocking query runs on the UI thread.
                System.Windows.Forms.Application.DoEvents();
                readOk = owner.myDBManager.GetDataReader(sqlcmd, dbConnIndx, ref reader);
                if (readOk == false)
                {
                    MessageBox.Show("Unable to Read selected data. See log file for details");
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }
                else
                {
                    // Only the first checked variable is used. With nothing checked, this throws
                    // and the catch block logs it.
                    varname = clbVars.CheckedItems[0].ToString();
                    while (reader.Read())
                    {
                        // Rows whose value is null or exactly zero are skipped, so zero readings
                        // never become X points and never match a sample.
                        if (reader[varname] == DBNull.Value) continue;
                        if (Convert.ToDouble(reader[varname].ToString()) == 0) continue;
                        // Growth happens only when the array is full. For example, the 100001st
                        // stored reading doubles both arrays to 200000 first, keeping values and
                        // times at the same index.
                        if (i == dataX1.Length) { Array.Resize(ref dataX1, 2 * i); Array.Resize(ref dataTime, 2 * i); }
                        dataX1[i] = Convert.ToDouble(reader[varname].ToString());
                        dataTime[i] = Convert.ToDateTime(reader["TimeStamp"].ToString());
                        i++;
                    }
                    reader.Close();
                }
                // Both arrays are trimmed to the readings kept plus one trailing slot with default
                // values (0 and DateTime.MinValue). If the read failed, i is still 0 and each
                // array ends up with that single slot.
                Array.Resize(ref dataX1, i + 1);
                Array.Resize(ref dataTime, i + 1);
                i = 0;
                sqlcmd = "Select * from ManualQualitySamples";
                if (rbHistoryChart.Checked)
                {
                    sqlcmd += " where TimeStamp >='" + this.dtStartTime.Value.ToString("yyyy/MM/dd HH:mm:ss") + "'";
                    sqlcmd += " and TimeStamp <='" + this.dtEnddate.Value.ToString("yyyy/MM/dd HH:mm:ss") + "' order by TimeStamp asc";
                }
                else
                {

                    sqlcmd += " where TimeStamp >='" + DateTime.Now.AddDays(-1 * Convert.ToInt32(this.LastXDays.Value)).AddHours(-1 * Convert.ToInt32(this.LastXHoures.Value)).ToString("yyyy/MM/dd HH:mm:ss") + "'";
                    sqlcmd += " and TimeStamp <='" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "' order by TimeStamp asc";
                }
                lblLoadingMsg.Text = "Going to database " + owner.myDataRepository.Models[this.modelindex].Name + "...";
                System.Windows.Forms.Application.DoEvents();
                // The reader from the first query is closed and cleared, so the next GetDataReader
                // call fills a fresh one on the same connection.
                reader = null;
                readOk = owner.myDBManager.GetDataReader(sqlcmd, dbConnIndx, ref reader);
                if (readOk == false)
                {
                    MessageBox.Show("Unable to Read selected data. See log file for details");
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }
                else
                {
                    varname = clbVars.CheckedItems[0].ToString();
                    // The checked model variable is translated into the column name read from
                    // ManualQualitySamples, because the two tables do not share column names.
                    varname = owner.myDataRepository.getVarScemanticName(this.modelindex, varname);
                    while (reader.Read())
                    {
                        if (reader[varname] == DBNull.Value) continue;
                        sampleTime = Convert.ToDateTime(reader["TimeStamp"].ToString()); //Time When the Sample is Taken
                        // Both times are cut to the hour by subtracting their minutes and seconds.
                        // A sample at 14:37:12 and a reading at 14:05:40 on the same date both
                        // become 14:00:00 and match, while a reading at 15:00:00 does not. Because
                        // dataTime is ascending, the match is the earliest reading in that hour.
                        index = Array.FindIndex(dataTime, ele => ele.AddMinutes(-1 * ele.Minute).AddSeconds(-1 * ele.Second).CompareTo(
                        sampleTime.AddMinutes(-1 * sampleTime.Minute).AddSeconds(-1 * sampleTime.Second)) == 0);
                        // Samples with no automatic reading in the same hour on the same date are
                        // dropped and add no point.
                        if (index == -1) continue;
                        // Each sample keeps its own value, so several samples in the same hour
                        // each give a point against that hour's reading.
                        values_approved.Add(Convert.ToDouble(reader[varname].ToString()));
                        min_manual = Math.Min(min_manual, Convert.ToDouble(reader[varname].ToString()));
                        max_manual = Math.Max(max_manual, Convert.ToDouble(reader[varname].ToString()));
                        // indexes_approved and values_approved grow together, so the k-th index
                        // and the k-th value always describe the same pair.
                        indexes_approved.Add(index);
                    }
                    reader.Close();
                }
                owner.myDBManager.FreeDBConn(dbConnIndx);

                XYChart c = new XYChart(600, 580);
                c.setPlotArea(45, 30, 540, 450);
                c.yAxis().setTitle("Values", "Arial Bold Italic", 8);
                c.xAxis().setTitle("Hours of the day", "Arial Bold Italic", 8);
                // Replaces the automatic series with only the readings chosen by a sample, in
                // sample order, so X and Y have equal length. A reading matched by two samples
                // appears twice.
                var dataX2 = new double[indexes_approved.Count];
                for (int k = 0; k < indexes_approved.Count; k++)
                {
                    dataX2[k] = dataX1[indexes_approved.ElementAt(k)];
                }
                dataX1 = dataX2;
                double[] dataY = values_approved.ToArray();
                c.addScatterLayer(dataX1, dataY, "Manual Samples", 3, 9);
                c.yAxis().setTitle("Manual Sample", "Arial Bold Italic", 12);
                c.xAxis().setTitle("Automatic Sample", "Arial Bold Italic", 12);
                c.yAxis().setAutoScale(0, 0);
                // Both axis bounds come from the manual values. min_manual and max_manual
                // start at 0, so the lower bound is at most -2 and the upper bound at least 2,
                // with 0.2 steps.
                c.yAxis().setLinearScale(min_manual - 2, max_manual + 2, 0.2);
                c.yAxis().setMargin(15);
                // Aggiusto il titolo in base all'analisi che si fa
                c.addTitle(chartTitle);

                // The trend layer and the fitted line need at least one pair. Trendline receives
                // the Y list first and the X list second, the same pairs the trend layer gets. Its
                // intercept and slope replace the loading message, and the result stays in the
                // trendline_calc field.
                if (dataY.Length != 0)
                {
                    trendline_calc = new GUI.Charts.Trendline(dataY.ToList(), dataX1.ToList());
                    TrendLayer layer1 = c.addTrendLayer(dataX1, dataY, 0x8000, "a");
                    layer1.setLineWidth(3);
                    layer1.setHTMLImageMap("", "", "");
                    lblLoadingMsg.Text = "Intercept: " + trendline_calc.Intercept.ToString("0.000") + " Slope: " + trendline_calc.Slope.ToString("0.000");
                }
                theChart.Chart = c;
                // The image map gives each plotted point a hover title of its x label and value.
                theChart.ImageMap = c.getHTMLImageMap("clickable", "", "title='{xLabel}: {value}'");
                this.Cursor = System.Windows.Forms.Cursors.Default;
                // The filter offers only .bmp files, and makeChart writes the rendered chart to
                // the chosen path. Cancelling the dialog skips saving, and the chart stays on
                // screen either way.
                if (makePDF == true)
                {
                    saveFileDialog1.Filter = "Bitmap Image (.bmp)|*.bmp";
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    if (saveFileDialog1.FileName != null)
                    {
                        c.makeChart(saveFileDialog1.FileName);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any failure in the try block lands here, such as a missing column, a bad number
                // format or an empty checked list. The cursor is restored, the connection index is
                // released and the message is logged with the class and method names.
                this.Cursor = System.Windows.Forms.Cursors.Default;
                owner.myDBManager.FreeDBConn(dbConnIndx);
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, 4, System.Threading.Thread.CurrentThread.Name);
                lblLoadingMsg.Text = "Error.";
            }
        }

        /// <summary>
        /// Groups readings of the selected variable by hour of day across the whole window,
        /// ignoring dates. Each hour becomes a box from mean minus to mean plus the population
        /// standard deviation, with whiskers at the minimum and maximum. When prevperiod is checked
        /// there are 48 slots: even slot 2h holds hour h of the current window, and odd slot 2h+1
        /// holds hour h of the equally long window just before it.
        /// </summary>
        private void displayAvgAndStdByHourChart(bool makePDF)
        {
            int i = 0;
            int dbConnIndx = -1;
            string sqlcmd;
            SqlDataReader reader = null;
            bool readOk = false;
            TimeSpan timespan;
            string varname = "";
            // One list of raw values per hour, 0 to 23, with the statistic arrays below indexed
            // the same way. All of them are replaced by 48-slot arrays in paired mode.
            List<double>[] values = new List<double>[24];
            double[] boxTops = new double[24];
            double[] maxValues = new double[24];
            double[] minValues = new double[24];
            double[] meanValues = new double[24];
            double[] boxBottoms = new double[24];
            List<double>[] last_year_values = new List<double>[24];
            double[] avg_y = new double[24];
            double[] std_dev_y = new double[24];
            double[] stddev_y_prev = new double[24];
            double[] hav_y_prev = new double[24];
            double[] std_dev = new double[24];
            // The two colors alternate, so even (current period) and odd (previous period) boxes
            // are drawn in different colors.
            int[] pairedBoxColors = { 0x9999ff, 0xF38386, 0x9999ff, 0xF38386, 0x9999ff, 0xF38386, 0x9999ff, 0xF38386,
            0x9999ff, 0xF38386, 0x9999ff, 0xF38386, 0x9999ff, 0xF38386, 0x9999ff, 0xF38386,
            0x9999ff, 0xF38386, 0x9999ff, 0xF38386, 0x9999ff, 0xF38386, 0x9999ff, 0xF38386,
            0x9999ff, 0xF38386, 0x9999ff, 0xF38386, 0x9999ff, 0xF38386, 0x9999ff, 0xF38386,
            0x9999ff, 0xF38386, 0x9999ff, 0xF38386, 0x9999ff, 0xF38386, 0x9999ff, 0xF38386,
            0x9999ff, 0xF38386, 0x9999ff, 0xF38386, 0x9999ff, 0xF38386, 0x9999ff, 0xF38386,
            0x9999ff, 0xF38386, 0x9999ff, 0xF38386, 0x9999ff, 0xF38386, 0x9999ff, 0xF38386 };
            // Every entry is the same color, used when only the current period is shown.
            int[] singleBoxColors = { 0x9999ff, 0x9999ff, 0x9999ff, 0x9999ff, 0x9999ff, 0x9999ff, 0x9999ff, 0x9999ff, 0x9999ff, 0x9999ff, 0x9999ff, 0x9999ff, 0x9999ff, 0x9999ff, 0x9999ff, 0x9999ff, 0x9999ff, 0x9999ff, 0x9999ff, 0x9999ff, 0x9999ff, 0x9999ff, 0x9999ff, 0x9999ff, 0x9999ff };
            DateTime ts;
            string[] timelabels = new string[24];
            double min_y = 0;
            double max_y = 10;
            double stddev;
            string chartTitle = this.cmbChartType.Text.Split('-')[1] + " ";
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // In paired mode the labels at 2h and 2h+1 are both the hour text, so slots 6 and
                // 7 are both labelled "3". Labels 48 and 49 stay null.
                if (prevperiod.Checked == true)
                {
                    values = new List<double>[48];
                    boxTops = new double[48];
                    maxValues = new double[48];
                    minValues = new double[48];
                    meanValues = new double[48];
                    boxBottoms = new double[48];
                    timelabels = new string[50];
                    for (i = 0; i < values.Length; i += 2)
                    {
                        timelabels[i] = (i / 2).ToString();
                        timelabels[i + 1] = (i / 2).ToString();
                    }
                }
                // Every slot gets an empty list so the fill loops can add to it without a null
                // check. In single mode the labels are "0" to "23".
                for (i = 0; i < values.Length; i++) { values[i] = new List<double>(); if (prevperiod.Checked == false) { timelabels[i] = i.ToString(); } }
                Chart.setLicenseCode("YOUR-CHARTDIRECTOR-LICENSE-CODE");
                dbConnIndx = owner.myDBManager.GetFreeDBConn("displayAVGandSTDbytheHour", owner.myDataRepository.Models[this.modelindex].Name);
                if (dbConnIndx == -1)
                {
                    MessageBox.Show("Unable to get free database connection");
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    return;
                }
                sqlcmd = "Select * from ModelData";
                // No ORDER BY is needed here, since rows are only sorted into hour buckets.
                if (rbHistoryChart.Checked)
                {
                    sqlcmd += " where TimeStamp >='" + this.dtStartTime.Value.ToString("yyyy/MM/dd HH:mm:ss") + "'";
                    sqlcmd += " and TimeStamp <='" + this.dtEnddate.Value.ToString("yyyy/MM/dd HH:mm:ss") + "'";
                }
                else
                {

                    sqlcmd += " where TimeStamp >='" + DateTime.Now.AddDays(-1 * Convert.ToInt32(this.LastXDays.Value)).AddHours(-1 * Convert.ToInt32(this.LastXHoures.Value)).ToString("yyyy/MM/dd HH:mm:ss") + "'";
                    sqlcmd += " and TimeStamp <='" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "'";
                }
                lblLoadingMsg.Text = "Going to database " + owner.myDataRepository.Models[this.modelindex].Name + "...";
                System.Windows.Forms.Application.DoEvents();
                readOk = owner.myDBManager.GetDataReader(sqlcmd, dbConnIndx, ref reader);
                if (readOk == false)
                {
                    MessageBox.Show("Unable to Read selected data. See log file for details");
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }
                else
                {
                    i = 0;
                    // This chart reads the list's selected item, not its checked items. With no
                    // selection this throws, and the catch block logs it.
                    varname = clbVars.SelectedItem.ToString();
                    while (reader.Read())
                    {
                        if (reader[varname] == DBNull.Value) continue;

                        double spotvalue = Convert.ToDouble(reader[varname].ToString());
                        ts = Convert.ToDateTime(reader["TimeStamp"].ToString());
                        // A reading at 14:20 goes to slot 28 in paired mode and to slot 14
                        // otherwise. Readings from different days at the same hour share a bucket.
                        if (prevperiod.Checked == true)
                        {
                            values[ts.Hour * 2].Add(spotvalue);
                        }
                        else
                        {
                            values[ts.Hour].Add(spotvalue);
                        }
                    }
                    reader.Close();
                }
                owner.myDBManager.FreeDBConn(dbConnIndx);
                // The previous window has the same length and ends where the current one starts.
                // In history mode, a start of day N 10:00 and an end of day N+2 10:00 give day N-2
                // 10:00 to day N 10:00. In rolling mode, LastXDays 1 and LastXHoures 6 give now
                // minus 2 days 12 hours to now minus 1 day 6 hours. Both bounds are inclusive, so
                // a row exactly at the shared boundary lands in both periods.
                if (prevperiod.Checked == true)
                { //get previous period
                    dbConnIndx = owner.myDBManager.GetFreeDBConn("displayAVGandSTDbytheHour_prev", owner.myDataRepository.Models[this.modelindex].Name);
                    if (dbConnIndx == -1)
                    {
                        MessageBox.Show("Unable to get free database connection");
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        return;
                    }
                    sqlcmd = "Select * from ModelData";
                    if (rbHistoryChart.Checked)
                    {
                        timespan = dtEnddate.Value - dtStartTime.Value;
                        sqlcmd += " where TimeStamp >='" + this.dtStartTime.Value.Subtract(timespan).ToString("yyyy/MM/dd HH:mm:ss") + "'";
                        sqlcmd += " and TimeStamp <='" + this.dtStartTime.Value.ToString("yyyy/MM/dd HH:mm:ss") + "'";
                    }
                    else
                    {

                        sqlcmd += " where TimeStamp >='" + DateTime.Now.AddDays(-2 * Convert.ToInt32(this.LastXDays.Value)).AddHours(-2 * Convert.ToInt32(this.LastXHoures.Value)).ToString("yyyy/MM/dd HH:mm:ss") + "'";
                        sqlcmd += " and TimeStamp <='" + DateTime.Now.AddDays(-1 * Convert.ToInt32(this.LastXDays.Value)).AddHours(-1 * Convert.ToInt32(this.LastXHoures.Value)).ToString("yyyy/MM/dd HH:mm:ss") + "'";
                    }
                    lblLoadingMsg.Text = "Going to database " + owner.myDataRepository.Models[this.modelindex].Name + "...";
                    System.Windows.Forms.Application.DoEvents();
                    readOk = owner.myDBManager.GetDataReader(sqlcmd, dbConnIndx, ref reader);
                    if (readOk == false)
                    {
                        MessageBox.Show("Unable to Read selected data. See log file for details");
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                    }
                    else
                    {
                        i = 0;
                        varname = clbVars.SelectedItem.ToString();
                        while (reader.Read())
                        {
                            if (reader[varname] == DBNull.Value) continue;

                            double spotvalue = Convert.ToDouble(reader[varname].ToString());
                            ts = Convert.ToDateTime(reader["TimeStamp"].ToString());
                            // Previous-period readings always go to odd slots: 14:20 goes to slot
                            // 29.
                            values[ts.Hour * 2 + 1].Add(spotvalue);
                        }
                        reader.Close();
                    }
                    owner.myDBManager.FreeDBConn(dbConnIndx);
                }
                // Each slot with data gets its max, min, mean and box edges. Empty slots stay all
                // zero, so they draw nothing and do not move min_y or max_y.
                for (i = 0; i < values.Length; i++)
                {
                    if (values[i].Count > 0)
                    {
                        maxValues[i] = values[i].AsQueryable().Max();
                        minValues[i] = values[i].AsQueryable().Min();
                        meanValues[i] = values[i].AsQueryable().Average();
                        // A slot with a single value has a deviation of 0, so its box collapses
                        // onto the mean.
                        stddev = CalculateStdDev(values[i]);
                        boxTops[i] = meanValues[i] + stddev;
                        boxBottoms[i] = meanValues[i] - stddev;
                        // The first hour with data replaces min_y's starting 0. max_y starts
                        // at 10 and only grows, so the axis top is at least 12.
                        if (values.Take(i).All(v => v.Count == 0) || minValues[i] < min_y) min_y = minValues[i];
                        if (max_y == 0 || maxValues[i] > max_y) max_y = maxValues[i];
                    }
                    else
                    {
                        meanValues[i] = 0;
                        boxTops[i] = 0;
                        boxBottoms[i] = 0;
                        maxValues[i] = 0;
                        minValues[i] = 0;
                    }
                }
                XYChart c = new XYChart(600, 580);
                c.setPlotArea(45, 30, 540, 450);
                c.yAxis().setTitle("Values", "Arial Bold Italic", 8);
                c.xAxis().setTitle("Hours of the day", "Arial Bold Italic", 8);
                c.xAxis().setLabels(timelabels);
                // The second setLabels call repeats the same labels and also rotates them 90
                // degrees so 48 labels fit.
                c.xAxis().setLabels(timelabels).setFontAngle(90);
                c.yAxis().setAutoScale(0, 0);
                // The axis runs 2 below min_y to 2 above max_y, with ticks every 3. For a minimum
                // of 5 and a maximum of 40, it runs from 3 to 42.
                c.yAxis().setLinearScale(min_y - 2, max_y + 2, 3);
                // Aggiusto il titolo in base all'analisi che si fa
                c.addTitle(chartTitle);

                int[] colors = singleBoxColors;
                if (prevperiod.Checked == true) { colors = pairedBoxColors; }

                // The mean is passed as each box's middle line, and the color array gives one
                // color per slot in slot order.
                BoxWhiskerLayer layer = c.addBoxWhiskerLayer2(boxTops, boxBottoms, maxValues, minValues, meanValues, colors, 0.5);
                layer.setLineWidth(2);

                theChart.Chart = c;
                theChart.ImageMap = c.getHTMLImageMap("clickable", "", "title='{xLabel}: {value}'");
                lblLoadingMsg.Text = "Ready.";
                this.Cursor = System.Windows.Forms.Cursors.Default;
                if (makePDF == true)
                {
                    saveFileDialog1.Filter = "Bitmap Image (.bmp)|*.bmp";
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    if (saveFileDialog1.FileName != null)
                    {
                        c.makeChart(saveFileDialog1.FileName);
                    }
                }
            }
            catch (System.Exception ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                owner.myDBManager.FreeDBConn(dbConnIndx);
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, 4, System.Threading.Thread.CurrentThread.Name);
                lblLoadingMsg.Text = "Error.";
            }
        }

        /// <summary>
        /// Population standard deviation: the squared deviations are divided by count, not count −
        /// 1. Fewer than two values return 0. For {2,4,4,4,5,5,7,9}, the mean is 5, the squared
        /// deviations sum to 32, 32 / 8 = 4, and the result is 2.
        /// </summary>
        public  double CalculateStdDev(List<double> values)
        {
            double ret = 0;
            int count = values.Count();
            if (count > 1)
            {
                //Compute the Average      
                double avg = values.Average();
                //Perform the Sum of (value-avg)_2_2      
                double sum = values.Sum(d => (d - avg) * (d - avg));
                //Put it all together      
                ret = Math.Sqrt(sum / count);
            }
            return ret;
        }
        /// <summary>
        /// Counts, for each model, the ModelEvents rows in the window whose EventDetails text
        /// contains TEXT_DETECTOR, and draws one bar per model in model order. Each count is stored
        /// at the model's index in values, labels and the HistogramBins field, so HistogramBins
        /// must be at least as long as Models. A model with a null Name gets no query, a zero bar
        /// and a null label.
        /// </summary>
        private void EventsModelsHistogram(bool makePDF, bool yaslog)
        {
            int i = 0;
            int dbConnIndx = -1;
            string sqlcmd;
            SqlDataReader reader = null;
            bool readOk = false;
            double[] values = new double[owner.myDataRepository.Models.Length];
            string[] labels = new string[owner.myDataRepository.Models.Length];
            double min_y = 0;
            double max_y = 10;
            int processedmodelindex = 0;
            double eventCount = 0;
            string chartTitle = this.cmbChartType.Text.Split('-')[1] + " ";
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                Chart.setLicenseCode("YOUR-CHARTDIRECTOR-LICENSE-CODE");
                for (i = 0; i < owner.myDataRepository.Models.Length; i++)
                {
                    if (owner.myDataRepository.Models[i].Name != null)
                    {
                        // Each model is queried through its own connection, freed right after its
                        // read. A -1 here leaves the whole method, so counts already read are not
                        // charted.
                        dbConnIndx = owner.myDBManager.GetFreeDBConn("displayBarDistributionOfMSGEventsbyModelChart", owner.myDataRepository.Models[i].Name);
                        if (dbConnIndx == -1)
                        {
                            MessageBox.Show("Unable to get free database connection");
                            this.Cursor = System.Windows.Forms.Cursors.Default;
                            return;
                        }
                        sqlcmd = "Select count(*) as total from ModelEvents";
                        if (rbHistoryChart.Checked)
                        {
                            sqlcmd += " where TriggerTimeStamp >='" + this.dtStartTime.Value.ToString("yyyy/MM/dd HH:mm:ss") + "'";
                            sqlcmd += " and TriggerTimeStamp <='" + this.dtEnddate.Value.ToString("yyyy/MM/dd HH:mm:ss") + "'";
                        }
                        else
                        {
                            sqlcmd += " where TriggerTimeStamp >='" + DateTime.Now.AddDays(-1 * Convert.ToInt32(this.LastXDays.Value)).AddHours(-1 * Convert.ToInt32(this.LastXHoures.Value)).ToString("yyyy/MM/dd HH:mm:ss") + "'";
                            sqlcmd += " and TriggerTimeStamp <='" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "'";
                        }
                        // The cast lets LIKE match text anywhere inside the column's contents. The
                        // filter is added after the time clauses, so it narrows the same window.
                        sqlcmd += " and cast(EventDetails as nvarchar(max)) LIKE '%TEXT_DETECTOR%' ";
                        lblLoadingMsg.Text = "Going to database " + owner.myDataRepository.Models[i].Name + "...";
                        System.Windows.Forms.Application.DoEvents();
                        readOk = owner.myDBManager.GetDataReader(sqlcmd, dbConnIndx, ref reader);
                        if (readOk == false)
                        {
                            MessageBox.Show("Unable to Read selected data. See log file for details");
                            this.Cursor = System.Windows.Forms.Cursors.Default;
                        }
                        else
                        {
                            processedmodelindex = 0;
                            // count(*) returns a single row, so each model's slot is written once.
                            // A failed read leaves that slot's count at 0 and its label null.
                            while (reader.Read())
                            {
                                if (reader["total"] == DBNull.Value) continue;
                                eventCount = Convert.ToDouble(reader["total"].ToString());
                                values[i] = eventCount;
                                labels[i] = owner.myDataRepository.Models[i].Name;
                                HistogramBins[i] = eventCount;
                            }
                            reader.Close();
                        }
                        owner.myDBManager.FreeDBConn(dbConnIndx);
                    }
                }
                XYChart c = new XYChart(600, 580);
                c.setPlotArea(45, 30, 540, 450);
                c.yAxis().setTitle("Count", "Arial Bold Italic", 8);
                c.xAxis().setTitle("Model", "Arial Bold Italic", 8);
                c.addBarLayer(values, 0x00ff00);
                c.xAxis().setLabels(labels);
                c.xAxis().setLabels(labels).setFontAngle(90);
                // Aggiusto il titolo in base all'analisi che si fa
                c.addTitle(chartTitle);
                theChart.Chart = c;
                theChart.ImageMap = c.getHTMLImageMap("clickable", "", "title='{xLabel}: {value}'");
                lblLoadingMsg.Text = "Ready.";
                this.Cursor = System.Windows.Forms.Cursors.Default;
                if (makePDF == true)
                {
                    saveFileDialog1.Filter = "Bitmap Image (.bmp)|*.bmp";
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    if (saveFileDialog1.FileName != null)
                    {
                        c.makeChart(saveFileDialog1.FileName);
                    }
                }
            }
            catch (System.Exception ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                owner.myDBManager.FreeDBConn(dbConnIndx);
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, 4, System.Threading.Thread.CurrentThread.Name);
                lblLoadingMsg.Text = "Error.";
            }
        }
    }
}
