/*
 * Drives the charts window through its private controls and handlers and checks what each chart
 * type puts on the ChartDirector chart, against the shared "db" fixture. Open builds a ChartsForm
 * for a model. Set fills the viewer's chart type, mode, time window and variable list. Refresh
 * presses the refresh handler and returns the drawn chart. Most tests then compare data sets with
 * values recomputed from Db.Value for the same fixture hours. Tests that insert, update or rename
 * tables in a catalog undo it in finally blocks, so later tests in the collection see the fixture
 * as it was, and every form a test opens is disposed after it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ChartDirector;
using Xunit;

namespace DetectorThinClient.Tests
{
    /// <summary>The charts window: ChartsForm, ChartsViewer and what each chart type hands to the chart.</summary>
    [Collection("db")]
    public class ChartsTests : IDisposable
    {
        private readonly Db db;
        /// <summary>
        /// Forms opened during one test; Dispose closes them so no window outlives the test that
        /// made it.
        /// </summary>
        private readonly List<Form> forms = new List<Form>();
        // 32 days of hourly rows: hours 48 to 816 of the fixture
        private static readonly DateTime Start = Db.T0.AddDays(2), End = Db.T0.AddDays(34);

        /// <summary>
        /// xUnit builds a new instance for each test and passes the "db" collection fixture, so the
        /// forms list is per test.
        /// </summary>
        public ChartsTests(Db db) { this.db = db; }

        /// <summary>
        /// Runs after each test, disposing every form that Open or the menu test added.
        /// </summary>
        public void Dispose() { foreach (Form f in forms) f.Dispose(); }

        /// <summary>The viewer of a ChartsForm opened as the main window opens it.</summary>
        internal ChartsViewer Open(Program program, string model = "Alpha")
        {
            // getModelIndex turns the name into the model's position in the repository's list,
            // which is the index the form is given along with the name.
            ChartsForm form = Ui.Show(new ChartsForm(program, program.myDataRepository.getModelIndex(model), model, 0));
            forms.Add(form);
            // The viewer is a private field of the form, so it is reached by name through
            // Ui.Field.
            return Ui.Field<ChartsViewer>(form, "chartsViewer");
        }

        /// <summary>
        /// Order matters: type and mode first, then both pickers, then the variables. Each item of
        /// clbVars ends up checked exactly when its text is among vars, so earlier checks are
        /// cleared. The selection goes to the first name given, or to -1 when none is given, and
        /// IndexOf also gives -1 for a name the list lacks.
        /// </summary>
        internal static void Set(ChartsViewer v, int type, bool history, DateTime start, DateTime end, params string[] vars)
        {
            Ui.Field<ComboBox>(v, "cmbChartType").SelectedIndex = type;
            // Checking one radio button of the pair unchecks the other, so this alone picks
            // history or live mode.
            Ui.Field<RadioButton>(v, history ? "rbHistoryChart" : "rbOnLineChart").Checked = true;
            Ui.Field<DateTimePicker>(v, "dtStartTime").Value = start;
            Ui.Field<DateTimePicker>(v, "dtEnddate").Value = end;
            CheckedListBox clb = Ui.Field<CheckedListBox>(v, "clbVars");
            for (int i = 0; i < clb.Items.Count; i++) clb.SetItemChecked(i, vars.Contains(clb.Items[i].ToString()));
            clb.SelectedIndex = vars.Length > 0 ? clb.Items.IndexOf(vars[0]) : -1;
        }

        /// <summary>
        /// Calls the click handler by reflection with a null sender, then returns the chart of
        /// "theChart". That chart stays null when the handler's checks refuse the input before
        /// drawing.
        /// </summary>
        internal static BaseChart Refresh(ChartsViewer v)
        {
            Ui.Call(v, "btnRefershChart_Click", null, EventArgs.Empty);
            return Ui.Field<WinChartViewer>(v, "theChart").Chart;
        }

        private static string Summary(BaseChart chart)
        {
            // Flattens layers in order and each layer's data sets in order into "name=count"
            // pairs. For example, raw data for PH and CL over the 769-hour window gives "PH=769;
            // CL=769".
            return string.Join("; ", chart.Layers.SelectMany(l => l.DataSets).Select(d => d.Name + "=" + d.Data.Length));
        }

        /// <summary>A column's values at hours from..to, as the fixture stores them (four decimals).</summary>
        private static double[] Hours(string variable, int from, int to)
        {
            // The range is inclusive: from 48 to 816 gives 769 values, one per hour of the window.
            return Enumerable.Range(from, to - from + 1).Select(h => Math.Round(Db.Value(variable, h), 4)).ToArray();
        }

        /// <summary>
        /// History mode over Start..End gives 769 points, because both ends are counted (32 days x
        /// 24 + 1). Live mode gives 25 points, the last 25 hours of the model. Only names and
        /// lengths are compared here, not values.
        /// </summary>
        [Theory]
        [InlineData(0, true, "PH=769; CL=769")]
        [InlineData(0, false, "PH=25; CL=25")]
        [InlineData(1, true, "R-Similarity=769")]
        [InlineData(2, false, "Dynamic Noise=25; Limit=25; Operational=25")]
        [InlineData(3, true, "TimetoBAD=769; Limit=769; Severity=769")]
        [InlineData(3, false, "TimetoBAD=25; Limit=25; Severity=25")]
        [InlineData(5, true, "CL / PH=769; Trend line=769")]
        [InlineData(12, true, "=1440")]
        [InlineData(14, true, "x=50; y=50; z=50")]
        [InlineData(15, true, "x=50; y=50; z=50")]
        [InlineData(21, true, "Manual Samples=4; a=4")]
        public void EachChartTypeDrawsTheModelsRows(int type, bool history, string datasets)
        {
            ChartsViewer v = Open(db.NewProgram());
            // Types 0, 5, 14 and 15 get PH and CL. Type 21 gets CL only. Every other type gets PH
            // alone. This matches the checks in ChecksGiveTheirMessages, where type 5 wants
            // exactly two variables and type 12 exactly one.
            string[] vars = type == 0 || type == 5 || type == 14 || type == 15 ? new[] { "PH", "CL" } : type == 21 ? new[] { "CL" } : new[] { "PH" };
            Set(v, type, history, Start, End, vars);
            BaseChart chart = Refresh(v);

            Assert.Equal(datasets, Summary(chart));
        }

        [Fact]
        public void RawDataAndCorrelationCarryTheWindowsValues()
        {
            ChartsViewer v = Open(db.NewProgram());
            Set(v, 0, true, Start, End, "PH", "TU");
            Refresh(v);
            // v.c is the viewer's chart. Its data sets, flattened in layer order, put PH before
            // TU.
            DataSet[] sets = v.c.Layers.SelectMany(l => l.DataSets).ToArray();
            Assert.Equal(Hours("PH", 48, 816), sets[0].Data, new Tolerance());
            Assert.Equal(Hours("TU", 48, 816), sets[1].Data, new Tolerance());
            // One label per hour, in "yyyy/MM/dd HH:mm" form, starting at the window start.
            Assert.Equal(Start.ToString("yyyy/MM/dd HH:mm"), v.labels[0]);
            Assert.Equal(769, v.labels.Length);
            // each variable on the axis of its scale group, scaled by the group's limits
            Assert.Same(v.c.yAxis2(), v.c.Layers[1].YAxis);
            // PH's axis takes the limits of its scale group, 6.5 to 8.5.
            Assert.Equal(new[] { 6.5, 8.5 }, new[] { v.c.yAxis().Min, v.c.yAxis().Max });
            Assert.Equal("PH", Ui.Field<GroupBox>(v, "grpVar1").Text);
            // the rows that meet the chosen rule 'ph > 7.9'
            Ui.Field<ComboBox>(v, "selectMarkByRule").SelectedIndex = 0;
            Refresh(v);
            // The mark layer is the last layer. It holds a number where PH exceeds 7.9 and NaN
            // elsewhere, so the test compares which points are set rather than their values.
            Assert.Equal(Hours("PH", 48, 816).Select(x => x > 7.9), v.c.Layers.Last().DataSets[0].Data.Select(x => !double.IsNaN(x)));

            // the live window ends at the model's last record
            Set(v, 5, false, Start, End, "CO", "TU");
            BaseChart chart = Refresh(v);
            // In live mode the pickers are ignored. Type 5's first data set carries the second
            // variable, TU, for hours Db.Hours-25 to Db.Hours-1, which are the 25 hours ending at
            // the last record.
            Assert.Equal(Hours("TU", Db.Hours - 25, Db.Hours - 1), chart.Layers[0].DataSets[0].Data, new Tolerance());
        }

        /// <summary>A fixed-range histogram: the window's rows below 0, in a known bin of 0..max (bin 1 holds those that round to 0) and above max, each over the rows in 0..max.</summary>
        private static void AssertBins(double[] bins, string column, double max, int known)
        {
            // The denominator n counts only rows inside 0..max; rows below 0 or above max are
            // counted in bins 0 and 101.
            double[] rows = Hours(column, 48, 816);
            Func<double, bool> counted = x => x >= 0 && x <= max;
            double n = rows.Count(counted);
            // The expected bin for x is round(100 * x / max), lifted to at least 1. For example,
            // with max 10 and x = 2.96, this gives round(29.6) = 30, so the row lands in bin 30.
            // Each expected count is divided by n before it is compared with bins 0, known and
            // 101.
            Assert.Equal(new[] { rows.Count(x => x < 0), rows.Count(x => counted(x) && Math.Max(1, Math.Round(100 * x / max)) == known), rows.Count(x => x > max) }.Select(c => c / n),
                new[] { bins[0], bins[known], bins[101] }, new Tolerance());
        }

        [Fact]
        public void HistogramsAndByHourChartsCountTheWindowsRows()
        {
            ChartsViewer v = Open(db.NewProgram());
            // Each tuple holds the chart type, the column that type reads regardless of the chosen
            // PH, the fixed range maximum and a bin the fixture fills.
            foreach (var t in new[] { Tuple.Create(8, "RelativeSimilarity", 1.0, 98), Tuple.Create(9, "Topology", 1.0, 60), Tuple.Create(10, "Distance", 10.0, 30), Tuple.Create(11, "BM", 2.0, 71) })
            {
                Set(v, t.Item1, true, Start, End, "PH");
                AssertBins(Refresh(v).Layers[0].DataSets[0].Data, t.Item2, t.Item3, t.Item4);
            }
            Set(v, 7, true, Start, End, "TU");
            // Type 7 bins the chosen variable over its user limits, 0 to 1.5.
            double[] bins = Refresh(v).Layers[0].DataSets[0].Data;
            // TU runs from 0.2 to 1.4 inside its user limits 0..1.5
            Assert.Equal(0, bins[0] + bins[101]);
            Assert.Equal(1, bins.Skip(1).Take(100).Sum(), 6);
            // Every row is in range here, so the denominator is all 769 rows. Bin 60 holds the
            // values whose share of 1.5 rounds to 60%. For example, 0.9 / 1.5 * 100 = 60.
            Assert.Equal(Hours("TU", 48, 816).Count(x => Math.Round(x / 1.5 * 100) == 60) / 769.0, bins[60], 6);

            Set(v, 12, true, Start, End, "CO");
            // Type 12 has 1440 points, one per minute of the day. Only the point at each whole
            // hour is set, so hour 6 sits at index 6 * 60 = 360.
            bins = Refresh(v).Layers[0].DataSets[0].Data;
            // The fixture's hour h falls at hour h % 24 of the day. The expected value is the mean
            // over the window rows that fall at 06:00, compared unrounded to three decimals.
            double mean = Enumerable.Range(48, 769).Where(h => h % 24 == 6).Average(h => Db.Value("CO", h));
            Assert.Equal(mean, bins[6 * 60], 3);
            Assert.Equal(24, bins.Count(b => !double.IsNaN(b)));

            // 17: PH's changes over 1-29 rows in 40 bins of their range; each change over 29 rows in a bin
            Set(v, 17, true, Start, End, "PH");
            DataSet[] xyz = Refresh(v).Layers[0].DataSets.ToArray();
            double[] ph = Hours("PH", 48, 816);
            // For each lag j from 1 to 29, the changes are ph[i + j] - ph[i] over the first 769 -
            // 30 = 739 rows, so every lag has 739 changes.
            double[][] changes = Enumerable.Range(1, 29).Select(j => ph.Take(ph.Length - 30).Select((x, i) => ph[i + j] - x).ToArray()).ToArray();
            double min = changes.Min(c => c.Min()), max = changes.Max(c => c.Max());
            // The smallest change over all lags is the first y value.
            Assert.Equal(min, xyz[1].Data[0]);
            // The z grid is 40 wide, one entry per lag column within each of the 40 bin rows.
            // Summing z[29 + 40 * b] over the bins gives all 739 changes of lag 29.
            Assert.Equal(changes[28].Length, Enumerable.Range(0, 40).Sum(b => xyz[2].Data[29 + 40 * b]));

            // 18: BM's level is BM * 10 (at most 9); cell (i, 8) counts the runs of level 9 that last i rows or more
            Set(v, 18, true, Start, End, "PH");
            double[] z = Refresh(v).Layers[0].DataSets[2].Data;
            // Each row with BM * 10 rounding to 9 or more becomes '9', and every other row becomes
            // '.'. Splitting on '.' leaves the lengths of the unbroken runs.
            int[] runs = string.Concat(Hours("BM", 48, 816).Select(b => Math.Round(b * 10) >= 9 ? '9' : '.')).Split('.').Where(r => r.Length > 0).Select(r => r.Length).ToArray();
            // Cell (i, 8) sits at z[10 * i + 8] in a grid 10 wide. It holds the number of runs
            // lasting i rows or more, floored at 1. For example, runs {3, 1} give 2 at i = 1, 1 at
            // i = 2, and 1 (not 0) at i = 4.
            Assert.Equal(Enumerable.Range(1, 59).Select(i => (double)Math.Max(1, runs.Count(r => r >= i))), Enumerable.Range(1, 59).Select(i => z[10 * i + 8]));

            // 19: each model's text-detector events triggered in the window
            db.Exec("Beta", "insert into ModelEvents(Id,EventStatus,Severity,TriggerTimeStamp,EventDetails) values (90,5,1,@p0,@p1),(91,5,1,@p2,@p1)", Start.AddDays(1), Db.EventXml("TEXT_DETECTOR"), End.AddDays(1));
            try
            {
                Set(v, 19, true, Start, End);
                // One count per slot of the model list. Beta is second, so only index 1 counts the
                // event inside the window.
                Assert.Equal(new double[] { 0, 1, 0, 0 }, Refresh(v).Layers[0].DataSets[0].Data);
            }
            finally { db.Exec("Beta", "delete from ModelEvents where Id >= 90"); }

            // 20: PH's mean and maximum at each hour of the day
            Set(v, 20, true, Start, End, "PH");
            DataSet[] box = Refresh(v).Layers[0].DataSets.ToArray();
            // Row i of the window is fixture hour i + 48, so grouping by (i + 48) % 24 and
            // ordering by key gives hours 0 to 23.
            var hours = Enumerable.Range(0, 769).GroupBy(i => (i + 48) % 24).OrderBy(g => g.Key).ToArray();
            // Data set 4 carries the hourly means (checked within the tolerance) and data set 2
            // the hourly maxima (checked exactly).
            Assert.Equal(hours.Select(g => g.Average(i => ph[i])), box[4].Data, new Tolerance());
            Assert.Equal(hours.Select(g => g.Max(i => ph[i])), box[2].Data);
        }

        [Fact]
        public void ManualSamplesChartPairsEachSampleWithItsHoursReading()
        {
            // a second sample in the hour of day 31's, with the value of day 30's
            db.Exec("Alpha", "insert into ManualQualitySamples(TimeStamp,SampleCount,FreeCL,Conductivity) values (@p0,9,0.4,900)", Db.T0.AddDays(31).AddHours(10).AddMinutes(30));
            try
            {
                ChartsViewer v = Open(db.NewProgram());
                Set(v, 21, true, Start, End, "CL");
                // x is CL at 10:00 on days 30, 31, 31, 32 and 33. The added 10:30 sample pairs
                // with the reading of its own hour, so day 31's reading appears twice. y holds the
                // sample values in the same order.
                double[] x = new[] { 30, 31, 31, 32, 33 }.Select(d => Math.Round(Db.Value("CL", d * 24 + 10), 4)).ToArray(), y = { 0.4, 0.45, 0.4, 0.5, 0.55 };
                Assert.Equal(y, Refresh(v).Layers[0].DataSets[0].Data);
                // Least-squares slope: sum of (x - mx)(y - my) over sum of (x - mx) squared. The
                // intercept then follows as my - slope * mx.
                double mx = x.Average(), my = y.Average(), slope = x.Zip(y, (a, b) => (a - mx) * (b - my)).Sum() / x.Sum(a => (a - mx) * (a - mx));
                Assert.Equal(slope, v.trendline_calc.Slope, 6);
                Assert.Equal(my - slope * mx, v.trendline_calc.Intercept, 6);

                // the axis reaches the highest sample
                Set(v, 21, true, Start, End, "CO");
                // With CO the samples' column includes the added 900, and the y axis maximum lands
                // at 902.
                Assert.Equal(902, ((XYChart)Refresh(v)).yAxis().Max);
            }
            finally { db.Exec("Alpha", "delete from ManualQualitySamples where SampleCount = 9"); }
        }

        [Fact]
        public void ChangeChartsSkipANullValueAndStopAtAFailedRead()
        {
            ChartsViewer v = Open(db.NewProgram(), "Beta");
            Label status = Ui.Field<Label>(v, "lblLoadingMsg");
            DateTime hour = Start.AddHours(5);
            // Nulls Beta's PH at fixture hour 53 (Start + 5 h). The finally block writes back the
            // rounded fixture value.
            db.Exec("Beta", "update ModelData set PH = null where TimeStamp = @p0", hour);
            try
            {
                Set(v, 17, true, Start, End, "PH");
                // The change grid keeps all 40 x 40 cells although one reading is null.
                Assert.Equal(40 * 40, Refresh(v).Layers[0].DataSets[2].Data.Length);
                Assert.Equal("Ready.", status.Text);
            }
            finally { db.Exec("Beta", "update ModelData set PH = @p1 where TimeStamp = @p0", hour, Math.Round(Db.Value("PH", 53), 4)); }

            // Renaming both tables makes every read of the model fail until the finally block
            // renames them back.
            db.Exec("Beta", "alter table ModelData rename to ModelDataAway");
            db.Exec("Beta", "alter table ModelMulti rename to ModelMultiAway");
            try
            {
                // Snapshot of today's log, so only the lines written after it are searched.
                string before = DataLayerTests.log();
                foreach (int type in new[] { 17, 18 })
                {
                    Set(v, type, true, Start, End, "PH");
                    // A failed read shows exactly one message and leaves the status anything but
                    // "Error.".
                    Assert.Equal(new[] { "Unable to Read selected data. See log file for details" }, Ui.Messages(() => Refresh(v)));
                    Assert.NotEqual("Error.", status.Text);
                }
                // Checks that no line of the new log text carries the message of a
                // NullReferenceException.
                Assert.DoesNotContain("Object reference", DataLayerTests.log().Substring(before.Length));
            }
            finally
            {
                db.Exec("Beta", "alter table ModelDataAway rename to ModelData");
                db.Exec("Beta", "alter table ModelMultiAway rename to ModelMulti");
            }
        }

        [Fact]
        public void ChartsGiveBackTheirConnections()
        {
            // Adds a Beta rule that no fixture row meets, so the raw chart's mark search finds
            // nothing.
            db.Exec("Beta", "insert into ModelRules(Logic) values ('ph > 100')");
            try
            {
                Program program = db.NewProgram();
                ChartsViewer v = Open(program, "Beta");
                // The manager's private busy flags, one per pool slot. A true flag is a slot still
                // held.
                bool[] busy = Ui.Field<bool[]>(program.myDBManager, "busy");
                List<string> held = new List<string>();
                foreach (int type in new[] { 3, 8, 9, 10, 11, 14, 15 })
                {
                    Set(v, type, true, Start, End, "PH", "CL");
                    Refresh(v);
                    // Recording "type:count" makes a failure name the chart type that still held a
                    // slot.
                    held.Add(type + ":" + busy.Count(b => b));
                }
                // raw data marked by a rule that no row meets
                Set(v, 0, true, Start, End, "PH");
                // Index 2 picks the rule added above.
                Ui.Field<ComboBox>(v, "selectMarkByRule").SelectedIndex = 2;
                Refresh(v);
                held.Add("0:" + busy.Count(b => b));
                Assert.Equal(new[] { "3:0", "8:0", "9:0", "10:0", "11:0", "14:0", "15:0", "0:0" }, held);
            }
            finally { db.Exec("Beta", "delete from ModelRules where Logic = 'ph > 100'"); }
        }

        [Fact]
        public void ChecksGiveTheirMessages()
        {
            ChartsViewer v = Open(db.NewProgram());
            List<string> seen = Ui.Messages(() =>
            {
                // Four wrong inputs in a row: no variable for raw data, one for type 5, two for
                // type 12, and a 22-day window for a histogram. Each one gives its own message, in
                // that order.
                Set(v, 0, true, Start, End);
                Refresh(v);
                Set(v, 5, true, Start, End, "PH");
                Refresh(v);
                Set(v, 12, true, Start, End, "PH", "CL");
                Refresh(v);
                Set(v, 7, true, Start, End.AddDays(-10), "PH");
                Refresh(v);
            });
            Assert.Equal(new[] {
                "Wrong number of parameters chosen. Please choose at least one variable.",
                "Wrong number of parameters chosen. Please choose two variables.",
                "Wrong number of parameters chosen. Please choose one variable",
                "To display histogram, please choose time frame of 30 days minimum." }, seen);
            // None of the four refreshes drew, so the viewer still has no chart.
            Assert.Null(Ui.Field<WinChartViewer>(v, "theChart").Chart);
        }

        [Fact]
        public void CreatePdfWritesThePictureToTheChosenFile()
        {
            ChartsViewer v = Open(db.NewProgram());
            Set(v, 1, true, Start, End, "PH");
            string file = Path.Combine(db.WorkDir, "chart.bmp");
            SaveFileDialog dialog = Ui.Field<SaveFileDialog>(v, "saveFileDialog1");
            // Presets the file name the save dialog hands to the handler.
            dialog.FileName = file;
            // The callback acts on the dialog the handler shows. Cancelling it must leave no file
            // behind.
            Ui.Messages(() => Ui.Call(v, "btnCreatePDF_Click", null, EventArgs.Empty), DialogResult.OK, f => f.DialogResult = DialogResult.Cancel);
            Assert.False(File.Exists(file));
            // Pressing the accept button lets the handler write the picture; its width must match
            // the chart's width.
            Ui.Messages(() => Ui.Call(v, "btnCreatePDF_Click", null, EventArgs.Empty), DialogResult.OK, f => ((Button)f.AcceptButton).PerformClick());
            using (System.Drawing.Bitmap picture = new System.Drawing.Bitmap(file))
                Assert.Equal(((XYChart)Ui.Field<WinChartViewer>(v, "theChart").Chart).Width, picture.Width);
        }

        [Fact]
        public void WindowControlsMoveTheWindowAndRedraw()
        {
            ChartsViewer v = Open(db.NewProgram());
            // A one-day window, so each shift moves the start by one day.
            Set(v, 0, true, Start, Start.AddDays(1), "PH");
            // Shifting redraws at once, so the labels already start a day later without a Refresh.
            Ui.Call(v, "btnShiftWindowNext_Click", null, EventArgs.Empty);
            Assert.Equal(Start.AddDays(1).ToString("yyyy/MM/dd HH:mm"), v.labels[0]);
            Ui.Call(v, "btnShiftWindowPriv_Click", null, EventArgs.Empty);
            Ui.Call(v, "btnShiftWindowPriv_Click", null, EventArgs.Empty);
            Assert.Equal(Start.AddDays(-1).ToString("yyyy/MM/dd HH:mm"), v.labels[0]);

            // Moves the start picker to the first record, T0, and redraws.
            Ui.Call(v, "button2_Click", null, EventArgs.Empty);
            Assert.Equal(Db.T0, Ui.Field<DateTimePicker>(v, "dtStartTime").Value);
            Assert.Equal(Db.T0.ToString("yyyy/MM/dd HH:mm"), v.labels[0]);
            // Moves the end picker to the model's last record.
            Ui.Call(v, "btnGetLastDate_Click", null, EventArgs.Empty);
            Assert.Equal(Db.LastRecord, Ui.Field<DateTimePicker>(v, "dtEnddate").Value);
            Assert.Equal(Db.LastRecord.ToString("yyyy/MM/dd HH:mm"), v.labels.Last());

            // Stop ends the next reading at once; the one after reads everything again
            Ui.Call(v, "btnStop_Click", null, EventArgs.Empty);
            // After Stop the next refresh returns a first data set with no points; the refresh
            // after it gives 25.
            Assert.Empty(Refresh(v).Layers[0].DataSets[0].Data);
            Assert.Equal(25, Refresh(v).Layers[0].DataSets[0].Data.Length);
        }

        [Fact]
        public void ManualSamplesAndCheckedEventsAreShownOnRawData()
        {
            ChartsViewer v = Open(db.NewProgram());
            Ui.Field<CheckBox>(v, "cbShowManualSamples").Checked = true;
            // Window from day 29 to the last record, so index 24 is day 30 at 00:00.
            Set(v, 0, true, Db.T0.AddDays(29), Db.LastRecord, "CL");
            Refresh(v);
            DataGridView grid = v.dgSamples;
            Assert.Equal(5, grid.Rows.Count);
            Assert.Equal(Db.T0.AddDays(30).AddHours(10).ToString("yyyy/MM/dd HH:mm:ss"), grid[0, 0].Value);
            // Cells 1 to 4 are formatted text: the count padded to three digits and the values
            // with two decimals.
            Assert.Equal(new[] { "001", "0.40", "0.60", "0.50" }, Enumerable.Range(1, 4).Select(c => grid[c, 0].Value));
            Assert.Equal(new[] { "F-CL", "T-CL" }, new[] { grid.Columns[2].HeaderText, grid.Columns[3].HeaderText });
            // the samples' column 3 at the first point of their day
            double[] samples = v.c.Layers.Last().DataSets[0].Data;
            // The sample's third value is placed at its day's first point, index 24, not at its
            // 10:00 hour.
            Assert.Equal(0.6, samples[24]);
            Assert.Equal(5, samples.Count(x => !double.IsNaN(x)));

            CheckedListBox events = Ui.Field<CheckedListBox>(v, "lstEvents");
            // Each event item reads "time,id".
            Assert.Equal(new[] { Db.T0.AddDays(32).AddHours(1).ToString("yyyy/MM/dd HH:mm") + ",1", Db.T0.AddDays(33).AddHours(1).ToString("yyyy/MM/dd HH:mm") + ",2",
                Db.T0.AddDays(34).AddHours(2).ToString("yyyy/MM/dd HH:mm") + ",3" }, events.Items.Cast<object>().Select(i => i.ToString()));
            Assert.Equal(3, Ui.Field<Panel>(v, "pnlEventsTimeLine").Controls.Count);
            // Checking item 2 marks its trigger hour on the x axis. That hour is day 34 at 02:00,
            // 5 * 24 + 2 = 122 hours after the window start on day 29.
            events.SetItemChecked(2, true);
            Refresh(v);
            Assert.Equal(new[] { (5 * 24 + 2) + ": ID:3" }, v.c.xAxis().Marks);
            Assert.True(events.GetItemChecked(2));
        }

        [Fact]
        public void SamplesGridShowsEachRowsValuesAndEmptiesOnASpanWithoutSamples()
        {
            // A sample without SampleCount. The finally block removes rows with no count, and the
            // fixture's samples all have one.
            db.Exec("Alpha", "insert into ManualQualitySamples(TimeStamp,FreeCL,TotalCL) values (@p0,0.9,1.1)", Db.T0.AddDays(30).AddHours(12));
            try
            {
                ChartsViewer v = Open(db.NewProgram());
                Ui.Field<CheckBox>(v, "cbShowManualSamples").Checked = true;
                // the day of the first sample, then the day before it: the grid lists that sample and one without a count, then none
                Set(v, 0, true, Db.T0.AddDays(30), Db.T0.AddDays(31), "CL");
                Refresh(v);
                Assert.Equal(2, v.dgSamples.Rows.Count);
                // The added row is second. Its count cell is null, while the two values read
                // "0.90" and "1.10".
                Assert.Equal(new object[] { null, "0.90", "1.10" }, Enumerable.Range(1, 3).Select(c => v.dgSamples[c, 1].Value));
                Ui.Call(v, "btnShiftWindowPriv_Click", null, EventArgs.Empty);
                Assert.Equal(0, v.dgSamples.Rows.Count);
            }
            finally { db.Exec("Alpha", "delete from ManualQualitySamples where SampleCount is null"); }
        }

        [Fact]
        public void MainWindowMenuOpensTheSelectedModelsCharts()
        {
            // MainWindowTests.NewMap builds the main window on a fresh program.
            frmMap map = MainWindowTests.NewMap(db.NewProgram());
            forms.Add(map);
            DataGridView models = Ui.Field<DataGridView>(map, "dgModels");
            // Column 1 of dgModels holds model names; making Gamma's cell current picks that model
            // for the menu.
            models.CurrentCell = models.Rows.Cast<DataGridViewRow>().First(r => "Gamma".Equals(r.Cells[1].Value)).Cells[1];
            Ui.Call(map, "Charts_Click", null, EventArgs.Empty);
            // Lets the form opened by the handler show, so it appears in Application.OpenForms.
            Application.DoEvents();
            // The newest ChartsForm is the one this click opened.
            ChartsForm form = Application.OpenForms.OfType<ChartsForm>().Last();
            forms.Add(form);
            ChartsViewer v = Ui.Field<ChartsViewer>(form, "chartsViewer");
            Assert.Equal("Charts - Gamma", form.Text);
            Assert.Equal(new[] { "PH", "CL", "CO", "TU" }, Ui.Field<CheckedListBox>(v, "clbVars").CheckedItems.Cast<object>().Select(i => i.ToString()));
            Assert.Equal(Db.LastRecord, Ui.Field<DateTimePicker>(v, "dtEnddate").Value);
        }

        private class Tolerance : IEqualityComparer<double>
        {
            /// <summary>
            /// Doubles equal within 1e-4, enough for values stored to four decimals.
            /// </summary>
            public bool Equals(double a, double b) { return Math.Abs(a - b) < 1e-4; }
            /// <summary>
            /// A constant hash keeps equal-within-tolerance values in the same bucket. Assert.Equal
            /// on sequences only uses Equals.
            /// </summary>
            public int GetHashCode(double d) { return 0; }
        }
    }
}
