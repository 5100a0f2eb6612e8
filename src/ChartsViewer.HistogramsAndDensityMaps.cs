/*
 * Builds histogram and density charts for one model from SQL Server rows and shows them in the
 * control's chart viewer. The three histogram methods each read one ModelMulti column (Topology,
 * Distance or BM) and filter rows by the date pickers and the selected combination. They count
 * values into 100 equal bins over a fixed range, with two extra slots for values outside it,
 * normalize by the in-range count and draw green bars. The two density methods read the first two
 * checked variables plus RelativeSimilarity from ModelDensity and draw them as a contour map or a
 * 3D surface. Each method takes a pooled connection from owner.myDBManager, releases it with
 * FreeDBConn on every exit after obtaining it, reports progress in lblLoadingMsg, checks the
 * shared stopReport flag while reading, and can save the finished chart to a file picked in
 * saveFileDialog1.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ChartDirector;
using System.Data.SqlClient;
using System.Threading;
using System.Xml.Serialization;
using System.Drawing.Imaging;
using System.Drawing;

namespace DetectorThinClient
{
    public partial class ChartsViewer : UserControl
    {
        /// <summary>
        /// Draws a 100-bin histogram of Topology over the range 0..1 from ModelMulti. yaslog
        /// replaces each non-empty bin with the log of its fraction + 1, and makePDF then asks for
        /// a file to save the chart in.
        /// </summary>
        private void displayBarDistributionTopologyChart(bool makePDF, bool yaslog)
        {          
            // Counts only the values placed in bins 1..100 and becomes the divisor for
            // normalizing, so values below or above the range never enter it.
            int counter;
            int dbconnection = -1;
            string query;
            System.Data.SqlClient.SqlDataReader reader=null;
            bool ok = false;

            // Slots 1..100 are the bins, slot 0 counts values below lowerbound and slot 101 counts
            // values above upperbound. All 102 slots are drawn as bars, the two outside slots at
            // the ends.
            double[] histogram = new double[100+2];

            // Fixed Topology range, so each bin is 0.01 wide. Changing either bound also moves the
            // tick labels and the numbers written into HistogramBins.
            double lowerbound = 0;
            double upperbound = 1;
            int index;
            double dvalue;


            // The chart type text must contain a '-', and the part after the first one starts the
            // title. Without a '-' the indexing throws here, before the try block, so the catch
            // below does not handle it.
            string title = cmbChartType.Text.Split('-')[1] + " ";
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // The ChartDirector license code is set before any chart object is created.
                Chart.setLicenseCode("XXXX-XXXX-XXXX-XXXX-XXXX-XXXX");
                // Returns a connection handle, or -1 when none is free. After this point the
                // handle goes back through FreeDBConn on the failure, success and catch paths.
                dbconnection = owner.myDBManager.GetFreeDBConn("displayBarDistributionTopologyChart", modelname);                
                if (dbconnection == -1)
                {
                    MessageBox.Show("Unable to get free database connection");
                    this.Cursor = Cursors.Default;
                    return;
                }
              
                // Reads without waiting on locks, so rows still being written can be included.
                // Rows come back in TimeStamp order, which decides which rows are already counted
                // if stopReport cuts the read short.
                query = "Select TimeStamp,Topology from ModelMulti with(nolock)";
                // With cbHistogramALData checked, only the combination filters, over all dates.
                // When it is unchecked and the history option is on, both the date window and the
                // combination filter. When it is unchecked and the history option is off, no where
                // clause is added and every row of ModelMulti is read.
                if (!cbHistogramALData.Checked)
                {
                    if (rbHistoryChart.Checked)
                    {
                        // Both bounds are inclusive and are sent as yyyy/MM/dd HH:mm:ss text for
                        // the server to convert.
                        query = query + " where TimeStamp >='" + dtStartTime.Value.ToString("yyyy/MM/dd HH:mm:ss") + "'";
                        query = query + " and TimeStamp <='" + dtEnddate.Value.ToString("yyyy/MM/dd HH:mm:ss") + "'";
                        if (cmbCombinations.SelectedItem != null)
                        {
                            // Single quotes in the combination name are doubled so the name stays
                            // one SQL string literal. With nothing selected, the '*' combination
                            // is used instead.
                            query = query + " and Combination = '" + cmbCombinations.SelectedItem.ToString().Trim().Replace("'", "''") + "'";
                        }
                        else
                        {
                            query += " and Combination = '*'";
                        }

                    }
                }
                else
                {
                    if (cmbCombinations.SelectedItem != null)
                    {
                        // Same quoting rule as the history branch, but no date filter, so all
                        // dates of the chosen combination are read.
                        query = query + " where Combination = '" + cmbCombinations.SelectedItem.ToString().Trim().Replace("'", "''") + "'";
                    }
                    else
                    {
                        query += " where Combination = '*'";
                    }
                }
                query += " order by TimeStamp ";

                lblLoadingMsg.Text = "Going to database...";
                // Lets the form repaint the loading label before the blocking query runs.
                Application.DoEvents();

                // On success reader holds the open result set. On failure the message points the
                // user to the log file.
                ok = owner.myDBManager.GetDataReader(query, dbconnection, ref reader);
                if (!ok)
                {
                    System.Windows.Forms.MessageBox.Show("Unable to Read selected data. See log file for details");
                    owner.myDBManager.FreeDBConn(dbconnection);
                    this.Cursor = Cursors.Default;
                    return;
                }

                counter = 0;
                while (reader.Read())
                {
                    // stopReport is a field shared with the rest of the control. When it is set,
                    // reading stops and the flag is cleared for the next chart, but the chart is
                    // still drawn from the rows read so far.
                    if (stopReport)
                    {
                        stopReport = false;
                        break;
                    }
                    // Null Topology values are skipped and counted nowhere. The cast needs the
                    // column to arrive as a double; any other type throws and ends in the catch
                    // block.
                    if (!(reader["Topology"] == System.DBNull.Value))
                    {
                        dvalue = (double)reader["Topology"];
                        if (dvalue > upperbound) histogram[101] = histogram[101] + 1;
                        if (dvalue < lowerbound) histogram[0] = histogram[0] + 1;
                        if (dvalue >= lowerbound && dvalue <= upperbound)
                        {
                            // Bin index is the value's position in the range scaled to 0..100 and
                            // rounded; with range 0..1, 0.237 gives 23.7 and lands in bin 24.
                            // Math.Round rounds halves to even, so 0.125 gives 12.5 and lands in
                            // bin 12, not 13. A value that rounds to 0 lands in bin 1.
                            index = Math.Max(1, (int)Math.Round(100 * ((dvalue - lowerbound) / (upperbound - lowerbound))));
                            // The value is already inside the range, so the index falls in 1..100
                            // here and every in-range value is counted.
                            if (index >= 1 && index <= 100)
                            {
                                histogram[index] = histogram[index] + 1;
                                counter++;
                            }
                        }
                    }

                }

                for (int i = 0; i < (100 + 2); i++)
                {
                    // Every slot, the two outside slots included, is divided by the count of
                    // values placed in bins 1..100, or by 1 when there are none. For example, 30
                    // hits in bin 24 out of 400 counted values gives 0.075.
                    histogram[i] = histogram[i] / Math.Max(counter, 1);
                    // With yaslog, a nonzero fraction p becomes ln(p + 1): 0.075 becomes about
                    // 0.0723 and 1 becomes about 0.693. Zero slots stay zero, and the y axis title
                    // still reads %.
                    if (yaslog)
                    {
                       if (histogram[i] > 0)
                        {
                            histogram[i] = Math.Log(histogram[i]+1);
                        }
                    }
                    
                }
                // Only five slots get text and the rest stay empty, so the x axis shows five tick
                // labels among 102 bars.
                string[] labels1 = new string[100 + 2];
                for (int i = 0; i < (100 + 2); i++) labels1[i] = "";

                // With range 0..1 these read 00.00 at slot 1 and 01.00 at slot 100.
                labels1[1] = lowerbound.ToString("00.00");
                labels1[100] = upperbound.ToString("00.00");
                // Tick labels sit at fixed slots 1, 25, 50, 75 and 100. With range 0..10 these
                // read "00.00", "02.50", "05.00", "07.50" and "10.00".
                labels1[100 / 2] = (lowerbound + (upperbound - lowerbound) / 2).ToString("00.00");
                labels1[100 / 4] = (lowerbound + (upperbound - lowerbound) / 4).ToString("00.00");
                labels1[3 * 100 / 4] = (lowerbound + 3 * (upperbound - lowerbound) / 4).ToString("00.00");

                // Copies each labelled slot back into the HistogramBins field as a number. That
                // field then holds the tick values of the histogram just built at indexes 1, 25,
                // 50, 75 and 100, and its other indexes keep what they held before.
                for (int i = 0; i < labels1.Length; i++)
                {
                    if (!labels1[i].Equals(""))
                    {
                        HistogramBins[i] = Double.Parse(labels1[i]);
                    }
                }

                // A 600 by 580 pixel chart with a 540 by 500 plot area, and one green bar layer
                // over all 102 slots.
                ChartDirector.XYChart HistogramChart = new ChartDirector.XYChart(600, 580);
                HistogramChart.setPlotArea(45, 30, 540, 500);
                HistogramChart.yAxis().setTitle("%", "Arial Bold Italic", 8);
                HistogramChart.xAxis().setTitle("Value", "Arial Bold Italic", 8);
                // Bars are drawn in slot order, so slot 0 is the leftmost bar and slot 101 the
                // rightmost.
                HistogramChart.addBarLayer(histogram, 0x00FF00);

                HistogramChart.xAxis().setLabels(labels1);
                HistogramChart.addTitle(title + " Topology");

                theChart.Chart = HistogramChart;
                // Tooltips show each slot's x label and value. For unlabelled slots the label part
                // is empty.
                theChart.ImageMap = HistogramChart.getHTMLImageMap("clickable", "",
                      "title='{xLabel}: {value}'");
                // The connection is released before the optional save dialog, so it is not held
                // while the user picks a file.
                owner.myDBManager.FreeDBConn(dbconnection);
                lblLoadingMsg.Text = "Ready.";
                this.Cursor = Cursors.Default;

                // The dialog offers only a .bmp filter, and makeChart writes the chart already
                // built to the chosen path. A cancelled dialog skips the save and leaves the
                // displayed chart as is.
                if (makePDF)
                {
                    saveFileDialog1.Filter = "Bitmap Image (.bmp)|*.bmp";
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    if (saveFileDialog1.FileName != null)
                    {
                        HistogramChart.makeChart(saveFileDialog1.FileName);
                    }
                }

            }
            catch (Exception ex)
            {
                // Any exception inside the try lands here. The message is logged with the class,
                // method and thread name at level 4, and FreeDBConn receives whatever handle was
                // held, -1 if none was obtained.
                this.Cursor = Cursors.Default;
                owner.myDBManager.FreeDBConn(dbconnection);
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, 4, System.Threading.Thread.CurrentThread.Name);
                lblLoadingMsg.Text = "Error.";
            }

        }
        /// <summary>
        /// Builds the same histogram as the Topology chart, but for the Distance column over 0..10,
        /// so each bin is 0.1 wide and 4.73 lands in bin 47. There is no all-data option: the
        /// history option adds the date window, and both branches filter by the selected
        /// combination. Normalizing, the log option, labels, HistogramBins, drawing and saving
        /// follow the Topology chart step for step.
        /// </summary>
        private void displayBarDistributionDistanceChart(bool makePDF, bool yaslog)
        {            
            int counter;
            int dbconnection = -1;
            string query;
            System.Data.SqlClient.SqlDataReader reader =null;
            bool ok = false;

            double[] histogram = new double[100 + 2];
            double lowerbound = 0;
            double upperbound = 10;
            int index;
            double dvalue;

            string title = cmbChartType.Text.Split('-')[1] + " ";
            try
            {
                this.Cursor = Cursors.WaitCursor;
                Chart.setLicenseCode("XXXX-XXXX-XXXX-XXXX-XXXX-XXXX");
                dbconnection = owner.myDBManager.GetFreeDBConn("displayBarDistributionDistanceChart", modelname);                
                if (dbconnection == -1)
                {
                    MessageBox.Show("Unable to get free database connection");
                    this.Cursor = Cursors.Default;
                    return;
                }
                // The trailing space plus the leading space of each appended clause gives a double
                // space, which SQL Server accepts.
                query = "Select TimeStamp,Distance from ModelMulti with(nolock) ";
                if (rbHistoryChart.Checked)
                {
                    query = query + " where TimeStamp >='" + dtStartTime.Value.ToString("yyyy/MM/dd HH:mm:ss") + "'";
                    query = query + " and TimeStamp <='" + dtEnddate.Value.ToString("yyyy/MM/dd HH:mm:ss") + "'";
                    // SelectedItem must be set here. With no combination selected, ToString
                    // throws, the catch logs it and the label shows Error. instead of a chart.
                    query = query + " and Combination = '" + cmbCombinations.SelectedItem.ToString().Trim().Replace("'", "''") +"'";
                }
                else
                {
                    // Without the history option every date is read, but only for the selected
                    // combination.
                    query = query + " where Combination = '" + cmbCombinations.SelectedItem.ToString().Trim().Replace("'", "''") + "'";
                }
                query += " order by TimeStamp";

                lblLoadingMsg.Text = "Going to database...";
                Application.DoEvents();

                ok = owner.myDBManager.GetDataReader(query, dbconnection, ref reader);
                if (!ok)
                {
                    System.Windows.Forms.MessageBox.Show("Unable to Read selected data. See log file for details");
                    owner.myDBManager.FreeDBConn(dbconnection);
                    this.Cursor = Cursors.Default;
                    return;
                }

                counter = 0;
                // The same stopReport rule applies: setting it ends the read, clears the flag and
                // still charts the rows read so far.
                while (reader.Read())
                {
                    if (stopReport)
                    {
                        stopReport = false;
                        break;
                    }
                    // Null distances are skipped. Values above 10 go to slot 101 and negative
                    // values to slot 0.
                    if (!(reader["Distance"] == System.DBNull.Value))
                    {
                        dvalue = (double)reader["Distance"];
                        if (dvalue > upperbound) histogram[101] = histogram[101] + 1;
                        if (dvalue < lowerbound) histogram[0] = histogram[0] + 1;
                        if (dvalue >= lowerbound && dvalue <= upperbound)
                        {
                            // With range 0..10 the index is ten times the value, rounded, so 9.96
                            // gives 99.6 and lands in bin 100.
                            index = Math.Max(1, (int)Math.Round(100 * ((dvalue - lowerbound) / (upperbound - lowerbound))));
                            if (index >= 1 && index <= 100)
                            {
                                histogram[index] = histogram[index] + 1;
                                counter++;
                            }
                        }
                    }

                }

                for (int i = 0; i < (100 + 2); i++)
                {
                    // Same divisor as the Topology chart. With no in-range rows it is 1, so the
                    // outside slots keep their raw counts while the bins stay zero.
                    histogram[i] = histogram[i] / Math.Max(counter, 1);

                    if (yaslog)
                    {
                        if (histogram[i] > 0)
                        {
                            histogram[i] = Math.Log(histogram[i] + 1);
                        }
                    }
                }
                string[] labels1 = new string[100 + 2];
                for (int i = 0; i < (100 + 2); i++) labels1[i] = "";

                labels1[1] = lowerbound.ToString("00.00");
                labels1[100] = upperbound.ToString("00.00");
                labels1[100 / 2] = (lowerbound + (upperbound - lowerbound) / 2).ToString("00.00");
                labels1[100 / 4] = (lowerbound + (upperbound - lowerbound) / 4).ToString("00.00");
                labels1[3 * 100 / 4] = (lowerbound + 3 * (upperbound - lowerbound) / 4).ToString("00.00");

                for (int i = 0; i < labels1.Length; i++)
                {
                    if (!labels1[i].Equals(""))
                    {
                        // With this range HistogramBins receives 0, 2.5, 5, 7.5 and 10 at indexes
                        // 1, 25, 50, 75 and 100.
                        HistogramBins[i] = Double.Parse(labels1[i]);
                    }
                }

                ChartDirector.XYChart HistogramChart = new ChartDirector.XYChart(600, 580);
                HistogramChart.setPlotArea(45, 30, 540, 500);
                HistogramChart.yAxis().setTitle("%", "Arial Bold Italic", 8);
                HistogramChart.xAxis().setTitle("Value", "Arial Bold Italic", 8);
                HistogramChart.addBarLayer(histogram, 0x00FF00);

                HistogramChart.xAxis().setLabels(labels1);
                HistogramChart.addTitle(title + " of Distance");

                theChart.Chart = HistogramChart;
                theChart.ImageMap = HistogramChart.getHTMLImageMap("clickable", "",
                      "title='{xLabel}: {value}'");
                // Released before the save dialog, as in the Topology chart.
                owner.myDBManager.FreeDBConn(dbconnection);
                lblLoadingMsg.Text = "Ready.";
                this.Cursor = Cursors.Default;

                if (makePDF)
                {
                    saveFileDialog1.Filter = "Bitmap Image (.bmp)|*.bmp";
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    if (saveFileDialog1.FileName != null)
                    {
                        HistogramChart.makeChart(saveFileDialog1.FileName);
                    }
                }

            }
            catch (Exception ex)
            {
                // Also reached when no combination is selected. The failure is logged and shown
                // only as Error. in the loading label.
                this.Cursor = Cursors.Default;
                owner.myDBManager.FreeDBConn(dbconnection);
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, 4, System.Threading.Thread.CurrentThread.Name);
                lblLoadingMsg.Text = "Error.";
            }

        }
        /// <summary>
        /// Builds a histogram of the BM column over 0..2 and titles it as dynamic change. Bins are
        /// 0.02 wide, so 1.25 gives exactly 62.5, which rounds to even and lands in bin 62.
        /// Filtering matches the Distance chart: the date window only with the history option, and
        /// the selected combination always.
        /// </summary>
        private void displayBarDistributionDynamicsChart(bool makePDF, bool yaslog)
        {           
            int counter;            
            int dbconnection = -1;
            string query;
            System.Data.SqlClient.SqlDataReader reader=null;
            bool ok = false;

            double[] histogram = new double[100 + 2];
            double lowerbound = 0;
            double upperbound = 2;
            int index;
            double dvalue;

            string title = cmbChartType.Text.Split('-')[1] + " ";
            try
            {
                this.Cursor = Cursors.WaitCursor;
                Chart.setLicenseCode("XXXX-XXXX-XXXX-XXXX-XXXX-XXXX");
                dbconnection = owner.myDBManager.GetFreeDBConn("displayBarDistributionDynamicsChart", modelname);                
                if (dbconnection == -1)
                {
                    MessageBox.Show("Unable to get free database connection");
                    this.Cursor = Cursors.Default;
                    return;
                }
                query = "Select TimeStamp,BM from ModelMulti with(nolock) ";
                if (rbHistoryChart.Checked)
                {
                    query = query + " where TimeStamp >='" + dtStartTime.Value.ToString("yyyy/MM/dd HH:mm:ss") + "'";
                    query = query + " and TimeStamp <='" + dtEnddate.Value.ToString("yyyy/MM/dd HH:mm:ss") + "'";
                    // Same precondition as the Distance chart: with no combination selected this
                    // throws and the catch reports Error.
                    query = query + " and Combination = '" + cmbCombinations.SelectedItem.ToString().Trim().Replace("'", "''") + "'";
                }
                else
                {
                    query = query + " where Combination = '" + cmbCombinations.SelectedItem.ToString().Trim().Replace("'", "''") + "'";
                }
                query += " order by TimeStamp";

                lblLoadingMsg.Text = "Going to database...";
                Application.DoEvents();

                ok = owner.myDBManager.GetDataReader(query, dbconnection, ref reader);
                if (!ok)
                {
                    System.Windows.Forms.MessageBox.Show("Unable to Read selected data. See log file for details");
                    owner.myDBManager.FreeDBConn(dbconnection);
                    this.Cursor = Cursors.Default;
                    return;
                }

                counter = 0;
                while (reader.Read())
                {
                    if (stopReport)
                    {
                        stopReport = false;
                        break;
                    }
                    // Rows with a null BM are skipped; other values are cast to double, and values
                    // outside 0..2 go to slots 0 and 101.
                    if (!(reader["BM"] == System.DBNull.Value))
                    {
                        dvalue = (double)reader["BM"];
                        if (dvalue > upperbound) histogram[101] = histogram[101] + 1;
                        if (dvalue < lowerbound) histogram[0] = histogram[0] + 1;
                        if (dvalue >= lowerbound && dvalue <= upperbound)
                        {
                            // For range 0..2 the index is fifty times the value, rounded, so 0.01
                            // gives 0.5, rounds to 0 and is raised to bin 1.
                            index = Math.Max(1, (int)Math.Round(100 * ((dvalue - lowerbound) / (upperbound - lowerbound))));
                            if (index >= 1 && index <= 100)
                            {
                                histogram[index] = histogram[index] + 1;
                                counter++;
                            }
                        }
                    }

                }

                for (int i = 0; i < (100 + 2); i++)
                {
                    // For 200 in-range rows with 10 in bin 62, that slot becomes 0.05; with yaslog
                    // it becomes ln(1.05), about 0.0488.
                    histogram[i] = histogram[i] / Math.Max(counter, 1);

                    if (yaslog)
                    {
                        if (histogram[i] > 0)
                        {
                            histogram[i] = Math.Log(histogram[i] + 1);
                        }
                    }
                }
                string[] labels1 = new string[100 + 2];
                for (int i = 0; i < (100 + 2); i++) labels1[i] = "";

                labels1[1] = lowerbound.ToString("00.00");
                labels1[100] = upperbound.ToString("00.00");
                labels1[100 / 2] = (lowerbound + (upperbound - lowerbound) / 2).ToString("00.00");
                labels1[100 / 4] = (lowerbound + (upperbound - lowerbound) / 4).ToString("00.00");
                labels1[3 * 100 / 4] = (lowerbound + 3 * (upperbound - lowerbound) / 4).ToString("00.00");

                for (int i = 0; i < labels1.Length; i++)
                {
                    if (!labels1[i].Equals(""))
                    {
                        HistogramBins[i] = Double.Parse(labels1[i]);
                    }
                }

                ChartDirector.XYChart HistogramChart = new ChartDirector.XYChart(600, 580);
                HistogramChart.setPlotArea(45, 30, 540, 500);
                HistogramChart.yAxis().setTitle("%", "Arial Bold Italic", 8);
                HistogramChart.xAxis().setTitle("Value", "Arial Bold Italic", 8);
                HistogramChart.addBarLayer(histogram, 0x00FF00);

                HistogramChart.xAxis().setLabels(labels1);
                // No space is added before Dynamic Change because title already ends with one.
                HistogramChart.addTitle(title + "Dynamic Change");

                theChart.Chart = HistogramChart;
                theChart.ImageMap = HistogramChart.getHTMLImageMap("clickable", "",
                      "title='{xLabel}: {value}'");
                owner.myDBManager.FreeDBConn(dbconnection);
                lblLoadingMsg.Text = "Ready.";
                this.Cursor = Cursors.Default;

                if (makePDF)
                {
                    saveFileDialog1.Filter = "Bitmap Image (.bmp)|*.bmp";
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    if (saveFileDialog1.FileName != null)
                    {
                        HistogramChart.makeChart(saveFileDialog1.FileName);
                    }
                }

            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                owner.myDBManager.FreeDBConn(dbconnection);
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, 4, System.Threading.Thread.CurrentThread.Name);
                lblLoadingMsg.Text = "Error.";
            }

        }

        /// <summary>
        /// Draws a contour map of RelativeSimilarity over the first two variables checked in
        /// clbVars, read from every row of ModelDensity with no date or combination filter. Rows
        /// are buffered into the parallel arrays x, y and d, which are then trimmed and handed to
        /// one contour layer.
        /// </summary>
        private void display2DensityChart(bool makePDF)
        {
            
            int dbconnection = -1;
            int count = 0;
            string expression = "";
            string query;
            int j = 0;
            System.Data.SqlClient.SqlDataReader reader=null;
            bool ok = false;
            // Buffers start at one million entries. Beyond that they grow by one element per row,
            // and after reading they are cut to the row count, since the chart uses each array's
            // full length.
            double[] x = new double[1000000];
            double[] y = new double[1000000];
            double[] d = new double[1000000];

            string[] selectedVars = new string[2];
            double[] lowLimits = new double[2];
            double[] highLimits = new double[2];
            // Start at the opposite extremes so the first value of d replaces both.
            double mind, maxd;
            mind = Double.MaxValue;
            maxd = Double.MinValue;

            string title = cmbChartType.Text.Split('-')[1] + " ";
            try
            {
                this.Cursor = Cursors.WaitCursor;
                Chart.setLicenseCode("XXXX-XXXX-XXXX-XXXX-XXXX-XXXX");
                // Takes checked items in list order and stops at the second, so with A, B and C
                // checked only A and B are used and expression becomes A,B.
                for (int i = 0; i < clbVars.Items.Count; i++)
                {
                    if (clbVars.GetItemCheckState(i) == CheckState.Checked && j < 4)
                    {
                        if (!expression.Equals("")) expression += ",";
                        expression += clbVars.Items[i].ToString();
                        selectedVars[j] = clbVars.Items[i].ToString();
                        j++;

                        if (j == 2)
                        {
                            break;
                        }
                    }
                }
                // With fewer than two checked variables an entry stays null, and the method ends
                // before any connection is taken.
                if (selectedVars[1] == null || selectedVars[0] == null)
                {
                    this.Cursor = Cursors.Default;
                    System.Windows.Forms.MessageBox.Show("Please select two variables");
                    lblLoadingMsg.Text = "Ready.";
                    return;
                }

                // Looks up each selected name among the model's variables by trimmed name and
                // copies UserLow and UserHigh into lowLimits and highLimits. When a name repeats,
                // the last match wins; an unmatched name leaves 0.
                for (int k = 0; k < 2; k++)
                {
                    if (selectedVars[k] != null)
                    {
                        for (int i = 0; i < owner.myDataRepository.Models[this.modelindex].Variables.Length; i++)
                        {
                            if (owner.myDataRepository.Models[this.modelindex].Variables[i].Name != null && selectedVars[k] != null)
                                if (selectedVars[k].Trim().Equals(owner.myDataRepository.Models[this.modelindex].Variables[i].Name.Trim()))
                                {
                                    lowLimits[k] = owner.myDataRepository.Models[this.modelindex].Variables[i].UserLow;
                                    highLimits[k] = owner.myDataRepository.Models[this.modelindex].Variables[i].UserHigh;
                                }
                        }
                    }
                }


                // Checked item texts go straight into the column list, so each must be a
                // ModelDensity column name or the query fails and the read-error message appears.
                query = "Select " + expression + ",RelativeSimilarity from ModelDensity with(nolock)";                
                // The handle is requested under the tag displayCorrRawDataCharts and released
                // through FreeDBConn like the histogram connections.
                dbconnection = owner.myDBManager.GetFreeDBConn("displayCorrRawDataCharts", modelname);                
                if (dbconnection == -1)
                {                    
                    MessageBox.Show("Unable to get free database connection");
                    this.Cursor = Cursors.Default;
                    return;
                }

                lblLoadingMsg.Text = "Going to database...";
                Application.DoEvents();

                ok = owner.myDBManager.GetDataReader(query, dbconnection, ref reader);
                if (!ok)
                {
                    System.Windows.Forms.MessageBox.Show("Unable to Read selected data. See log file for details");
                    owner.myDBManager.FreeDBConn(dbconnection);
                    this.Cursor = Cursors.Default;
                    return;
                }
                // stopReport ends the read early, clears itself, and the map is drawn from the
                // rows read so far.
                while (reader.Read())
                {
                    if (stopReport)
                    {
                        stopReport = false;
                        break;
                    }
                    // count is raised before the checks below, so it is always the length the
                    // arrays need, and count - 1 is this row's slot.
                    count++;

                    if (x.Length < count)
                    {
                        Array.Resize<double>(ref x, count);
                        Array.Resize<double>(ref y, count);
                        Array.Resize<double>(ref d, count);
                    }
                    // Columns are read by name and cast to double. A null in any of the three
                    // columns throws at the cast and ends in the catch block with no chart.
                    x[count - 1] = (double)reader[selectedVars[0]];
                    y[count - 1] = (double)reader[selectedVars[1]];
                    d[count - 1] = (double)reader["RelativeSimilarity"];

                }
                // Cuts the buffers to the rows actually read. With zero rows all three arrays
                // become empty.
                Array.Resize<double>(ref x, count);
                Array.Resize<double>(ref y, count);
                Array.Resize<double>(ref d, count);

                lblLoadingMsg.Text = "Charting....";
                ChartDirector.XYChart c = new ChartDirector.XYChart(600, 500);
                c.addTitle("Contour Map Chart [Red : high density, dark blue: low density]", "Arial Bold Italic", 11);
                // Places a 450 by 400 plot area at 75, 40 inside the 600 by 500 image, with dotted
                // grid lines.
                c.setPlotArea(75, 40, 450, 400, -1, -1, -1, c.dashLineColor(unchecked((int)0x80000000), Chart.DotLine), -1);
                c.xAxis().setTitle(selectedVars[0], "Arial Bold Italic", 12);
                c.yAxis().setTitle(selectedVars[1], "Arial Bold Italic", 12);
                c.xAxis().setLabelStyle("Arial Bold");
                c.yAxis().setLabelStyle("Arial Bold");
                c.xAxis().setAutoScale();
                c.xAxis().setColors(Chart.Transparent);
                c.yAxis().setColors(Chart.Transparent);
                // The contour layer colors the plane by interpolating d over the scattered x, y
                // points. Smooth interpolation is turned on and the color legend sits to the right
                // of the plot.
                ContourLayer layer = c.addContourLayer(x, y, d);
                layer.setSmoothInterpolation(true);
                ColorAxis cAxis = layer.setColorAxis(550, 100, 7, 300, 6);
                // Scans d for its smallest and largest values. With no rows, mind stays at
                // Double.MaxValue and maxd at Double.MinValue.
                for (int i = 0; i < d.Length; i++)
                {
                    if (d[i] < mind) mind = d[i];
                    if (d[i] > maxd) maxd = d[i];
                }
                // A second title, the text from cmbChartType, is added under the first one.
                c.addTitle(title);
                
              
                theChart.Chart = c;
                // Released before the optional save dialog so the connection is not held while the
                // user picks a file.
                owner.myDBManager.FreeDBConn(dbconnection);
                lblLoadingMsg.Text = "Ready.";

                this.Cursor = Cursors.Default;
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
                // Logs the message at level 4 and releases whatever handle was held, -1 if the
                // exception came before one was obtained.
                this.Cursor = Cursors.Default;
                lblLoadingMsg.Text = "Error."; owner.myDBManager.FreeDBConn(dbconnection);
                owner.myLogManager.AddLine2LogFile(ex.Message, GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, 4, System.Threading.Thread.CurrentThread.Name);
            }
        }
        /// <summary>
        /// Follows the same data path as the contour map, with the same selection rules, query,
        /// stop flag and buffering, but draws RelativeSimilarity as a 3D surface over the two
        /// chosen variables. The surface chart's own color axis stands in for the contour layer's
        /// legend.
        /// </summary>
        private void display3DensityChart(bool makePDF)
        {

            int dbconnection = -1;
            int count = 0;
            string expression = "";
            string query;
            int j = 0;
            System.Data.SqlClient.SqlDataReader reader=null;
            bool ok = false;
            // Same one-million-entry buffers, grown per row past that and cut to the row count
            // after reading.
            double[] x = new double[1000000];
            double[] y = new double[1000000];
            double[] d = new double[1000000];

            string[] selectedVars = new string[2];
            double[] lowLimits = new double[2];
            double[] highLimits = new double[2];

            string title = cmbChartType.Text.Split('-')[1] + " ";
            try
            {
                this.Cursor = Cursors.WaitCursor;
                Chart.setLicenseCode("XXXX-XXXX-XXXX-XXXX-XXXX-XXXX");
                for (int i = 0; i < clbVars.Items.Count; i++)
                {
                    if (clbVars.GetItemCheckState(i) == CheckState.Checked && j < 4)
                    {
                        if (!expression.Equals("")) expression += ",";
                        expression += clbVars.Items[i].ToString();
                        selectedVars[j] = clbVars.Items[i].ToString();
                        j++;

                        if (j == 2)
                        {
                            break;
                        }
                    }
                }
                // Two checked variables are required; otherwise the method ends before taking a
                // connection.
                if (selectedVars[1] == null || selectedVars[0] == null)
                {
                    this.Cursor = Cursors.Default;
                    System.Windows.Forms.MessageBox.Show("Please select two variables");
                    lblLoadingMsg.Text = "Ready.";
                    return;
                }

                for (int k = 0; k < 2; k++)
                {
                    if (selectedVars[k] != null)
                    {
                        for (int i = 0; i < owner.myDataRepository.Models[this.modelindex].Variables.Length; i++)
                        {
                            if (owner.myDataRepository.Models[this.modelindex].Variables[i].Name != null && selectedVars[k] != null)
                                if (selectedVars[k].Trim().Equals(owner.myDataRepository.Models[this.modelindex].Variables[i].Name.Trim()))
                                {
                                    lowLimits[k] = owner.myDataRepository.Models[this.modelindex].Variables[i].UserLow;
                                    highLimits[k] = owner.myDataRepository.Models[this.modelindex].Variables[i].UserHigh;
                                }
                        }
                    }
                }

                query = "Select " + expression + ",RelativeSimilarity from ModelDensity with(nolock)";
                dbconnection = owner.myDBManager.GetFreeDBConn("displayCorrRawDataCharts", modelname);
                if (dbconnection == -1)
                {
                    MessageBox.Show("Unable to get free database connection");
                    this.Cursor = Cursors.Default;
                    return;
                }

                lblLoadingMsg.Text = "Going to database...";
                Application.DoEvents();

                ok = owner.myDBManager.GetDataReader(query, dbconnection, ref reader);
                if (!ok)
                {
                    System.Windows.Forms.MessageBox.Show("Unable to Read selected data. See log file for details");
                    owner.myDBManager.FreeDBConn(dbconnection);
                    this.Cursor = Cursors.Default;
                    return;
                }
                while (reader.Read())
                {
                    if (stopReport)
                    {
                        stopReport = false;
                        break;
                    }
                    count++;

                    if (x.Length < count)
                    {
                        Array.Resize<double>(ref x, count);
                        Array.Resize<double>(ref y, count);
                        Array.Resize<double>(ref d, count);
                    }
                    // A null in any of the three columns throws at the cast, and the catch shows
                    // Error. with no chart.
                    x[count - 1] = (double)reader[selectedVars[0]];
                    y[count - 1] = (double)reader[selectedVars[1]];
                    d[count - 1] = (double)reader["RelativeSimilarity"];

                }
                // With zero rows the arrays become empty and the surface has no points.
                Array.Resize<double>(ref x, count);
                Array.Resize<double>(ref y, count);
                Array.Resize<double>(ref d, count);

                lblLoadingMsg.Text = "Charting....";
                // A 600 by 500 surface chart on a brushed silver background with a grey edge and
                // rounded white frame corners.
                ChartDirector.SurfaceChart c = new ChartDirector.SurfaceChart(600, 500, Chart.brushedSilverColor(), 0x888888);
                c.setRoundedFrame(0xffffff, 20, 0, 20, 0);
                c.addTitle("Surface Map Chart [Red : high density, dark blue: low density]", "Arial Bold Italic", 11);


                // Together with the view angle and perspective below, this places the 3D box
                // inside the 600 by 500 image.
                c.setPlotRegion(290, 235, 360, 360, 180);

                c.setViewAngle(45, -45);
                c.setPerspective(30);
                // Passes the scattered points as x, y coordinates with RelativeSimilarity as the
                // height and color value.
                c.setData(x, y, d);
                c.setSurfaceAxisGrid(0xc000000);
                c.setContourColor(0xffffff);
                c.setWallColor(0xffffff);
                c.setWallGrid(0x000000, 0x000000, 0x000000, 0x888888, 0x888888, 0x888888);
                // Walls have zero thickness, and only the first wall of the three is shown.
                c.setWallThickness(0,0,0);
                c.setWallVisibility(true, false, false);
                c.xAxis().setTitle(selectedVars[0], "Arial Bold", 12);
                c.yAxis().setTitle(selectedVars[1], "Arial Bold", 12);
                // Both horizontal axes scale to the data, so the plot spans the range actually
                // read.
                c.xAxis().setAutoScale();
                c.yAxis().setAutoScale();
                ColorAxis cAxis = c.setColorAxis(550, 40, 7, 400, 6);
                
                
                c.addTitle(title);

                theChart.Chart = c;
                // Released before the save dialog, as in the other charts.
                owner.myDBManager.FreeDBConn(dbconnection);
                lblLoadingMsg.Text = "Ready.";
                            
                this.Cursor = Cursors.Default;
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
                // Reached on a failed cast, a chart error or a failed save. The failure is logged
                // at level 4 and the label shows Error.
                this.Cursor = Cursors.Default;
                lblLoadingMsg.Text = "Error."; owner.myDBManager.FreeDBConn(dbconnection);
                owner.myLogManager.AddLine2LogFile(ex.Message, GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, 4, System.Threading.Thread.CurrentThread.Name);
            }
        }
    }
}
