/*
 * Drives the main window against the shared database: login, start with and without saved
 * credentials, the models grid and its colours, model data and event grids, map HTML, the periodic
 * refresh, start/pause commands and log out. In-process tests build the window with NewMap, which
 * detaches the window's FormClosed handler first. The two tests that need the program's real start
 * or exit run separate Mono processes: either the program executable, or this test assembly, whose
 * Main performs the log-out. Tests that change rows put them back in finally blocks, because later
 * tests read the same data.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using DetectorThinClient.GUI.General;
using Xunit;

namespace DetectorThinClient.Tests
{
    /// <summary>The start, the main window's models grid, model data, map, refresh, start/pause and log out.</summary>
    [Collection("db")]
    public class MainWindowTests
    {
        /// <summary>
        /// startsMainWindow joins this with a child's folder. That yields a file in the folder only
        /// where this string is not a rooted path, as on Mono outside Windows.
        /// </summary>
        private const string MapFile = "c:\\DetectorThinClient\\Maps\\Map.html";
        private readonly Db db;

        public MainWindowTests(Db db)
        {
            this.db = db;
        }

        /// <summary>The main window as Main makes it; its closing would end the process, so that is unhooked.</summary>
        public static frmMap NewMap(Program program)
        {
            program.fMap = new frmMap(program);
            // CreateDelegate builds a delegate for this window's private frmMap_FormClosed.
            // Removal succeeds because delegates compare equal by target and method.
            program.fMap.FormClosed -= (FormClosedEventHandler)Delegate.CreateDelegate(typeof(FormClosedEventHandler), program.fMap, "frmMap_FormClosed");
            return Ui.Show(program.fMap);
        }

        private static DataGridView grid(frmMap map, string name) { return Ui.Field<DataGridView>(map, name); }

        private static string[] cells(DataGridViewRow row) { return row.Cells.Cast<DataGridViewCell>().Select(c => c.Value == null ? "" : c.Value.ToString()).ToArray(); }

        /// <summary>The alarm keys that the events grid shows.</summary>
        private static string[] eventKeys(frmMap map) { return grid(map, "modeleventgrid").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => cells(r)[1]).ToArray(); }

        private static void select(frmMap map, string model)
        {
            DataGridView models = grid(map, "dgModels");
            // Finds the row whose column 1 holds the model name. It makes that cell current, then
            // calls the click handler with the same column and row, as a user's click would.
            DataGridViewRow row = models.Rows.Cast<DataGridViewRow>().First(r => model.Equals(r.Cells[1].Value));
            models.CurrentCell = row.Cells[1];
            Ui.Call(map, "dgModels_CellClick", models, new DataGridViewCellEventArgs(1, row.Index));
        }

        [Fact]
        public void Login_RefusesAWrongPasswordAndAcceptsTheRightOne()
        {
            frmLogin login = new frmLogin();
            login.txtServer.Text = db.Server;
            login.txtUser.Text = Db.User;
            login.txtPassword.Text = "wrong";
            // A wrong password must raise exactly one message box and leave credentials null.
            var messages = Ui.Messages(() => Ui.Call(login, "btnOK_Click", null, EventArgs.Empty));
            Assert.Single(messages);
            Assert.Null(login.credentials);

            login.txtPassword.Text = Db.Password;
            // The right password shows no message, sets DialogResult to OK, and keeps the server
            // in the credentials.
            Assert.Empty(Ui.Messages(() => Ui.Call(login, "btnOK_Click", null, EventArgs.Empty)));
            Assert.Equal(DialogResult.OK, login.DialogResult);
            Assert.Equal(db.Server, login.credentials.getServer());
        }

        /// <summary>Runs the program in its own process in a new folder; returns whether it wrote its map within the time.</summary>
        private bool startsMainWindow(string folder, bool saved, int seconds)
        {
            Directory.CreateDirectory(folder);
            string previous = Environment.CurrentDirectory;
            // saveCredentials writes into the current directory, as the check of CredentialsFile
            // in the log-out test also shows. The directory is switched only for that call and
            // restored in finally, because the whole test process shares it.
            Environment.CurrentDirectory = folder;
            try
            {
                if (saved) Program.saveCredentials(new Credentials(Db.User, Db.Password, 0, db.Server));
            }
            finally { Environment.CurrentDirectory = previous; }
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DetectorThinClient.exe") + "\"");
            info.UseShellExecute = false;
            info.WorkingDirectory = folder;
            using (Process p = Process.Start(info))
            {
                bool shown = false;
                // Polls every 200 ms, seconds × 5 times (30 seconds means 150 polls). The map file
                // appearing is the sign that the main window opened. The child is killed either
                // way.
                for (int i = 0; i < seconds * 5 && !shown; i++) { Thread.Sleep(200); shown = File.Exists(Path.Combine(folder, MapFile)); }
                p.Kill();
                return shown;
            }
        }

        [Fact]
        public void Start_WithSavedCredentials_SkipsTheLoginAndOpensTheMainWindow()
        {
            string root = Path.Combine(db.WorkDir, "start-" + Guid.NewGuid().ToString("N"));
            Assert.True(startsMainWindow(Path.Combine(root, "saved"), true, 30));
            // Without saved credentials the login window waits for input, so no map should appear
            // within 10 seconds.
            Assert.False(startsMainWindow(Path.Combine(root, "new"), false, 10));
        }

        [Fact]
        public void ModelsGrid_ListsEachDomainThenItsModels()
        {
            frmMap map = NewMap(db.NewProgram());
            DataGridViewRow[] rows = grid(map, "dgModels").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToArray();
            // Column 0 holds the domain name on a domain row and "Active" on a model row. The
            // order is East, Alpha, Beta, then West, Gamma.
            Assert.Equal(new[] { "East", "Active", "Active", "West", "Active" }, rows.Select(r => cells(r)[0]));
            Assert.Equal(new[] { "Alpha", Db.LastRecord.ToString("yyyy/MM/dd HH:mm:ss"), "Medium", "Alpha station" }, cells(rows[1]).Skip(1));
            Assert.Equal("OK", cells(rows[2])[3]);
            Assert.Equal("Low", cells(rows[4])[3]);
            // Domain rows are light grey. Model rows take the colour of their level: Alpha is
            // Medium (orange), Beta is OK (no colour) and Gamma is Low (yellow).
            Assert.Equal(new[] { Color.LightGray, Color.Orange, Color.Empty, Color.LightGray, Color.Yellow }, rows.Select(r => r.DefaultCellStyle.BackColor));
        }

        [Fact]
        public void ClickingAModel_ShowsItsLatestDataAndItsEventsAlarms()
        {
            frmMap map = NewMap(db.NewProgram());
            select(map, "Alpha");
            string[][] data = grid(map, "dgModelLastData").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(cells).ToArray();
            Assert.Equal(new[] { "RelativeSimilarity", "PH", "CL", "CO", "TU" }, data.Select(r => r[0]));
            // The PH value is rounded to 4 places first, as F stored it, and then formatted to two
            // decimals as the grid shows it.
            Assert.Equal(new[] { "PH", "pH", string.Format("{0:0.00}", Math.Round(Db.Value("PH", Db.Hours - 1), 4)) }, data[1].Take(3));
            string[][] alarms = grid(map, "modeleventgrid").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(cells).ToArray();
            Assert.Equal(new[] { "CL", "PH" }, alarms.Select(r => r[1]));

            // "Display Pending Detectors" reads the events again; unticked, a pending (untriggered) event is not shown
            db.Exec("Alpha", "update ModelEvents set EventDetails = @p0 where Id = 3", Db.EventXml("TU"));
            db.Exec("Beta", "insert into ModelEvents(Id,EventStatus,Severity,PendingTimeStamp,LastUpdateTimeStamp,EventDetails,UserClassification,SystemClassification,EventGroupClassification) " +
                "values (4,1,1,@p0,@p0,@p1,0,0,0)", Db.LastRecord, Db.EventXml("CO"));
            try
            {
                CheckBox pending = Ui.Field<CheckBox>(map, "PendingDetectorsCkb");
                // Setting Checked raises the box's handler, so the events grid reloads without a
                // click.
                pending.Checked = true;
                Assert.Equal(new[] { "TU" }, eventKeys(map));
                select(map, "Beta");
                Assert.Equal(new[] { "CO" }, eventKeys(map));
                pending.Checked = false;
                Assert.Empty(eventKeys(map));
            }
            finally
            {
                // Puts back the event data that later tests rely on.
                db.Exec("Alpha", "update ModelEvents set EventDetails = @p0 where Id = 3", Db.EventXml("CL", "PH"));
                db.Exec("Beta", "delete from ModelEvents where Id = 4");
            }
        }

        [Fact]
        public void Map_HasAMarkerPerModel_CentredOnTheClickedModelOrTheGivenPlace()
        {
            frmMap map = NewMap(db.NewProgram());
            string html = File.ReadAllText(MapFile);
            // One variable per model holds its ModelsList coordinates. The icon paths depend on
            // each model's station type and level, and the map first centres on Alpha.
            Assert.Contains("var Alpha = {lat: 32.1,lng: 34.8};", html);
            Assert.Contains("Icons/Regular Station/med.png", html);
            Assert.Contains("Icons/ResIn/ok.PNG", html);
            Assert.Contains("Icons/Battary Operated/low.png", html);
            Assert.Contains("center: {lat: 32.1,lng: 34.8},", html);

            select(map, "Gamma");
            Assert.Contains("center: {lat: 31.5,lng: 34.5}", File.ReadAllText(MapFile));

            // Text shaped as "lat, lng" recentres the map directly.
            Ui.Field<TextBox>(map, "textsearch_box").Text = "32.5, 35.25";
            Ui.Call(map, "gobutton_Click", null, EventArgs.Empty);
            Assert.Contains("center: {lat: 32.5,lng: 35.25}", File.ReadAllText(MapFile));

            // an address, or a lone number, goes to the geocoding service; when it can't be reached (a closed local proxy) the map stays as it was
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            // Port 9 on loopback is expected to refuse the connection. The default proxy is
            // process-wide, so it is restored in finally.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:9");
            try
            {
                foreach (string place in new[] { "1 Main St, Haifa", "32.5" })
                {
                    Ui.Field<TextBox>(map, "textsearch_box").Text = place;
                    Ui.Call(map, "gobutton_Click", null, EventArgs.Empty);
                    Assert.Contains("center: {lat: 32.5,lng: 35.25}", File.ReadAllText(MapFile));
                }
            }
            finally { WebRequest.DefaultWebProxy = proxy; }
        }

        [Fact]
        public void Refresh_ReadsNewAlarmsAndValues_AndShowsWhenTheServerLastAnswered()
        {
            Program program = db.NewProgram();
            frmMap map = NewMap(program);
            DateTime before = DateTime.Now;
            // Beta's alarm status is set to 4, which the refresh must show as Communication with
            // the comm.png icon.
            db.Exec("MindsetDetectorSystem", "update ModelsList set ModelAlarmStatus = 4 where ModelName = 'Beta'");
            try
            {
                map.OneMinuteAction();
                DataGridViewRow beta = grid(map, "dgModels").Rows.Cast<DataGridViewRow>().First(r => "Beta".Equals(r.Cells[1].Value));
                Assert.Equal("Communication", beta.Cells[3].Value);
                Assert.Contains("Icons/ResIn/comm.png", File.ReadAllText(MapFile));
                ToolStripStatusLabel status = Ui.Field<ToolStripStatusLabel>(map, "LastConnectionWithServer");
                Assert.Equal(Color.LightGreen, status.BackColor);
                // The label shows whole seconds, so it is compared with the test's start time less
                // one second.
                Assert.True(DateTime.ParseExact(status.Text, "yyyy/MM/dd HH:mm:ss", null) >= before.AddSeconds(-1));

                ModelProperties alpha = program.myDataRepository.Models[program.myDataRepository.getModelIndex("Alpha")];
                // CurrentValue must match the stored four-decimal CL value to within six decimal
                // places.
                Assert.Equal(Math.Round(Db.Value("CL", Db.Hours - 1), 4), double.Parse(alpha.Variables.First(v => v.Name == "CL").CurrentValue), 6);
                Assert.Equal(new[] { "CL", "PH" }, alpha.CurrentEvent.EventAlarmDetailsList.Select(a => a.Key));
                Assert.Null(program.myDataRepository.Models[program.myDataRepository.getModelIndex("Beta")].CurrentEvent.EventAlarmDetailsList.FirstOrDefault());
            }
            finally { db.Exec("MindsetDetectorSystem", "update ModelsList set ModelAlarmStatus = 5 where ModelName = 'Beta'"); }
        }

        [Fact]
        public void RefreshBesideABackgroundPass_LogsNoError_AndEachModelKeepsItsOwnValues()
        {
            Program program = db.NewProgram();
            NewMap(program);
            for (int m = 0; m < 3; m++)
                db.Exec(Db.ModelNames[m], "update ModelData set CL = @p0 where TimeStamp = @p1", m + 0.25, Db.LastRecord);
            try
            {
                // Records the log's length first, so only entries written during the loop are
                // checked.
                int logged = DataLayerTests.log().Length;
                for (int n = 0; n < 30; n++)
                {
                    // Each of 30 rounds runs one background read on its own thread alongside
                    // OneMinuteProcess on this one, then joins it before the next round.
                    Thread background = new Thread(new AsyncDataReader(program).get_data_once) { Name = "AsyncDataReader" };
                    background.Start();
                    program.OneMinuteProcess();
                    background.Join();
                }
                Assert.Equal("", DataLayerTests.log().Substring(logged));
                for (int m = 0; m < 3; m++)
                    Assert.Equal((m + 0.25).ToString(), program.myDataRepository.Models[program.myDataRepository.getModelIndex(Db.ModelNames[m])].Variables.First(v => v.Name == "CL").CurrentValue);
            }
            finally
            {
                foreach (string model in Db.ModelNames)
                    db.Exec(model, "update ModelData set CL = @p0 where TimeStamp = @p1", Db.Value("CL", Db.Hours - 1), Db.LastRecord);
            }
        }

        [Fact]
        public void StartAndPauseModel_WriteACommandOnlyAfterYes()
        {
            frmMap map = NewMap(db.NewProgram());
            select(map, "Beta");
            try
            {
                // Answering No must write no command. Answering Yes to start and then to pause
                // leaves command codes 3 and 4 for Beta.
                Ui.Messages(() => Ui.Call(map, "StartModel", null, EventArgs.Empty), DialogResult.No);
                Assert.Empty(db.Query("MindsetDetectorSystem", "select CommandCode from ExternalCommands where ModelName = 'Beta'"));
                Ui.Messages(() => Ui.Call(map, "StartModel", null, EventArgs.Empty), DialogResult.Yes);
                select(map, "Beta");
                Ui.Messages(() => Ui.Call(map, "PauseModel", null, EventArgs.Empty), DialogResult.Yes);
                Assert.Equal(new object[] { 3, 4 }, db.Query("MindsetDetectorSystem", "select CommandCode from ExternalCommands where ModelName = 'Beta' order by CommandCode"));

                // on a domain row there is no model to start or pause
                grid(map, "dgModels").CurrentCell = grid(map, "dgModels").Rows[0].Cells[0];
                // With the current cell on domain row 0, start and pause must add nothing, so the
                // table keeps its two rows.
                Ui.Messages(() => Ui.Call(map, "StartModel", null, EventArgs.Empty), DialogResult.Yes);
                Ui.Messages(() => Ui.Call(map, "PauseModel", null, EventArgs.Empty), DialogResult.Yes);
                Assert.Equal(2, db.Query("MindsetDetectorSystem", "select CommandCode from ExternalCommands").Count);
            }
            finally { db.Exec("MindsetDetectorSystem", "delete from ExternalCommands"); }
        }

        [Fact]
        public void LogOut_AfterYes_DeletesTheSavedLoginAndEnds()
        {
            string folder = Path.Combine(db.WorkDir, "logout-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // Runs this test assembly's Main in the new folder, passing "logout" and the server.
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DetectorThinClient.Tests.exe") + "\" logout " + db.Server);
            info.UseShellExecute = false;
            info.WorkingDirectory = folder;
            info.RedirectStandardError = true;
            using (Process p = Process.Start(info))
            {
                // Standard error is read to its end before waiting, so the child cannot block on a
                // full pipe.
                string err = p.StandardError.ReadToEnd();
                Assert.True(p.WaitForExit(60000));
                // The child's Main returns 1, so exit code 0 means the program ended the process
                // itself. DISPLAY is added to the message to help when no display is available.
                Assert.True(p.ExitCode == 0, err + " DISPLAY=" + Environment.GetEnvironmentVariable("DISPLAY"));
            }
            Assert.False(File.Exists(Path.Combine(folder, Program.CredentialsFile)));
        }

        /// <summary>
        /// The child process of the log-out test: saves a login, opens the main window and chooses
        /// Log Out, answering Yes. The program itself ends the process.
        /// </summary>
        public static int Main(string[] args)
        {
            // args[1] is the server, and args[0] is the "logout" word. The program is built from
            // the credentials read back, as a start with a saved login does.
            Program.saveCredentials(new Credentials(Db.User, Db.Password, 0, args[1]));
            Program program = new Program(Program.readCredentials());
            frmMap map = NewMap(program);
            Ui.Messages(() => Ui.Call(map, "toolStripMenuItem1_Click", null, EventArgs.Empty), DialogResult.Yes);
            // Reached only if the program did not end the process; the parent treats this exit
            // code as a failure.
            return 1;
        }
    }
}
