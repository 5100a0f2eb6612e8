/*
 * Checks the windows that the main window's File and Info menu handlers open. Each test invokes a
 * private handler through reflection, then reads the controls of the newest open form of the
 * expected type. Every test gets its own program and main window from the shared database fixture;
 * they are built in the constructor and torn down in Dispose. Assertions compare grid cell text,
 * the files the program writes under its Maps and Alarms folders, and the controls of modal
 * dialogs captured by Ui.Messages.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DetectorThinClient.GUI;
using Xunit;

namespace DetectorThinClient.Tests
{
    /// <summary>The File and Info menu windows of the main window, opened through its menu handlers.</summary>
    [Collection("db")]
    public class FileInfoWindowsTests : IDisposable
    {
        private readonly Db db;
        private readonly Program program;
        private readonly frmMap map;

        public FileInfoWindowsTests(Db db)
        {
            // The main window is built but never shown, and program.fMap is pointed at it, as
            // NewMap in MainWindowTests does before showing its window.
            this.db = db;
            program = db.NewProgram();
            map = new frmMap(program);
            program.fMap = map;
        }

        public void Dispose()
        {
            // Disposes every open form that is not a frmMap, then the test's own main window.
            // ToList takes a snapshot, so Application.OpenForms is not enumerated while forms are
            // being disposed.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !(f is frmMap)).ToList()) f.Dispose();
            map.Dispose();
        }

        private T open<T>(string handler) where T : Form
        {
            // The handler gets a null sender and empty event args. Last picks the most recently
            // added form of type T, which is the one this call opened.
            Ui.Call(map, handler, null, EventArgs.Empty);
            return Application.OpenForms.OfType<T>().Last();
        }

        private static List<string[]> rows(Form form, string grid)
        {
            // Turns each row into the text of its cells, with null values becoming empty strings,
            // so rows compare as plain string arrays.
            return Ui.Field<DataGridView>(form, grid).Rows.Cast<DataGridViewRow>()
                .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => c.Value == null ? "" : c.Value.ToString()).ToArray()).ToList();
        }

        [Fact]
        public void MeasurementsListEachModelsNewestValuesWithUnits()
        {
            // Expects 12 rows: three models times the four variables PH, CL, CO and TU that each
            // model catalog defines. Gamma's TU row carries the value at hour Hours-1 (839),
            // formatted to two decimals, along with its units and the LastRecord time.
            List<string[]> grid = rows(open<frmAllMeasurements>("measurmentsToolStripMenuItem_Click_1"), "dgMeasurements");
            Assert.Equal(12, grid.Count);
            Assert.Equal(new[] { "Gamma", "TU", "Turbidity", String.Format("{0:0.00}", Db.Value("TU", Db.Hours - 1)), "NTU", Db.LastRecord.ToString("yyyy/MM/dd HH:mm:ss") },
                grid.Single(r => r[0] == "Gamma" && r[1] == "TU"));
        }

        [Fact]
        public void AlarmsCenterListsTheAlarmsOfModelsNotOk()
        {
            // Only Alpha and Gamma have the open event 3, with CL and PH alarms, so Beta
            // contributes no row. Column 6 is the alarm description that Db.EventXml writes as
            // "<key> out of range".
            List<string[]> grid = rows(open<frmErrorsCenter>("alarmsCenterToolStripMenuItem_Click"), "dgAlarms");
            Assert.Equal(new[] { "Alpha Medium CL", "Alpha Medium PH", "Gamma Low CL", "Gamma Low PH" }, grid.Select(r => r[0] + " " + r[1] + " " + r[3]));
            Assert.Equal("PH out of range", grid[1][6]);
        }

        [Fact]
        public void SpatialModelDrawsAnArrowAndDelayPerChosenRow()
        {
            // The fixture inserts two SpatialModel rows, Alpha→Beta with delay 00:20 and
            // Beta→Gamma with delay 01:30, so the grid has two rows.
            frmSpatialModelView view = open<frmSpatialModelView>("spatialModelToolStripMenuItem_Click");
            DataGridView grid = Ui.Field<DataGridView>(view, "dgSpatialModel");
            Assert.Equal(2, grid.Rows.Count);

            // With only row 1 selected, Show on Map draws a single polyline, labelled with that
            // row's delay of 01:30.
            grid.ClearSelection();
            grid.Rows[1].Selected = true;
            Ui.Call(view, "btnShowOnMap_Click", null, EventArgs.Empty);
            string html = File.ReadAllText("c:\\DetectorThinClient\\Maps\\Map.html");
            Assert.Single(Regex.Matches(html, "new google.maps.Polyline"));
            Assert.Contains("label:{text: '01:30'", html);

            // Row 1 stays selected, so both rows are now chosen. The map's fields hold the
            // comma-joined values in row order, and Map.html gets two polylines.
            grid.Rows[0].Selected = true;
            Ui.Call(view, "btnShowOnMap_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "Alpha,Beta", "Beta,Gamma", "00:20,01:30" }, new[] { map.origin_station, map.target_station, map.Delay_Time });
            html = File.ReadAllText("c:\\DetectorThinClient\\Maps\\Map.html");
            Assert.Equal(2, Regex.Matches(html, "new google.maps.Polyline").Count);
            Assert.Contains("label:{text: '00:20'", html);
            Assert.Contains("label:{text: '01:30'", html);
        }

        [Fact]
        public void SpatialModelMenuIsDisabledWithoutItsCatalog()
        {
            // The shared main window was built while SpatialModels.db existed, so its menu item is
            // enabled.
            Assert.True(Ui.Field<ToolStripMenuItem>(map, "spatialModelToolStripMenuItem").Enabled);
            string file = Path.Combine(db.DataDir, "SpatialModels.db");
            // Only a main window built while the catalog file is missing disables the item. The
            // finally block moves the file back because the fixture's data folder is shared with
            // later tests.
            File.Move(file, file + ".away");
            try
            {
                using (frmMap other = new frmMap(program))
                    Assert.False(Ui.Field<ToolStripMenuItem>(other, "spatialModelToolStripMenuItem").Enabled);
            }
            finally { File.Move(file + ".away", file); }
        }

        [Fact]
        public void ManualSamplesShowTheChosenModelsSamplesNewestFirst()
        {
            frmManualSamples form = open<frmManualSamples>("toolStripMenuItem2_Click");
            // Setting the combo selection is enough to fill dgSamples. Beta has five samples, on
            // days 30 to 34 at 10:00, and they are listed newest first: row 0 is day 34, whose
            // SampleCount is 5 (i = 4, so i + 1).
            Ui.Field<ComboBox>(form, "cmbModels").SelectedItem = "Beta";
            DataGridView grid = Ui.Field<DataGridView>(form, "dgSamples");
            Assert.Equal(5, grid.Rows.Count);
            Assert.Equal(Db.T0.AddDays(34).AddHours(10), grid[0, 0].Value);
            Assert.Equal(5, grid["SampleCount", 0].Value);
        }

        [Fact]
        public void ReportWritesTheAlarmTableToReportHtml()
        {
            DataGridView models = Ui.Field<DataGridView>(map, "dgModels");
            // Makes row 1 current before the report is opened. In the models grid, row 0 is the
            // East domain row and row 1 is Alpha.
            models.CurrentCell = models[0, 1];
            frmServerReports form = open<frmServerReports>("reportsToolStripMenuItem1_Click");
            string html = File.ReadAllText("C:\\DetectorThinClient\\Alarms\\Report.html");
            // Alpha's row carries the trigger time of its open event 3 (T0 plus 34 days and 2
            // hours) and joins both alarm descriptions with <br>. Beta, with no event, has empty
            // cells.
            Assert.Contains("<tr><td>Alpha</td><td>Active</td><td>Medium</td><td>2026/12/05 02:00:00</td><td>CL out of range<br>PH out of range</td></tr>", html);
            Assert.Contains("<tr><td>Beta</td><td>Active</td><td>OK</td><td></td><td></td></tr>", html);
            Assert.Contains("<td>Gamma</td>", html);
            // The text box shows the same HTML with each \n turned into the platform newline.
            Assert.Equal(html.Replace("\n", Environment.NewLine), Ui.Field<TextBox>(form, "txtReport").Text);
        }

        [Fact]
        public void PatternsShowTheChosenPatternsText()
        {
            frmPatterns form = open<frmPatterns>("patternsToolStripMenuItem_Click");
            ListBox list = Ui.Field<ListBox>(form, "lstPatterns");
            // The pattern list holds seventeen single-letter items, A to Q. Joining them checks
            // both their number and their order in one string.
            Assert.Equal("ABCDEFGHIJKLMNOPQ", string.Concat(list.Items.Cast<string>()));
            list.SelectedItem = "B";
            Assert.Equal(new Patterns_Info().get_B_info().Replace("\n", Environment.NewLine), Ui.Field<TextBox>(form, "txtPatternInfo").Text);
        }

        [Fact]
        public void LegendShowsStatusColoursAndStationTypes()
        {
            List<string[]> status = null, types = null;
            List<Color> colours = null;
            // The legend opens modally. onDialog reads its grids while the window is open, then
            // closes it by setting DialogResult.
            Ui.Messages(() => Ui.Call(map, "legendToolStripMenuItem_Click", null, EventArgs.Empty), onDialog: f =>
            {
                status = rows(f, "dgAlarmStatus");
                types = rows(f, "dgStationTypes");
                colours = Ui.Field<DataGridView>(f, "dgAlarmStatus").Rows.Cast<DataGridViewRow>().Select(r => r.DefaultCellStyle.BackColor).ToList();
                f.DialogResult = DialogResult.OK;
            });
            Assert.Equal(new[] { "PowerOff", "Low", "Medium", "High", "Communication", "OK" }, status.Select(r => r[1]));
            // Only the Low, Medium and High rows carry a back colour: yellow, orange and red.
            Assert.Equal(new[] { Color.Empty, Color.Yellow, Color.Orange, Color.Red, Color.Empty, Color.Empty }, colours);
            // The station-type names must match what the main window's StationTypeFolderName gives
            // for types 1 to 7, in that order.
            Assert.Equal(Enumerable.Range(1, 7).Select(map.StationTypeFolderName), types.Select(r => r[1]));
        }

        [Fact]
        public void AboutShowsTheVersion()
        {
            string text = null;
            Ui.Messages(() => Ui.Call(map, "aboutToolStripMenuItem_Click", null, EventArgs.Empty), onDialog: f =>
            {
                text = Ui.Field<Label>(f, "lblVersion").Text;
                f.DialogResult = DialogResult.OK;
            });
            // The label must read "Version " followed by the version of the assembly that contains
            // Program.
            Assert.Equal("Version " + typeof(Program).Assembly.GetName().Version, text);
        }
    }
}
