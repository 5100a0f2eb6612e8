/*
 * Tests that right-click a model in the main map window's models grid, pick a context-menu item
 * and check what the opened window shows, using a seeded database fixture shared across the "db"
 * collection. The constructor gives each test its own Program and map window, and Dispose closes
 * every form a test left open. Open drives that right-click path. Report and Cells build a
 * User2SystemClass for one model and span and flatten its drill-down grid to text. Tests that
 * change the database undo the change in a finally block so later tests see the seeded rows.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DetectorThinClient.GUI;
using DetectorThinClient.GUI.General;
using Xunit;

namespace DetectorThinClient.Tests
{
    /// <summary>The windows of the models grid's right-click menu, and the classification counts of the reports.</summary>
    [Collection("db")]
    public class ModelWindowsTests : IDisposable
    {
        /// <summary>
        /// Shared fixture: reads and writes the seeded database and supplies the expected values
        /// (Hours, LastRecord, T0, Value).
        /// </summary>
        private readonly Db db;
        /// <summary>
        /// A fresh Program per test, so no test sees another's loaded state.
        /// </summary>
        private readonly Program p;
        private readonly frmMap map;

        public ModelWindowsTests(Db db)
        {
            this.db = db;
            p = db.NewProgram();
            map = MainWindowTests.NewMap(p);
        }

        public void Dispose()
        {
            // The list is copied first because closing a form removes it from
            // Application.OpenForms, which would break an enumeration over the live collection.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close();
            map.Dispose();
        }

        /// <summary>Selects the model's row in the main grid, right-clicks it and picks the menu item; returns the window it opened.</summary>
        private T Open<T>(string model, string item) where T : Form
        {
            DataGridView grid = Ui.Field<DataGridView>(map, "dgModels");
            // Matches on column 1 of each row; First throws if no row has that model name, which
            // fails the test early.
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => model.Equals(r.Cells[1].Value));
            // Makes the model's row the grid's current row before the popup handler is called.
            grid.CurrentCell = row.Cells[1];
            // Calls the private handler directly with a right-button click, as a real mouse event
            // would deliver it.
            Ui.Call(map, "MyPopupEventHandler", grid, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
            ContextMenuStrip menu = Ui.Field<ContextMenuStrip>(map, "contextMenu1");
            menu.Items.Cast<ToolStripItem>().First(i => i.Text == item).PerformClick();
            menu.Close();
            // Last is the most recently opened form of type T, so a second Open of the same window
            // type in one test returns the new window and not the earlier one.
            T form = Application.OpenForms.OfType<T>().Last();
            // Lets pending window messages run before the form's controls are read.
            Application.DoEvents();
            return form;
        }

        private static DataGridView Grid(Form f, string name) { return Ui.Field<DataGridView>(f, name); }

        [Fact]
        public void CurrentEventShowsTheOpenEventsAlarmsOrSaysThereIsNone()
        {
            frmCurrentEvent alpha = Open<frmCurrentEvent>("Alpha", "&Current event");
            Assert.StartsWith("Event 3", Ui.Field<Label>(alpha, "lblEvent").Text);
            Assert.Equal(new[] { "CL", "PH" }, Grid(alpha, "dgAlarms").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value));

            // Opens the same window type again for another model; Open's Last picks this newer
            // one.
            frmCurrentEvent beta = Open<frmCurrentEvent>("Beta", "&Current event");
            Assert.Equal("Beta has no open event", Ui.Field<Label>(beta, "lblEvent").Text);
            Assert.Equal(0, Grid(beta, "dgAlarms").Rows.Count);
        }

        [Fact]
        public void DataListsTheModelsRecordsNewestFirst()
        {
            DataGridView grid = Grid(Open<DataForm>("Gamma", "&Data"), "dgData");
            // One row per seeded record; row 0 holding LastRecord shows the newest is listed
            // first.
            Assert.Equal(Db.Hours, grid.Rows.Count);
            Assert.Equal(Db.LastRecord, grid.Rows[0].Cells["TimeStamp"].Value);
            // The last argument is a precision of 4 decimal places, not a tolerance.
            Assert.Equal(Db.Value("PH", Db.Hours - 1), (double)grid.Rows[0].Cells["PH"].Value, 4);
        }

        [Fact]
        public void HistoricalEventsListsTheModelsEventsNewestFirst()
        {
            DataGridView grid = Grid(Open<EventsForm>("Alpha", "&Historical events"), "dgEvents");
            Assert.Equal(new[] { 3, 2, 1 }, grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToInt32(r.Cells["Id"].Value)));
        }

        [Fact]
        public void RulesAndVariablesOpenOnTheirTabWithTheModelsRows()
        {
            frmMDDetector rules = Open<frmMDDetector>("Beta", "&Rules");
            Assert.Equal(0, Ui.Field<TabControl>(rules, "tabControl1").SelectedIndex);
            Assert.Equal(new[] { "ph > 7.9", "cl < 0.35" }, Ui.Field<ListBox>(rules, "lbRules").Items.Cast<string>());

            frmMDDetector vars = Open<frmMDDetector>("Beta", "&Variables");
            Assert.Equal(1, Ui.Field<TabControl>(vars, "tabControl1").SelectedIndex);
            Assert.Equal(new[] { "pH", "FreeCL", "Conductivity", "Turbidity" },
                Grid(vars, "dgVariables").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["SemanticName"].Value));
        }

        [Fact]
        public void DetectorsSavesAChangedP1()
        {
            frmAlertPolicyManagerEditor f = Open<frmAlertPolicyManagerEditor>("Beta", "&Detectors");
            DataGridView grid = Grid(f, "dgPolicy");
            // Rows come in AlarmTypeKey order 1, 128, 256, so row 1 is the 128 policy edited
            // below.
            Assert.Equal(new[] { 1, 128, 256 }, grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToInt32(r.Cells["AlarmTypeKey"].Value)));
            try
            {
                grid.Rows[1].Cells["P1"].Value = 4.5;
                // The save must show exactly one message box, with the text "Saved".
                Assert.Equal(new[] { "Saved" }, Ui.Messages(() => Ui.Call(f, "btnSave_Click", null, EventArgs.Empty)));
                // Only the edited row changes: 2.5 becomes 4.5, while the 1 and 256 rows keep 1.0
                // and 3.0.
                Assert.Equal(new object[] { 1.0, 4.5, 3.0 }, db.Query("Beta", "select P1 from ModelAlertPolicy order by AlarmTypeKey"));
            }
            finally { db.Exec("Beta", "update ModelAlertPolicy set P1 = 2.5 where AlarmTypeKey = 128"); }
        }

        [Fact]
        public void DashboardShowsStatusAndCurrentValuesWithUnits()
        {
            new AsyncDataReader(p).get_data_once();
            frmDashboard f = Open<frmDashboard>("Alpha", "&Dashboard");
            Assert.Equal("Status: Active", Ui.Field<Label>(f, "lblStatus").Text);
            Assert.Equal("Alarm status: Medium", Ui.Field<Label>(f, "lblAlarm").Text);
            Assert.Equal("Last record: " + Db.LastRecord.ToString("yyyy/MM/dd HH:mm:ss"), Ui.Field<Label>(f, "lblLastRecord").Text);
            DataGridViewRow cl = Grid(f, "dgValues").Rows[1];
            Assert.Equal("FreeCL", cl.Cells[0].Value);
            Assert.Equal(Db.Value("CL", Db.Hours - 1), Convert.ToDouble(cl.Cells[1].Value), 4);
            Assert.Equal("mg/l", cl.Cells[2].Value);
        }

        [Fact]
        public void ParametersShowsTheChosenModel()
        {
            // Gamma's grid row (4: domain rows included) is not its model index (2)
            frmParameters f = Open<frmParameters>("Gamma", "&Parameters");
            // Same checks reference identity, so the property grid must show the repository's
            // model object itself.
            Assert.Same(p.myDataRepository.Models[2], Ui.Field<PropertyGrid>(f, "pgModel").SelectedObject);
        }

        [Fact]
        public void ReportsCountsTheEventsOfTheSpanByUserAndSystemClass()
        {
            ReportsForm f = Open<ReportsForm>("Alpha", "&Reports");
            Ui.Field<DateTimePicker>(f, "dtFrom").Value = Db.T0;
            Ui.Field<DateTimePicker>(f, "dtTo").Value = Db.LastRecord;
            Ui.Call(f, "btnShow_Click", null, EventArgs.Empty);
            DataGridView grid = Grid(f, "dgReport");
            Assert.Equal(19, grid.Rows.Count);
            // The report grid's columns are named by number, so Cells["2"] is the column named
            // "2", not the third column.
            Assert.Equal("1", grid.Rows[2].Cells["2"].Value);
            Assert.Equal("1", grid.Rows[0].Cells["3"].Value);
            Assert.Equal("1", grid.Rows[0].Cells["0"].Value);
            Assert.Equal("Total: 1   Matching: 1   Not classified: 2", Ui.Field<Label>(f, "lblSums").Text);
            // Clicks row 0, column 4; the events label then counts 2 events.
            Ui.Call(f, "dgReport_CellClick", grid, new DataGridViewCellEventArgs(4, 0));
            Assert.Equal("Events: 2", Ui.Field<Label>(f, "lblEvents").Text);
        }

        private User2SystemClass Report(string model, bool userOnly, bool mismatch, DateTime from, DateTime to)
        {
            // The two flags limit the report to user-classified events and to mismatches
            // respectively.
            User2SystemClass u2s = new User2SystemClass(p, userOnly, mismatch);
            u2s.AddModel(model);
            u2s.FromDate = from;
            u2s.ToDate = to;
            u2s.GetData();
            return u2s;
        }

        private static string Cells(User2SystemClass u2s)
        {
            // Walks all 361 cells in row-major order: index i maps to row i/19 and column i%19, so
            // i = 40 gives "2/2". Null cells are skipped, and the others become "row/col:value"
            // joined by spaces.
            return string.Join(" ", Enumerable.Range(0, 19 * 19).Where(i => u2s.drilldowngrid[i / 19, i % 19] != null)
                .Select(i => (i / 19) + "/" + (i % 19) + ":" + u2s.drilldowngrid[i / 19, i % 19]));
        }

        [Fact]
        public void UserOnlyAndMismatchKeepTheirEventsAndTheSpanBoundsThem()
        {
            // With user-only set, a single cell remains, row 2 column 2 holding 1.
            Assert.Equal("2/2:1", Cells(Report("Alpha", true, false, Db.T0, Db.LastRecord)));
            Assert.Equal("0/3:2", Cells(Report("Alpha", false, true, Db.T0, Db.LastRecord)));
            // event 1 triggers at day 32 01:00, event 2 at day 33 01:00
            Assert.Equal("0/3:2", Cells(Report("Beta", false, false, Db.T0.AddDays(32).AddHours(2), Db.T0.AddDays(33).AddHours(1))));
        }

        [Fact]
        public void EventsWithoutClassesCountAsNotClassified()
        {
            DateTime t = Db.T0.AddDays(20);
            // Both events share one timestamp t; 501 has no classes, and 502 has user class 4 but
            // no system class.
            db.Exec("Beta", "insert into ModelEvents(Id,EventStatus,Severity,PendingTimeStamp,TriggerTimeStamp,UserClassification,SystemClassification) values (501,5,1,@p0,@p0,null,null),(502,5,1,@p0,@p0,4,null)", t);
            try
            {
                User2SystemClass u2s = Report("Beta", false, false, t, t);
                // From 0/0 for 501 and 4/0 for 502, the user class picks the row and a null class
                // falls to index 0.
                Assert.Equal("0/0:501 4/0:502", Cells(u2s));
                Assert.Equal(2, u2s.notclassifiedsum);
                // Neither event is counted in the total; both count as not classified.
                Assert.Equal(0, u2s.totalsum);
            }
            finally { db.Exec("Beta", "delete from ModelEvents where Id in (501,502)"); }
        }
    }
}
