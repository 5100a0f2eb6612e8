/*
 * Drives a charts viewer through the Ui helpers, which call private handlers, read private fields
 * and return the text of each message box that appears while an action runs. The tests check four
 * features: tagging a checked event with a classification, saving the slope and gain fitted to
 * manual samples, picking a preset time window, and opening a chart when a model raises a new
 * alarm. The tests share one Db fixture with the rest of the "db" collection, so each test undoes
 * its database and file changes in a finally block. Classify stores what its dialog first showed
 * in the shown field, which a test reads afterwards.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DetectorThinClient.Tests
{
    /// <summary>What the charts window does besides charts: classification, slope and gain, preset times, the chart of a new alarm.</summary>
    [Collection("db")]
    public class ChartActionsTests : IDisposable
    {
        private readonly Db db;
        private readonly ChartsTests charts;
        /// <summary>
        /// Day 20 at 9:00 after Db.T0; the inserted event's pending and close times are set two
        /// hours either side of it.
        /// </summary>
        private static readonly DateTime Trigger = Db.T0.AddDays(20).AddHours(9);

        public ChartActionsTests(Db db)
        {
            this.db = db;
            // A ChartsTests over the same fixture opens the viewers, so Dispose hands its cleanup
            // on to it.
            charts = new ChartsTests(db);
        }

        public void Dispose() { charts.Dispose(); }

        /// <summary>
        /// Filled in by Classify as "system description|user description|patterns", with the
        /// pattern lines joined by commas, before the dialog's fields are overwritten.
        /// </summary>
        private string shown;

        /// <summary>
        /// Clicks the tag button and handles the classification form that opens. The handler checks
        /// that the trigger label shows Trigger and fills in classification, group index 3, a
        /// description, patterns A and G, and the ignore-existing-status box. It then saves, or
        /// cancels when save is false. The result lists the message boxes that appeared.
        /// </summary>
        private List<string> Classify(ChartsViewer v, string classification, bool save = true)
        {
            return Ui.Messages(() => Ui.Call(v, "btnTagHistoricalRecords_Click", null, EventArgs.Empty), DialogResult.OK, form =>
            {
                frmClassifiyEvent f = (frmClassifiyEvent)form;
                Assert.Equal(Trigger.ToString(), f.lblTriggerTimeStamp.Text);
                shown = f.txtSystemDescription.Text + "|" + f.txtUserDescription.Text + "|" + string.Join(",", f.patternstext.Lines);
                f.txtUserClassification.Text = classification;
                f.cmbEventGroupClassification.SelectedIndex = 3;
                f.txtUserDescription.Text = "Pump test";
                f.patternstext.Text = "A" + Environment.NewLine + "G";
                f.cbIgrnorExistingStatus.Checked = true;
                if (save) Ui.Call(f, "btnSave_Click", null, EventArgs.Empty); else f.DialogResult = DialogResult.Cancel;
            });
        }

        [Fact]
        public void TagHistoricalRecordsClassifiesTheCheckedEvent()
        {
            // Event 90 is inserted with status 5 and classification 0, so the viewer has one PH
            // event to list and tag.
            db.Exec("Beta", "insert into ModelEvents(Id,EventStatus,Severity,PendingTimeStamp,TriggerTimeStamp,CloseTimeStamp,EventDetails,UserClassification,EventGroupClassification) values (90,5,1,@p0,@p1,@p2,@p3,0,0)",
                Trigger.AddHours(-2), Trigger, Trigger.AddHours(2), Db.EventXml("PH"));
            string changes = Path.Combine(db.WorkDir, "C:\\DetectorChanges\\Beta.txt");
            // times as this culture writes them, where 9:00:00 AM sorts as text after 11:00:00 AM
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // Fixed to en-US so that times are written in one known format, whatever the machine's
            // culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            try
            {
                ChartsViewer v = charts.Open(db.NewProgram(), "Beta");
                ChartsTests.Set(v, 0, true, Trigger.AddDays(-1), Trigger.AddDays(1), "PH");
                ChartsTests.Refresh(v);
                CheckedListBox events = Ui.Field<CheckedListBox>(v, "lstEvents");
                // With no event checked, tagging only shows this prompt.
                Assert.Equal(new[] { "Please select event for classification" }, Ui.Messages(() => Ui.Call(v, "TagHistoricalRecords")));

                events.SetItemChecked(0, true);
                // A cancelled dialog shows no message and leaves the stored classification at 0.
                Assert.Empty(Classify(v, "4", save: false));
                Assert.Equal(0, db.Query("Beta", "select UserClassification from ModelEvents where Id = 90").Single());
                Assert.Empty(Classify(v, "4"));
                // The saved group is 3, the index picked in the combo box. The free text and
                // patterns are stored as UserDetails XML.
                Assert.Equal(new object[] { 4, 3, "<UserDetails><UserFreeText>Pump test</UserFreeText><Patterns><Pattern>A</Pattern><Pattern>G</Pattern></Patterns></UserDetails>" },
                    new[] { "UserClassification", "EventGroupClassification", "UserDetails" }.Select(c => db.Query("Beta", "select " + c + " from ModelEvents where Id = 90").Single()));
                // The tag is copied into ModelData. The first and last rows of this window, one
                // hour before the trigger to three hours after it, stay 0, so the tag does not
                // cover the whole span.
                Assert.Equal(new object[] { 0, 4, 4, 4, 0 }, db.Query("Beta", "select UserTag from ModelData where TimeStamp >= @p0 and TimeStamp <= @p1 order by TimeStamp", Trigger.AddHours(-1), Trigger.AddHours(3)));
                Assert.Contains("Event id...................:90", File.ReadAllText(changes));

                // classified already: without Overwrite nothing changes; the dialog shows the saved details
                Assert.Equal(new[] { "Unable to update event classification. Please see log file for details" }, Classify(v, "6"));
                Assert.Equal(4, db.Query("Beta", "select UserClassification from ModelEvents where Id = 90").Single());
                // "A,G," joins three entries, so patternstext.Lines ends with an empty entry.
                Assert.Equal("4|Pump test|A,G,", shown);
            }
            finally
            {
                // Culture, event, tags and change file are restored even if an assertion fails,
                // because later tests in the collection read the same tables.
                Thread.CurrentThread.CurrentCulture = culture;
                db.Exec("Beta", "delete from ModelEvents where Id = 90");
                db.Exec("Beta", "update ModelData set UserTag = 0 where UserTag <> 0");
                if (File.Exists(changes)) File.Delete(changes);
            }
        }

        [Fact]
        public void SlopeAndGainOfManualSamplesAreWritten()
        {
            ChartsViewer v = charts.Open(db.NewProgram());
            // The window runs from day 2 to day 34 and covers the days 30-33 samples used below.
            ChartsTests.Set(v, 21, true, Db.T0.AddDays(2), Db.T0.AddDays(34), "CL");
            ChartsTests.Refresh(v);
            try
            {
                Assert.Equal(new[] { "Gain and Slope Saved Successfully." }, Ui.Messages(() => Ui.Field<Button>(v, "writeslope_and_gain_to_DB").PerformClick()));
                // the pairs (CL, FreeCL) at 10:00 of days 30-33: (0.3021, 0.40), (0.7, 0.45), (0.3019, 0.50), (0.6922, 0.55);
                // their least-squares line: slope Sxy / Sxx = 0.019305 / 0.155345 = 0.1243, intercept 0.475 - 0.1243 * 0.49905 = 0.4130
                Assert.Equal(0.4130, (double)db.Query("Alpha", "select Gain from Caliberation where Sensor = 'CL'").Single(), 4);
                Assert.Equal(0.1243, (double)db.Query("Alpha", "select Slope from Caliberation where Sensor = 'CL'").Single(), 4);

                // Once the second variable is unchecked, saving fails, and the table still holds a
                // single row, the CL row written by the first save.
                Ui.Field<CheckedListBox>(v, "clbVars").SetItemChecked(1, false);
                Assert.Equal(new[] { "Error. Gain and Slope were not saved." }, Ui.Messages(() => Ui.Field<Button>(v, "writeslope_and_gain_to_DB").PerformClick()));
                Assert.Single(db.Query("Alpha", "select Sensor from Caliberation"));
            }
            finally
            {
                db.Exec("Alpha", "delete from Caliberation");
            }
        }

        [Fact]
        public void PresetTimeSetsTheWindowAndCancelKeepsIt()
        {
            ChartsViewer v = charts.Open(db.NewProgram());
            DateTimePicker start = Ui.Field<DateTimePicker>(v, "dtStartTime"), end = Ui.Field<DateTimePicker>(v, "dtEnddate");
            DateTime before = start.Value;
            // Cancelling the preset dialog leaves the start time as it was.
            Ui.Messages(() => Ui.Call(v, "button1_Click_1", null, EventArgs.Empty), DialogResult.OK, f => f.DialogResult = DialogResult.Cancel);
            Assert.Equal(before, start.Value);

            Ui.Messages(() => Ui.Call(v, "button1_Click_1", null, EventArgs.Empty), DialogResult.OK, f =>
            {
                // Entry 2 is the one whose text, "Last week", then appears on the viewer's button.
                Ui.Field<ListBox>(f, "lstTimes").SelectedIndex = 2;
                Ui.Call(f, "btnOK_Click", null, EventArgs.Empty);
            });
            Assert.Equal("Last week", Ui.Field<Button>(v, "advancedtimeb").Text);
            Assert.Equal(TimeSpan.FromDays(7), end.Value - start.Value);
            // The window ends at the time of the click, so its end falls within a minute before
            // now.
            Assert.InRange(DateTime.Now - end.Value, TimeSpan.Zero, TimeSpan.FromMinutes(1));
        }

        [Fact]
        public void NewAlarmOpensTheChartOfItsEvent()
        {
            Program program = db.NewProgram();
            // Builds the map window, which is disposed in the finally block.
            MainWindowTests.NewMap(program);
            // Alpha's alarm status is raised to 3; the finally block sets it back to 2.
            db.Exec("MindsetDetectorSystem", "update ModelsList set ModelAlarmStatus = 3 where ModelName = 'Alpha'");
            try
            {
                // Forms are counted before the refresh, so exactly one new charts form must
                // appear.
                int open = Application.OpenForms.OfType<ChartsForm>().Count();
                // the background reader reads the new status before the refresh does
                new GUI.General.AsyncDataReader(program).get_data_once();
                program.OneMinuteProcess();
                // Lets the message loop process the form opened by the refresh before it is looked
                // up.
                Application.DoEvents();
                ChartsForm form = Application.OpenForms.OfType<ChartsForm>().Last();
                ChartsViewer v = Ui.Field<ChartsViewer>(form, "chartsViewer");
                Assert.Equal(open + 1, Application.OpenForms.OfType<ChartsForm>().Count());
                Assert.Equal("Charts - Alpha", form.Text);
                // Day 34 at 2:00, the trigger time of Alpha's event; the chart spans 12 hours on
                // each side of it.
                DateTime trigger = Db.T0.AddDays(34).AddHours(2);
                Assert.Equal(trigger.AddHours(-12), Ui.Field<DateTimePicker>(v, "dtStartTime").Value);
                Assert.Equal(trigger.AddHours(12), Ui.Field<DateTimePicker>(v, "dtEnddate").Value);
                Assert.Equal(new[] { "PH", "CL" }, Ui.Field<CheckedListBox>(v, "clbVars").CheckedItems.Cast<object>().Select(i => i.ToString()));
                Assert.Equal(new[] { "PH", "CL" }, v.c.Layers.Select(l => l.DataSets[0].Name));
                // The request flag is cleared once the chart has opened.
                Assert.False(program.RequestForChart);
                form.Dispose();
            }
            finally
            {
                db.Exec("MindsetDetectorSystem", "update ModelsList set ModelAlarmStatus = 2 where ModelName = 'Alpha'");
                program.fMap.Dispose();
            }
        }
    }
}
