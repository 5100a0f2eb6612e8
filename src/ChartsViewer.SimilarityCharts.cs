/*
 * Draws four charts on this control from rows of the ModelMulti table: similarity over time with
 * optional topology and distance axes, BM and PR against a policy limit, BADDistance and LH
 * against a policy limit, and a 102-bar histogram of RelativeSimilarity. Each display method
 * builds a SQL string from the form's controls, takes a pooled connection from owner.myDBManager,
 * streams the rows into arrays, hands a ChartDirector XYChart to theChart, frees the connection,
 * and can then write the chart to a file picked in saveFileDialog1. Every reading loop obeys the
 * shared stopReport flag, and the similarity and dynamic charts share EventToMarkDate for event
 * marks. MarkbyRule separately turns a query plus the selected rule into a map of two-minute
 * windows around each matching row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Data.SqlClient;
using ChartDirector;
using System.Reflection;

namespace DetectorThinClient
{
    public partial class ChartsViewer : UserControl
    {
        /// <summary>
        /// Plots similarity over time for the selected combination, with topology and distance
        /// added as extra lines on their own axes when their boxes are ticked. makePDF only decides
        /// whether a save dialog follows the on-screen chart.
        /// </summary>
        private void displayDensityChart(bool makePDF)
        {
            // Counts the rows read; after the loop it is the length of every series array.
            int resultscounter = 0;
            int freedbconnid = -1;
            string sql;
            SqlDataReader mydatareader = null;
            bool retvalue = false;
            DateTime stoptime = new DateTime();
            DateTime starttime = new DateTime();
            // The title is the text between the first and second hyphen of the chart type, plus a
            // space. It runs before the try, so a chart type with no hyphen throws
            // IndexOutOfRangeException out of the method instead of being logged.
            string title = cmbChartType.Text.Split('-')[1] + " ";
            // The four arrays are parallel and indexed by row number. They start at a million
            // slots so most queries never resize, and they are trimmed to the rows actually read
            // after the loop.
            string[] timestamps = new string[1000000];
            double[] similarityValues = new double[1000000];
            double[] topologyValues = new double[1000000];
            double[] distanceValues = new double[1000000];
            int division,remainder;
            // Receives the event id for each timestamp found in EventToMarkDate.
            string eventId = "";
            try
            {
                Cursor = Cursors.WaitCursor;
                Chart.setLicenseCode("CHARTDIRECTOR-LICENSE-CODE");

                // Unchecked plots RelativeSimilarity and checked plots Similarity; both land in
                // similarityValues, under the series and axis title of the column read.
                if (!cbShowAbsolutCases.Checked)
                {
                    sql = "Select TimeStamp,RelativeSimilarity,Topology,Distance,BADDistance from ModelMulti with(nolock)";
                }
                else
                {
                    sql = "Select TimeStamp,Similarity,Topology,Distance,BADDistance from ModelMulti with(nolock)";
                }

                // With the 'all data' box ticked the time window is dropped and only the
                // combination filter applies; otherwise rows are limited to a time window and a
                // combination.
                if (!cbHistogramALData.Checked)
                {
                    if (rbOnLineChart.Checked)
                    {
                        // Online mode ends the window at the model's last stored record and
                        // reaches back LastXDays days plus LastXHoures hours, so with 2 and 6 the
                        // window covers the 54 hours up to that record.
                        stoptime = owner.myDataRepository.Models[modelindex].LastRecordTimeStamp;
                        starttime = stoptime.AddDays(-(double)LastXDays.Value);
                        starttime = starttime.AddHours(-(double)LastXHoures.Value);
                        // In a custom DateTime format '/' becomes the current culture's date
                        // separator, so the literal sent to SQL Server follows the machine's
                        // culture.
                        sql = sql + " where TimeStamp >='" + starttime.ToString("yyyy/MM/dd HH:mm:ss") + "'";
                        sql = sql + " and TimeStamp <='" + stoptime.ToString("yyyy/MM/dd HH:mm:ss") + "'";
                        // ChartStartDate and ChartEndDate keep the window that was queried, as new
                        // DateTime values built from its ticks.
                        ChartStartDate = new DateTime(starttime.Ticks);
                        ChartEndDate = new DateTime(stoptime.Ticks);
                    }
                    else
                    {
                        sql = sql + " where TimeStamp >='" + dtStartTime.Value.ToString("yyyy/MM/dd HH:mm:ss") + "'";
                        sql = sql + " and TimeStamp <='" + dtEnddate.Value.ToString("yyyy/MM/dd HH:mm:ss") + "'";
                        ChartStartDate = new DateTime(dtStartTime.Value.Ticks);
                        ChartEndDate = new DateTime(dtEnddate.Value.Ticks);
                    }
                    // Single quotes in the selected combination are doubled so the value stays
                    // inside the SQL string literal; with nothing selected the query asks for the
                    // '*' combination.
                    if (cmbCombinations.SelectedItem != null)
                    {
                        sql = sql + " and Combination = '" + cmbCombinations.SelectedItem.ToString().Trim().Replace("'", "''") + "'";
                    }
                    else
                    {
                        sql += " and Combination = '*'";
                    }
                }
                else
                {
                    if (cmbCombinations.SelectedItem != null)
                    {
                        sql = sql + " where Combination = '" + cmbCombinations.SelectedItem.ToString().Trim().Replace("'", "''") + "'";
                    }
                    else
                    {
                        sql += " where Combination = '*'";
                    }
                }
                // Time order matters because each point is placed on the x-axis by its row index,
                // and the event marks are placed by that same index.
                sql += " order by TimeStamp";
                
                // The id taken here must go back through FreeDBConn on each path that leaves after
                // a successful take: the read failure, the success path and the catch.
                freedbconnid = owner.myDBManager.GetFreeDBConn("displayDensityChart",modelname);
                if (freedbconnid == -1)
                {
                    MessageBox.Show("Unable to get free database connection");
                    Cursor = Cursors.Default;
                    return;
                }

                lblLoadingMsg.Text = "Going to database...";
                // DoEvents processes pending window messages so the status label repaints before
                // the query holds the UI thread.
                Application.DoEvents();
                retvalue = owner.myDBManager.GetDataReader(sql, freedbconnid, ref mydatareader);
                if (!retvalue)
                {
                    // This early return skips the catch, so the connection is released here.
                    owner.myDBManager.FreeDBConn(freedbconnid);
                    MessageBox.Show("Unable to Read selected data. See log file for details");
                    Cursor = Cursors.Default;
                    return;
                }

                while (mydatareader.Read())
                {
                    // stopReport is checked before each row; once it is set, it is cleared and
                    // reading ends, and the chart is still built from the rows read so far.
                    if (stopReport)
                    {
                        stopReport = false;
                        break;
                    }
                    resultscounter++;
                    // Past the preallocated million slots the arrays grow by one element per row,
                    // so each further row copies all four arrays.
                    if (timestamps.Length < resultscounter)
                    {
                        Array.Resize(ref timestamps, resultscounter);
                        Array.Resize(ref similarityValues, resultscounter);
                        Array.Resize(ref topologyValues, resultscounter);
                        Array.Resize(ref distanceValues, resultscounter);
                    }

                    
                    // Timestamps are kept to the minute because the same strings serve both as
                    // x-axis labels and as keys into EventToMarkDate.
                    timestamps[resultscounter - 1] = ((DateTime)mydatareader["TimeStamp"]).ToString("yyyy/MM/dd HH:mm");

                    // A NULL column leaves its slot at the array default of 0, so missing readings
                    // plot as zero rather than as gaps.
                    if (!cbShowAbsolutCases.Checked)
                    {
                        if (mydatareader["RelativeSimilarity"] != DBNull.Value)
                        {
                            similarityValues[resultscounter - 1] = (double)mydatareader["RelativeSimilarity"];
                        }
                    }
                    else
                    {
                        if (mydatareader["Similarity"] != DBNull.Value)
                        {
                            // Similarity is unboxed as int and widened to double, while the other
                            // columns are unboxed as double; a column of another type makes the
                            // cast throw, and the catch logs it.
                            similarityValues[resultscounter - 1] = (int)mydatareader["Similarity"];
                        }
                    }
                    if (mydatareader["Topology"] != DBNull.Value)
                    {
                        topologyValues[resultscounter - 1] = (double) mydatareader["Topology"];
                    }
                    if (mydatareader["Distance"] != DBNull.Value)
                    {
                        distanceValues[resultscounter - 1] = (double) mydatareader["Distance"];
                    }
                    // The status label and DoEvents run once per thousand rows, whenever the
                    // counter divides by 1000 with no remainder, e.g. at rows 1000, 2000 and 3000.
                    division = Math.DivRem(resultscounter, 1000, out remainder);
                    if (remainder == 0)
                    {
                        lblLoadingMsg.Text = "Reading.." + timestamps[resultscounter - 1];
                        Application.DoEvents();
                    }
                }

                // Shrinks the arrays to the rows read so the chart and the record count see no
                // trailing empty slots; with no rows they become empty arrays.
                Array.Resize(ref timestamps, resultscounter);
                Array.Resize(ref similarityValues, resultscounter);
                Array.Resize(ref topologyValues, resultscounter);
                Array.Resize(ref distanceValues, resultscounter);

                // Create a XYChart object. Set background color to
                // light blue (EEEEFF), with 1 pixel 3D border effect.
                XYChart c = new XYChart(Width-10, 250, 0xeeeeff);
                c.setRoundedFrame();

                // The plot area starts 130 pixels in to leave room for the left axes, including
                // the distance axis placed 70 pixels further out, and its width follows the
                // control's width.
                c.setPlotArea(130, 40, this.Width-220, 170, 0xffffff, -1, -1, 0xcccccc, 0xcccccc);
                c.xAxis().setTitle("Dates", "Arial Bold", 10);
                c.xAxis().setLabelStyle("Arial Bold", 10);
                LineLayer layer = c.addLineLayer();
                // The series name and axis title follow the same checkbox that chose the SQL
                // column, so the legend names the data actually read.
                string similarity = cbShowAbsolutCases.Checked ? "Similarity" : "R-Similarity";
                c.yAxis().setTitle(similarity).setAlignment(Chart.TopLeft2);
                c.yAxis().setColors(0xcc0000, 0xcc0000, 0xcc0000);
                layer.addDataSet(similarityValues, 0xcc0000, similarity);


                // Topology goes on the right-hand second y-axis in green, scaled apart from
                // similarity.
                if (cbShowTopolog.CheckState == CheckState.Checked)
                {
                    // Add a data set to the second y-axis
                    c.yAxis2().setTitle("Topology").setAlignment(Chart.TopRight2);
                    c.yAxis2().setColors(0x008000, 0x008000, 0x008000);
                    LineLayer layer2 = c.addLineLayer2();
                    layer2.addDataSet(topologyValues, 0x008000, "Topology");
                    // Bind the line layer to the the second y-axis
                    layer2.setUseYAxis2();
                }
                if (cbShowDistancetoCluster.CheckState == CheckState.Checked)
                {
                    // Add a data set on an additional left axis
                    Axis axis3 = c.addAxis(Chart.Left, 70);
                    // The distance axis sits 70 pixels out from the plot area on the left, beyond
                    // the primary similarity axis, and is drawn in blue to match its line.
                    axis3.setTitle("Distance").setAlignment(Chart.TopLeft2);

                    axis3.setColors(0x0000cc, 0x0000cc, 0x0000cc);
                    LineLayer layer3 = c.addLineLayer();
                    layer3.addDataSet(distanceValues, 0x0000cc, "Distance");
                    // Bind the line layer to the additional axis
                    layer3.setUseYAxis(axis3);

                }
                // Manual scaling applies only to the primary similarity axis. Both text boxes are
                // parsed with double.Parse under the current culture; text that fails to parse
                // throws into the catch before the chart is assigned, so the previous chart stays
                // on screen and the status reads Error.
                if (!cbManualY.Checked) { c.yAxis().setAutoScale(); }
                else
                {
                    c.yAxis().setLinearScale(double.Parse(txtLowM.Text), double.Parse(txtHighM.Text));
                }

                // Set the labels on the x axis.
                c.xAxis().setLabels(timestamps);
                // The '###,###' pattern groups thousands, so 12345 shows as 12,345; a count of
                // zero shows as an empty string because the pattern has no required digit.
                txtRecords.Text = timestamps.Length.ToString("###,###");
                // Show about 5 labels on the x-axis.
                c.xAxis().setLabelStep(timestamps.Length/5);

                c.setRoundedFrame();


                //add marks to the axis labels
                for (int i = 0; i < timestamps.Length; i++)
                {
                    // For every point whose minute timestamp is a key in EventToMarkDate, a red
                    // vertical mark is drawn at that point's index with the event id as text
                    // turned 90 degrees; ContainsKey ensures TryGetValue finds the key.
                    if(EventToMarkDate.ContainsKey(timestamps[i].Trim()))
                    {
                        EventToMarkDate.TryGetValue(timestamps[i].Trim(), out eventId);
                        ChartDirector.TextBox mark = c.xAxis().addMark(i, 0xff0000, "ID:" + eventId);
                        mark.setAlignment(Chart.Left);
                        mark.setFontAngle(90);
                    }
                }

                c.addTitle(title);

                // Assigning the chart to the viewer displays it; the image map set next gives each
                // point a tooltip made from its x-label and value.
                theChart.Chart = c;

                lblLoadingMsg.Text = "Charting....";
                Application.DoEvents();
                theChart.ImageMap = c.getHTMLImageMap("clickable", "",
                    "title='Time {xLabel}: Value {value} '");

                // The connection stays taken until the chart is built and shown, then is released
                // here on the success path.
                owner.myDBManager.FreeDBConn(freedbconnid);
                Cursor = Cursors.Default;
                lblLoadingMsg.Text = "Ready.";

                // The file is written only when the dialog returns OK, from the same XYChart
                // object shown on screen.
                if (makePDF)
                {
                    saveFileDialog1.Filter = "Bitmap Image (.bmp)|*.bmp";
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    if (saveFileDialog1.FileName != null)
                    {
                        c.makeChart(saveFileDialog1.FileName);
                    }
                }

            }
            catch (Exception ex)
            {
                
                // Any exception raised in the try, from SQL, casts, parsing or charting, lands
                // here: the cursor is reset, the connection id is handed back and the message is
                // logged with this class's and method's names.
                Cursor = Cursors.Default;
                owner.myDBManager.FreeDBConn(freedbconnid);

                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, MethodInfo.GetCurrentMethod().Name, 4,
                                                Thread.CurrentThread.Name);
                lblLoadingMsg.Text = "Error.";
            }
        }
        /// <summary>
        /// Returns a map from a point one minute before each matching row's timestamp to a point
        /// one minute after it, for rows matching the given query plus the rule selected in
        /// selectMarkByRule. After a failed read it returns an empty map, and after an exception it
        /// returns the entries added up to then.
        /// </summary>
        private Dictionary<string, string> MarkbyRule(string _sql)
        {
            Dictionary<string, string> rangecollection = new Dictionary<string, string>();
            bool retvalue;
            SqlDataReader mydatareader = null;
            string tmpsql;
            int freedbconnid = -1;
            string timestamp = "";
            string rulestring = "";
            DateTime ts;
            double duration = -1;

            try
            {

                // The whole query is lowercased so 'order by' is found whatever its case, and the
                // selected rule is spliced in before it as an extra AND condition. This relies on
                // the query already having a where clause; string literals inside it are
                // lowercased too, and a query without 'order by' runs with no rule added.
                tmpsql = _sql.ToLower().Replace("order by", "and " + selectMarkByRule.SelectedItem.ToString() + " order by ");

                freedbconnid = owner.myDBManager.GetFreeDBConn("getAreasOfRuleColoring",modelname);
                // When GetDataReader reports failure no rows are read, and the connection is freed
                // before the empty map is returned.
                retvalue = owner.myDBManager.GetDataReader(tmpsql, freedbconnid, ref mydatareader);
                if (retvalue)
                {
                    if (mydatareader.HasRows)
                    {
                        while (mydatareader.Read())
                        {
                            // The timestamp goes through its string form and back through
                            // Convert.ToDateTime, both using the current culture.
                            timestamp = mydatareader["Timestamp"].ToString();
                            ts = Convert.ToDateTime(timestamp);
                            // A row stamped 10:30:00 yields the key 10:29:00 and the value
                            // 10:31:00 on the same day, both formatted to the second. Two rows
                            // with the same timestamp make Add throw ArgumentException, which the
                            // catch logs, so the map holds only the entries added before that row.
                            rangecollection.Add(ts.AddMinutes(-1).ToString("yyyy/MM/dd HH:mm:ss"), ts.AddMinutes(1).ToString("yyyy/MM/dd HH:mm:ss"));


                        }
                        mydatareader.Close();
                    }
                }
                owner.myDBManager.FreeDBConn(freedbconnid);

                return rangecollection;

            }
            catch (Exception ex)
            {
                // After logging, execution falls through to the final return with whatever entries
                // were collected.
                owner.myDBManager.FreeDBConn(freedbconnid);
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, MethodInfo.GetCurrentMethod().Name, 4,
                                                Thread.CurrentThread.Name);
            }

            return rangecollection;
        }

        /// <summary>
        /// Plots BM as dynamic noise against a flat limit line from the alert policy, with PR
        /// optionally on a right-hand axis. The time window and combination follow the similarity
        /// chart's rules, but there is no 'all data' branch.
        /// </summary>
        private void displayDynamicChart(bool makePDF)
        {

            int resultscounter = 0;
            int freedbconnid = -1;
            string sql;
            SqlDataReader mydatareader = null;
            bool retvalue = false;
            DateTime stoptime = new DateTime();
            DateTime starttime = new DateTime();
            // 0.1 remains the limit when the policy has no row or its P1 is NULL.
            double bmlimit = 0.1;
            string title = cmbChartType.Text.Split('-')[1] + " ";
            string[] timestamps = new string[1000000];
            double[] noiseValues = new double[1000000];
            double[] limitValues = new double[1000000];
            double[] operationalValues = new double[1000000];
            string eventId = "";
            int division, remainder;

            try
            {
                Cursor = Cursors.WaitCursor;
                Chart.setLicenseCode("CHARTDIRECTOR-LICENSE-CODE");
                // Two connections are taken in turn: this one only reads the limit and is freed
                // before the data query takes its own.
                freedbconnid = owner.myDBManager.GetFreeDBConn("displayDynamicChart",modelname);
                if (freedbconnid == -1)
                {
                    MessageBox.Show("Unable to get free database connection");
                    Cursor = Cursors.Default;
                    return;
                }
                // Only the first row returned is used, and without an ORDER BY the server decides
                // which row comes first. An empty result keeps the default limit.
                sql = "Select P1 as 'BMLimit' from ModelAlertPolicy with(nolock) where AlarmTypeKey = 256";
                lblLoadingMsg.Text = "Going to database...";
                Application.DoEvents();
                retvalue = owner.myDBManager.GetDataReader(sql, freedbconnid, ref mydatareader);
                if (!retvalue)
                {
                    MessageBox.Show("Unable to Read selected data. See log file for details");
                    owner.myDBManager.FreeDBConn(freedbconnid);
                    Cursor = Cursors.Default;
                    return;
                }
                if (mydatareader.Read() && mydatareader["BMLimit"] != DBNull.Value)
                {
                    // P1 is unboxed straight to double, so the policy column must hold a float
                    // value; any other type throws into the catch.
                    bmlimit = ((double)mydatareader["BMLimit"]);
                }
                // The reader is closed before its connection is handed back and the next query
                // runs.
                mydatareader.Close();
                owner.myDBManager.FreeDBConn(freedbconnid);

                // BM becomes the noise series and PR the operational series; the combination
                // filter always applies here.
                sql = "Select TimeStamp,BM,PR from ModelMulti with(nolock)";

                if (rbOnLineChart.Checked)
                {
                    stoptime = owner.myDataRepository.Models[modelindex].LastRecordTimeStamp;

                    starttime = stoptime.AddDays(-(double)LastXDays.Value);
                    starttime = starttime.AddHours(-(double)LastXHoures.Value);
                    sql = sql + " where TimeStamp >='" + starttime.ToString("yyyy/MM/dd HH:mm:ss") + "'";
                    sql = sql + " and TimeStamp <='" + stoptime.ToString("yyyy/MM/dd HH:mm:ss") + "'";
                    ChartStartDate = new DateTime(starttime.Ticks);
                    ChartEndDate = new DateTime(stoptime.Ticks);

                }
                else
                {
                    sql = sql + " where TimeStamp >='" + dtStartTime.Value.ToString("yyyy/MM/dd HH:mm:ss") + "'";
                    sql = sql + " and TimeStamp <='" + dtEnddate.Value.ToString("yyyy/MM/dd HH:mm:ss") + "'";
                    ChartStartDate = new DateTime(dtStartTime.Value.Ticks);
                    ChartEndDate = new DateTime(dtEnddate.Value.Ticks);
                }

                if (cmbCombinations.SelectedItem != null)
                {
                    sql = sql + " and Combination = '" + cmbCombinations.SelectedItem.ToString().Trim().Replace("'", "''") + "'";
                }
                else
                {
                    sql += " and Combination = '*'";
                }

                sql += " order by TimeStamp";



                // The data query takes a fresh connection id, which is freed after charting or in
                // the catch.
                freedbconnid = owner.myDBManager.GetFreeDBConn("displayDynamicCharts",modelname);
                if (freedbconnid == -1)
                {
                    MessageBox.Show("Unable to get free database connection");
                    owner.myDBManager.FreeDBConn(freedbconnid);
                    Cursor = Cursors.Default;
                    return;
                }
                lblLoadingMsg.Text = "Going to database...";
                Application.DoEvents();
                retvalue = owner.myDBManager.GetDataReader(sql, freedbconnid, ref mydatareader);
                if (!retvalue)
                {
                    MessageBox.Show("Unable to Read selected data. See log file for details");
                    owner.myDBManager.FreeDBConn(freedbconnid);
                    Cursor = Cursors.Default;
                    return;
                }

                // Same row loop as the similarity chart: stopReport ends it early, NULL columns
                // stay 0, the arrays grow past a million rows and are trimmed afterwards, and the
                // status updates every thousandth row.
                while (mydatareader.Read())
                {
                    if (stopReport)
                    {
                        stopReport = false;
                        break;
                    }
                    resultscounter++;
                    if (timestamps.Length < resultscounter)
                    {
                        Array.Resize(ref timestamps, resultscounter);
                        Array.Resize(ref noiseValues, resultscounter);
                        Array.Resize(ref limitValues, resultscounter);
                        Array.Resize(ref operationalValues, resultscounter);
                    }

                    timestamps[resultscounter - 1] = ((DateTime)mydatareader["TimeStamp"]).ToString("yyyy/MM/dd HH:mm");
                    if (mydatareader["BM"] != DBNull.Value)
                    {
                        noiseValues[resultscounter - 1] = (double)mydatareader["BM"];
                    }
                    // Copying bmlimit into every slot makes the limit series a horizontal line
                    // across the whole time range, e.g. at 0.1 when the policy gave no value.
                    limitValues[resultscounter - 1] = bmlimit;
                    if (mydatareader["PR"] != DBNull.Value)
                    {
                        operationalValues[resultscounter - 1] = (double)mydatareader["PR"];
                    }
                    division = Math.DivRem(resultscounter, 1000, out remainder);
                    if (remainder == 0)
                    {
                        lblLoadingMsg.Text = "Reading.." + timestamps[resultscounter - 1];
                        Application.DoEvents();
                    }
                }
                Array.Resize(ref timestamps, resultscounter);
                Array.Resize(ref noiseValues, resultscounter);
                Array.Resize(ref limitValues, resultscounter);
                Array.Resize(ref operationalValues, resultscounter);

                // Create a XYChart object. Set background color to
                // light blue (EEEEFF), with 1 pixel 3D border effect.
                XYChart c = new XYChart(Width - 10, 250, 0xeeeeff);
                c.setRoundedFrame();

                c.setPlotArea(130, 40, this.Width - 220, 170, 0xffffff, -1, -1, 0xcccccc, 0xcccccc);
                c.xAxis().setTitle("Dates", "Arial Bold", 10);
                c.xAxis().setLabelStyle("Arial Bold", 10);
                LineLayer layer = c.addLineLayer();
                LineLayer layer2 = c.addLineLayer();
                // layer3 starts on the second y-axis and stays empty unless the Operational box is
                // ticked, in which case it is rebound below.
                LineLayer layer3 = c.addLineLayer2();
                c.yAxis().setTitle("Dynamic Noise").setAlignment(Chart.TopLeft2);
                c.yAxis().setColors(0xcc0000, 0xcc0000, 0xcc0000);
                c.yAxis().setTickColor(0x000000);
                // Noise in blue and the limit in red share the primary axis and one scale, so the
                // limit line reads directly against the noise.
                layer.addDataSet(noiseValues, 0x0000ff, "Dynamic Noise");
                layer2.addDataSet(limitValues, 0xcc0000, "Limit");


                if (cbShowOperational.Checked)
                {
                    // Add a data set to the second y-axis
                    c.yAxis2().setTitle("Operational").setAlignment(Chart.TopRight2);
                    c.yAxis2().setColors(0x22b14c, 0x22b14c, 0x22b14c);
                    layer3.addDataSet(operationalValues, 0x22b14c, "Operational");
                    // Bind the line layer to an additional right axis
                    Axis axis3 = c.addAxis(Chart.Right, 50);
                    layer3.setUseYAxis(axis3);
                    axis3.setColors(0x22b14c, 0x22b14c, 0x22b14c);
                }

                // Set the labels on the x axis.
                c.xAxis().setLabels(timestamps);
                txtRecords.Text = timestamps.Length.ToString("###,###");
                // Show about 5 labels on the x-axis.
                c.xAxis().setLabelStep(timestamps.Length / 5);

                c.setRoundedFrame();
                // The manual range covers only the primary axis shared by noise and limit; the
                // second y-axis is always auto-scaled.
                if (!cbManualY.Checked) { c.yAxis().setAutoScale(); }
                else
                {
                    c.yAxis().setLinearScale(double.Parse(txtLowM.Text), double.Parse(txtHighM.Text));
                }
                c.yAxis2().setAutoScale();

                // Event marks work as in the similarity chart, matching EventToMarkDate keys
                // against the minute-precision labels.
                for (int i = 0; i < timestamps.Length; i++)
                {
                    if (EventToMarkDate.ContainsKey(timestamps[i].Trim()))
                    {
                        EventToMarkDate.TryGetValue(timestamps[i].Trim(), out eventId);
                        ChartDirector.TextBox mark = c.xAxis().addMark(i, 0xff0000, "ID:" + eventId);
                        mark.setAlignment(Chart.Left);
                        mark.setFontAngle(90);
                    }
                }

                c.addTitle(title);

                theChart.Chart = c;

                lblLoadingMsg.Text = "Charting....";
                Application.DoEvents();
                theChart.ImageMap = c.getHTMLImageMap("clickable", "",
                    "title='Time {xLabel}: Value {value} '");

                owner.myDBManager.FreeDBConn(freedbconnid);
                Cursor = Cursors.Default;

                lblLoadingMsg.Text = "Ready.";

                if (makePDF)
                {
                    saveFileDialog1.Filter = "Bitmap Image (.bmp)|*.bmp";
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    if (saveFileDialog1.FileName != null)
                    {
                        c.makeChart(saveFileDialog1.FileName);
                    }
                }

            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                owner.myDBManager.FreeDBConn(freedbconnid);
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, MethodInfo.GetCurrentMethod().Name, 4,
                                                Thread.CurrentThread.Name);
                lblLoadingMsg.Text = "Error.";
            }
        }
        /// <summary>
        /// Plots BADDistance as time to BAD in minutes against a flat limit from the alert policy,
        /// with LH as a severity line, all three on one axis. Unlike the other line charts it keeps
        /// seconds in its labels and adds no event marks, manual y-range or record count.
        /// </summary>
        private void displayDistanceToBadChart(bool makePDF)
        {

            int resultscounter = 0;
            int freedbconnid = -1;
            string sql;
            SqlDataReader mydatareader = null;
            string title = cmbChartType.Text.Split('-')[1] + " ";
            bool retvalue = false;
            DateTime stoptime = new DateTime();
            DateTime starttime = new DateTime();
            // 30 remains the limit when the policy has no row or its P1 is NULL.
            double limit = 30;
            string[] timestamps = new string[1000000];
            double[] timeToBadValues = new double[1000000];
            double[] limitValues = new double[1000000];
            double[] severityValues = new double[1000000];

            try
            {
                Cursor = Cursors.WaitCursor;
                Chart.setLicenseCode("CHARTDIRECTOR-LICENSE-CODE");

                freedbconnid = owner.myDBManager.GetFreeDBConn("displayDistanceToBadChart", modelname);
                if (freedbconnid == -1)
                {
                    MessageBox.Show("Unable to get free database connection");
                    Cursor = Cursors.Default;
                    return;
                }
                // Only the first row returned is read, so with several policies under this key the
                // server's row order picks the limit.
                sql = "Select P1 as 'BADDistance' from ModelAlertPolicy with(nolock) where AlarmTypeKey = 128";
                lblLoadingMsg.Text = "Going to database...";
                Application.DoEvents();
                retvalue = owner.myDBManager.GetDataReader(sql, freedbconnid, ref mydatareader);
                if (!retvalue)
                {
                    MessageBox.Show("Unable to Read selected data. See log file for details");
                    owner.myDBManager.FreeDBConn(freedbconnid);
                    Cursor = Cursors.Default;
                    return;
                }
                if (mydatareader.Read() && mydatareader["BADDistance"] != DBNull.Value)
                {
                    limit = ((double)mydatareader["BADDistance"]);
                }
                mydatareader.Close();
                owner.myDBManager.FreeDBConn(freedbconnid);

                // The window and combination rules match the dynamic chart, with no 'all data'
                // branch.
                sql = "Select TimeStamp,BADDistance, LH from ModelMulti  with(nolock) ";

                if (rbOnLineChart.Checked)
                {
                    stoptime = owner.myDataRepository.Models[modelindex].LastRecordTimeStamp;

                    starttime = stoptime.AddDays(-(double)LastXDays.Value);
                    starttime = starttime.AddHours(-(double)LastXHoures.Value);
                    sql = sql + " where TimeStamp >='" + starttime.ToString("yyyy/MM/dd HH:mm:ss") + "'";
                    sql = sql + " and TimeStamp <='" + stoptime.ToString("yyyy/MM/dd HH:mm:ss") + "'";

                }
                else
                {
                    sql = sql + " where TimeStamp >='" + dtStartTime.Value.ToString("yyyy/MM/dd HH:mm:ss") + "'";
                    sql = sql + " and TimeStamp <='" + dtEnddate.Value.ToString("yyyy/MM/dd HH:mm:ss") + "'";
                }
                if (cmbCombinations.SelectedItem != null)
                {
                    sql = sql + " and Combination = '" + cmbCombinations.SelectedItem.ToString().Trim().Replace("'", "''") + "'";
                }
                else
                {
                    sql += " and Combination = '*'";
                }

                sql += " order by TimeStamp";

                freedbconnid = owner.myDBManager.GetFreeDBConn("displayDistanceToBadChart", modelname);
                if (freedbconnid == -1)
                {
                    MessageBox.Show("Unable to get free database connection");
                    Cursor = Cursors.Default;
                    return;
                }
                lblLoadingMsg.Text = "Going to database...";
                Application.DoEvents();
                retvalue = owner.myDBManager.GetDataReader(sql, freedbconnid, ref mydatareader);
                if (!retvalue)
                {
                    MessageBox.Show("Unable to Read selected data. See log file for details");
                    owner.myDBManager.FreeDBConn(freedbconnid);
                    Cursor = Cursors.Default;
                    return;
                }

                // Same row loop as the other line charts: stopReport ends it early, NULL columns
                // stay 0, and the arrays grow past a million rows and are trimmed afterwards.
                while (mydatareader.Read())
                {
                    if (stopReport)
                    {
                        stopReport = false;
                        break;
                    }
                    resultscounter++;
                    if (timestamps.Length < resultscounter)
                    {
                        Array.Resize(ref timestamps, resultscounter);
                        Array.Resize(ref timeToBadValues, resultscounter);
                        Array.Resize(ref limitValues, resultscounter);
                        Array.Resize(ref severityValues, resultscounter);
                    }

                    // Labels keep seconds here, so two rows within the same minute still get
                    // distinct labels.
                    timestamps[resultscounter - 1] = ((DateTime)mydatareader["TimeStamp"]).ToString("yyyy/MM/dd HH:mm:ss");
                    if (mydatareader["BADDistance"] != DBNull.Value)
                    {
                        timeToBadValues[resultscounter - 1] = (double)mydatareader["BADDistance"];
                    }
                    // Every slot gets the same limit, drawn as a horizontal line, e.g. at 30 when
                    // the policy gave no value.
                    limitValues[resultscounter - 1] = limit;
                    if (mydatareader["LH"] != DBNull.Value)
                    {
                        severityValues[resultscounter - 1] = (double)mydatareader["LH"];
                    }
                    // Unlike the other loops, the status label and DoEvents run after every row.
                    lblLoadingMsg.Text = "Reading.." + timestamps[resultscounter - 1];
                    Application.DoEvents();
                }
                Array.Resize(ref timestamps, resultscounter);
                Array.Resize(ref timeToBadValues, resultscounter);
                Array.Resize(ref limitValues, resultscounter);
                Array.Resize(ref severityValues, resultscounter);

                // Create a XYChart object. Set background color to
                // light blue (EEEEFF), with 1 pixel 3D border effect.
                XYChart c = new XYChart(Width - 10, 250, 0xeeeeff);
                c.setRoundedFrame();

                c.setPlotArea(130, 40, this.Width - 220, 170, 0xffffff, -1, -1, 0xcccccc, 0xcccccc);
                c.xAxis().setTitle("Dates", "Arial Bold", 10);
                c.xAxis().setLabelStyle("Arial Bold", 10);
                LineLayer layer = c.addLineLayer();
                LineLayer layer2 = c.addLineLayer();
                LineLayer layer3 = c.addLineLayer();
                c.yAxis().setTitle("Time to BAD (Min)").setAlignment(Chart.TopLeft2);
                c.yAxis().setColors(0xcc0000, 0xcc0000, 0xcc0000);
                // All three series share the primary y-axis and its automatic scale, so the limit
                // and severity are read on the same scale as the distance.
                layer.addDataSet(timeToBadValues, 0x0000ff, "TimetoBAD");
                layer2.addDataSet(limitValues, 0xcc0000, "Limit");
                layer3.addDataSet(severityValues, 0x00FF00, "Severity");

                // Set the labels on the x axis.
                c.xAxis().setLabels(timestamps);
                // Show about 5 labels on the x-axis.
                c.xAxis().setLabelStep(timestamps.Length / 5);

                c.setRoundedFrame();

                c.addTitle(title);

                theChart.Chart = c;

                lblLoadingMsg.Text = "Charting....";
                Application.DoEvents();
                theChart.ImageMap = c.getHTMLImageMap("clickable", "",
                    "title='Time {xLabel}: Value {value} '");

                // The second connection is released only after the chart is shown; the catch
                // releases it on failure.
                owner.myDBManager.FreeDBConn(freedbconnid);
                Cursor = Cursors.Default;
                lblLoadingMsg.Text = "Ready.";

                if (makePDF)
                {
                    saveFileDialog1.Filter = "Bitmap Image (.bmp)|*.bmp";
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    if (saveFileDialog1.FileName != null)
                    {
                        c.makeChart(saveFileDialog1.FileName);
                    }
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                owner.myDBManager.FreeDBConn(freedbconnid);
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, MethodInfo.GetCurrentMethod().Name, 4,
                                                Thread.CurrentThread.Name);
                lblLoadingMsg.Text = "Error.";
            }
        }

        /// <summary>
        /// Builds a 102-bar histogram of RelativeSimilarity over the fixed range 0 to 1, with bar
        /// heights as fractions of the in-range count or, when yaslog is set, ln(1 + fraction). The
        /// outer bars 0 and 101 count values below and above the range.
        /// </summary>
        private void displayBarDistributionDensityChart(bool makePDF, bool yaslog)
        {
            int recordscount = 0;

            int freedbconnid = -1;
            string sql;
            SqlDataReader mydatareader = null;
            bool retvalue = false;
            // Bin 0 counts values under min, bin 101 values over max, and bins 1 to 100 the values
            // within range.
            double[] datapoints = new double[102];
            double min = 0;
            double max = 1;
            int binIndex = 0;
            double value = 0;
            string title = cmbChartType.Text.Split('-')[1] + " ";
            try
            {
                Cursor = Cursors.WaitCursor;

                Chart.setLicenseCode("CHARTDIRECTOR-LICENSE-CODE");

                freedbconnid = owner.myDBManager.GetFreeDBConn("displayBarDistributionSimilarityChart",modelname);
                if (freedbconnid == -1)
                {
                    MessageBox.Show("Unable to get free database connection");
                    Cursor = Cursors.Default;
                    return;
                }
                // The column is selected as relativeSimilarity but read as RelativeSimilarity;
                // SqlDataReader's name lookup falls back to a case-insensitive match, so both name
                // the same column.
                sql = "Select TimeStamp,relativeSimilarity from ModelMulti with(nolock)";
                // With the 'all data' box clear, only history mode adds a time window and
                // combination; in online mode no where clause is added and every ModelMulti row is
                // read.
                if (!cbHistogramALData.Checked)
                {
                    if (rbHistoryChart.Checked)
                    {
                        sql = sql + " where TimeStamp >='" + dtStartTime.Value.ToString("yyyy/MM/dd HH:mm:ss") + "'";
                        sql = sql + " and TimeStamp <='" + dtEnddate.Value.ToString("yyyy/MM/dd HH:mm:ss") + "'";
                        sql = sql + " and Combination = '" + cmbCombinations.SelectedItem.ToString().Trim().Replace("'", "''") + "'";
                    }
                }
                else
                {
                    if (cmbCombinations.SelectedItem != null)
                    {
                        sql = sql + " where Combination = '" + cmbCombinations.SelectedItem.ToString().Trim().Replace("'", "''") + "'";
                    }
                    else
                    {
                        sql += " where Combination = '*'";
                    }
                }
                sql += " order by TimeStamp";
                lblLoadingMsg.Text = "Going to database...";
                Application.DoEvents();
                retvalue = owner.myDBManager.GetDataReader(sql, freedbconnid, ref mydatareader);
                if (!retvalue)
                {
                    MessageBox.Show("Unable to Read selected data. See log file for details");
                    owner.myDBManager.FreeDBConn(freedbconnid);
                    Cursor = Cursors.Default;
                    return;
                }
                // Counts only in-range values and becomes the divisor that turns the bin tallies
                // into fractions.
                recordscount = 0;
                while (mydatareader.Read())
                {
                    if (stopReport)
                    {
                        stopReport = false;
                        break;
                    }
                    if (mydatareader["RelativeSimilarity"] != DBNull.Value)
                    {
                        // The value is unboxed straight to double, so the column must hold a float
                        // value.
                        value = (double)mydatareader["RelativeSimilarity"];
                        // The three tests place each value exactly once: above max, below min, or
                        // within [min, max] inclusive.
                        if (value > max) datapoints[101]++;
                        if (value < min) datapoints[0]++;
                        if ((min <= value) && (value <= max))
                        {
                            // Values in [min, max] map linearly onto bins 0 to 100 with
                            // Math.Round, which rounds halves to even. With min 0 and max 1, 0.237
                            // goes to bin 24 and 0.125 to bin 12. A result of 0 (any value under
                            // 0.005 here) goes to bin 1.
                            binIndex = System.Math.Max(1, (int)System.Math.Round((100.0 * ((value - min) / (max - min)))));
                            if ((binIndex >= 1) && (binIndex <= 100))
                            {
                                datapoints[binIndex]++;
                                // Only in-range values are counted, so the tallies in bins 0 and
                                // 101 are left out of the divisor used below.
                                recordscount++;
                            }
                        }

                    }//end if
                }//end while
                for (int k = 0; k < 102; k++)
                {
                    // Each bin becomes a fraction of the in-range count, and bins 0 and 101 use
                    // the same divisor, so they can exceed 1. With no in-range rows the bins are
                    // divided by 1.
                    datapoints[k] = datapoints[k] / System.Math.Max(recordscount, 1);
                    // With yaslog, each nonzero bin becomes ln(1 + fraction), so a fraction of 0.5
                    // becomes about 0.405; empty bins stay 0.
                    if (yaslog)
                    {
                        if (datapoints[k] > 0.0)
                        {
                            datapoints[k] = System.Math.Log(datapoints[k] + 1.0);
                        }
                    }
                }

                // One label per bar, matched to the bar layer by index, so labels[k] sits under
                // datapoints[k].
                string[] labels = new string[102];

                // Set empty labels
                for (int i = 0; i < 102; ++i)
                    labels[i] = "";
                // Only five bars get text. With min 0 and max 1 they read 00.00, 00.25, 00.50,
                // 00.75 and 01.00 under bars 1, 25, 50, 75 and 100. The "00.00" format pads to two
                // integer digits and rounds to two decimals.
                labels[1] = min.ToString("00.00");
                labels[100] = max.ToString("00.00");

                labels[50] = (min + (max - min) / 2.0).ToString("00.00");

                labels[25] = (min + (max - min) / 4.0).ToString("00.00");

                labels[75] = (min + 3 * (max - min) / 4.0).ToString("00.00");
                // Each labelled bar's value is parsed back from its label text and stored in
                // HistogramBins at the same index; formatting and parsing both use the current
                // culture, so the decimal separator matches.
                for (int i = 0; i < labels.Length; i++)
                {
                    if (!labels[i].Equals(""))
                    {
                        HistogramBins[i] = double.Parse(labels[i]);
                    }

                }

                // Create a XYChart object of size 600 x 580, with white background
                XYChart c = new XYChart(600, 580);

                // Configure the plot area with gray horizontal grid
                c.setPlotArea(45, 30, 540, 500);

                // Set the y-axis and x-axis titles
                c.yAxis().setTitle("%", "Arial Bold Italic", 8);
                // The chart is a fixed 600 by 580 pixels whatever the control's width, unlike the
                // line charts, and the y-axis title reads % while the bars hold fractions or their
                // logarithms.
                c.xAxis().setTitle("Value", "Arial Bold Italic", 8);

                // Add green (0x00ff00) bars
                c.addBarLayer(datapoints, 0x00ff00);

                // Set the x-axis labels
                c.xAxis().setLabels(labels);

                // Set title
                c.addTitle(title + " Similarity");

                // Output the chart
                theChart.Chart = c;
                // Tooltips show the bar's label and value; only five bars carry labels, so the
                // rest show the value alone.
                theChart.ImageMap = c.getHTMLImageMap("clickable", "", "title='{xLabel}:{value}'");
                // The connection stays taken until the chart is shown, then is freed here on
                // success or in the catch on failure.
                owner.myDBManager.FreeDBConn(freedbconnid);
                lblLoadingMsg.Text = "Ready.";
                Cursor = Cursors.Default;

                // The bitmap is written only when the dialog returns OK, from the same chart
                // object shown on screen.
                if (makePDF)
                {
                    saveFileDialog1.Filter = "Bitmap Image (.bmp)|*.bmp";
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    if (saveFileDialog1.FileName != null)
                    {
                        c.makeChart(saveFileDialog1.FileName);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the try, including a row that cannot be unboxed, lands here: the
                // cursor is reset, the connection is released and the message is logged with this
                // class's and method's names.
                Cursor = Cursors.Default;
                owner.myDBManager.FreeDBConn(freedbconnid);
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, MethodInfo.GetCurrentMethod().Name, 4,
                                                Thread.CurrentThread.Name);
                lblLoadingMsg.Text = "Error.";
            }
        }

    }
}
