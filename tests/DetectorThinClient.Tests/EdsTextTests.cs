/*
 * Drives the main map window's EDS Text features: the Map Filters dialog, the messages and
 * stations dialogs, the polygon manager, and what the written HTML map holds. newMap builds a
 * frmMap for a program. filter ticks choices in Map Filters, presses OK and returns the HTML file
 * the map then wrote, and the tests search that file for marker lines. Rows added to the Alpha or
 * EDS_Text catalogs are removed in finally blocks. The last test starts a second server process on
 * a free port whose data folder holds no EDS_Text catalog, to check the menu is hidden and the map
 * is still written.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using DetectorThinClient.GUI;
using Xunit;

namespace DetectorThinClient.Tests
{
    /// <summary>The "EDS Text" menu of the main window, its windows and the text messages on the map.</summary>
    [Collection("db")]
    public class EdsTextTests
    {
        /// <summary>
        /// The HTML file the map writes. Tests read it after a filter, and one deletes it first.
        /// </summary>
        private const string MapFile = "c:\\DetectorThinClient\\Maps\\Map.html";
        private readonly Db db;

        public EdsTextTests(Db db) { this.db = db; }

        private static frmMap newMap(Program p)
        {
            // The map is stored on the program before it is returned.
            p.fMap = new frmMap(p);
            return p.fMap;
        }

        /// <summary>Chooses messages and their kind (and stations or not) in Map Filters (opened from the menu), presses OK, returns the map written.</summary>
        private static string filter(frmMap map, bool lastTwoDays, bool stations = true)
        {
            // Ui.Messages runs the menu handler, and the callback acts on the dialog it shows:
            // tick messages, set stations, pick the mode, press OK. The file is read only after
            // that.
            Ui.Messages(() => Ui.Call(map, "mapFiltersToolStripMenuItem_Click", null, EventArgs.Empty), DialogResult.OK, f =>
            {
                ((FilterTexts)f).Messagesbx.Checked = true;
                ((FilterTexts)f).Modelsbx.Checked = stations;
                Ui.Field<RadioButton>(f, lastTwoDays ? "rbLastDays" : "rbTriggered").Checked = true;
                Ui.Call(f, "btnOK_Click", null, EventArgs.Empty);
            });
            return File.ReadAllText(MapFile);
        }

        /// <summary>A dialog the main window opens from the menu, handed to look while it is shown.</summary>
        private static void dialog(frmMap map, string handler, Action<Form> look)
        {
            // The look callback runs while the dialog is shown, then Cancel closes it so nothing
            // is applied.
            Ui.Messages(() => Ui.Call(map, handler, null, EventArgs.Empty), DialogResult.OK, f => { look(f); f.DialogResult = DialogResult.Cancel; });
        }

        /// <summary>Runs a test with a triggered text-detector event on Alpha that names message 2 (Gamma area, severity 3).</summary>
        private void withTextEvent(Action test)
        {
            // Adds MessageId 2 inside the alarm of a text-detector event's details.
            string details = Db.EventXml("TEXT_DETECTOR").Replace("</Alarm>", "<MessageId>2</MessageId></Alarm>");
            // Event 90 has status 2 and pending and trigger times one to two hours before now, so
            // it falls in any recent window.
            db.Exec("Alpha", "insert into ModelEvents(Id,EventStatus,Severity,PendingTimeStamp,TriggerTimeStamp,LastUpdateTimeStamp,EventDetails,UserClassification,SystemClassification,EventGroupClassification) " +
                "values (90,2,3,@p0,@p1,@p1,@p2,0,0,0)", DateTime.Now.AddHours(-2), DateTime.Now.AddHours(-1), details);
            try { test(); }
            finally { db.Exec("Alpha", "delete from ModelEvents where Id = 90"); }
        }

        [Fact]
        public void TriggeredTextEventPutsItsMessageAndStationIconOnTheMap()
        {
            withTextEvent(() =>
            {
                frmMap map = newMap(db.NewProgram());
                // The EDS Text menu is shown while the EDS_Text catalog can be read.
                Assert.True(Ui.Field<ToolStripMenuItem>(map, "toolStripMenuItem3").Available);
                // The messages checkbox is enabled while RawMessages has rows, as
                // NoRawMessagesLeavesMessagesOff shows.
                Assert.True(map.fts.Messagesbx.Enabled);

                string html = filter(map, false);
                // Message 2, the one the event names, gets its coordinates and a message icon.
                Assert.Contains("var T2 = {lat: 31.51,lng: 34.51};", html);
                Assert.Contains("var T_2_marker = new google.maps.Marker({ position: T2, map: map,label: '', icon: {url: 'c:/DetectorThinClient/Icons/MessageIcon.png'", html);
                // Message 1 is named by no triggered event, so it gets no variable.
                Assert.DoesNotContain("var T1 ", html);
                // Alpha, whose event came from the text detector, gets the regular-station
                // Text_NoWhite icon at "med" size.
                Assert.Contains("var Alpha_marker = new google.maps.Marker({ position: Alpha, map: map,label: 'Alpha', icon: {url: 'c:/DetectorThinClient/Icons/Regular Station/Text_NoWhite/med.png'", html);
                Assert.DoesNotContain("ResIn/Text_NoWhite", html);
            });
        }

        [Fact]
        public void LastTwoDaysPutsRecentlyReportedMessagesOnTheMap()
        {
            // A history message reported three hours ago, within the last two days.
            db.Exec("EDS_Text", "insert into HistoryMessages(Id,Lat,Lon,TimeStamp_Reporting,TimeStamp_Start,DataSource,Address,EventDescription,RelatedTo,Category,Severity) " +
                "values (90,32.15,34.85,@p0,@p0,'App','9 Test St','Low pressure','Beta','Pressure',1)", DateTime.Now.AddHours(-3));
            try
            {
                string html = filter(newMap(db.NewProgram()), true);
                Assert.Contains("var T90 = {lat: 32.15,lng: 34.85};", html);
                Assert.Contains("var T_90_marker = new google.maps.Marker({ position: T90, map: map,label: '', icon: {url: 'c:/DetectorThinClient/Icons/msg1.png'", html);
                // In last-two-days mode the triggered event's message 2 is left off.
                Assert.DoesNotContain("var T2 ", html);
            }
            finally { db.Exec("EDS_Text", "delete from HistoryMessages where Id = 90"); }
        }

        [Fact]
        public void MapWithStationsUntickedCentresOnTheFirstStationsCoordinates()
        {
            string html = filter(newMap(db.NewProgram()), false, stations: false);
            Assert.DoesNotContain("var Alpha ", html);
            // With no station markers, the map still centres on the first station's coordinates at
            // zoom 12.
            Assert.Contains("{ zoom: 12, center: {lat: 32.1,lng: 34.8},fullscreen: true});", html);
        }

        [Fact]
        public void MessagesToSensorsListsStationsWithOpenTextEvents()
        {
            withTextEvent(() =>
            {
                frmMap map = newMap(db.NewProgram());
                filter(map, false);
                List<string> stations = null;
                // Copies the station names out of the dialog while it is open.
                dialog(map, "messagesToSensorsToolStripMenuItem1_Click", f => stations = Ui.Field<ListBox>(f, "lstStations").Items.Cast<string>().ToList());
                Assert.Equal(new[] { "Alpha" }, stations);
            });
        }

        [Fact]
        public void MessagesWindowShowsTheMessagesOfTheFilter()
        {
            withTextEvent(() =>
            {
                List<string> row = null;
                dialog(newMap(db.NewProgram()), "messagesToolStripMenuItem1_Click", f =>
                {
                    DataGridView grid = Ui.Field<DataGridView>(f, "dgMessages");
                    Assert.Equal(1, grid.Rows.Count);
                    row = grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value.ToString()).ToList();
                });
                // Columns 0, 2, 3 and 4 of the only row; column 1 is not checked.
                Assert.Equal(new[] { "2", "2 Side St", "Bad taste", "3" }, new[] { row[0], row[2], row[3], row[4] });
            });
        }

        [Fact]
        public void PolygonManagerShowsAndSavesPolygons()
        {
            frmMap map = newMap(db.NewProgram());
            // The handler opens the polygon manager as map.pman1.
            Ui.Call(map, "polygonManagerToolStripMenuItem1_Click", null, EventArgs.Empty);
            DataGridView grid = Ui.Field<DataGridView>(map.pman1, "dgPolygons");
            try
            {
                Assert.Equal("Zone A", grid.Rows[0].Cells[0].Value);
                // The apostrophe in the name checks that saving copes with a quote in the text.
                grid.Rows.Add("Zone O'Test", "31 34,32 35");
                Assert.Equal(new[] { "Polygons saved" }, Ui.Messages(() => Ui.Call(map.pman1, "btnSave_Click", null, EventArgs.Empty)));
                // Both polygons are stored, ordered by name: the fixture's zone and the added one.
                Assert.Equal(new object[] { "32.1 34.8,32.2 34.8,32.2 34.9", "31 34,32 35" }, db.Query("EDS_Text", "select Points from Polygons order by Name"));
            }
            finally
            {
                map.pman1.Close();
                // Closes the manager and removes every polygon but the fixture's.
                db.Exec("EDS_Text", "delete from Polygons where Name <> 'Zone A'");
            }
        }

        [Fact]
        public void NoRawMessagesLeavesMessagesOff()
        {
            // Empties RawMessages; the finally block puts back the fixture's single row.
            db.Exec("EDS_Text", "delete from RawMessages");
            try
            {
                frmMap map = newMap(db.NewProgram());
                Assert.True(Ui.Field<ToolStripMenuItem>(map, "toolStripMenuItem3").Available);
                // The menu stays, but messages can't be chosen.
                Assert.False(map.fts.Messagesbx.Enabled);
            }
            finally { db.Exec("EDS_Text", "insert into RawMessages(Id,TimeStamp,Text) values (1,@p0,'Brown water reported')", Db.T0.AddDays(34)); }
        }

        [Fact]
        public void WithoutEdsTextTheMenuIsHiddenAndTheMapWritten()
        {
            // a second stand-in whose data folder holds only the system and model catalogs
            string dir = Path.Combine(Path.GetDirectoryName(db.DataDir), "no-text");
            // Copies only the system and model catalogs, so the new server has no EDS_Text
            // catalog.
            Directory.CreateDirectory(dir);
            foreach (string catalog in new[] { "MindsetDetectorSystem" }.Concat(Db.ModelNames))
                File.Copy(Path.Combine(db.DataDir, catalog + ".db"), Path.Combine(dir, catalog + ".db"), true);
            // Binding to port 0 lets the system pick a free port, and Stop releases it for the
            // server to take.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            // Takes the most recently written SqlServer.dll under the build output.
            string dll = Directory.GetFiles(Path.Combine(db.Root, "stubs/SqlServer/bin"), "SqlServer.dll", SearchOption.AllDirectories).OrderByDescending(File.GetLastWriteTimeUtc).First();
            // Starts it with dotnet, serving the new folder with the fixture's login on the chosen
            // port.
            ProcessStartInfo info = new ProcessStartInfo("dotnet", "\"" + dll + "\" --data \"" + dir + "\" --user " + Db.User + " --password " + Db.Password + " --port " + port);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            using (Process server = Process.Start(info))
            {
                try
                {
                    string line;
                    // Reads standard output until a line starting "listening" shows the server is
                    // ready. The loop also ends if the output closes.
                    while ((line = server.StandardOutput.ReadLine()) != null && !line.StartsWith("listening")) { }
                    // Deleting the map first means the file read below must have been written by
                    // this map.
                    File.Delete(MapFile);
                    // "host,port" is SQL Server's form for a server on a given port.
                    frmMap map = newMap(new Program(new Credentials(Db.User, Db.Password, 0, "127.0.0.1," + port)));
                    Assert.False(Ui.Field<ToolStripMenuItem>(map, "toolStripMenuItem3").Available);
                    Assert.False(map.fts.Messagesbx.Enabled);
                    // The map is still written with the stations although EDS Text is off.
                    Assert.Contains("var Alpha_marker = new google.maps.Marker(", File.ReadAllText(MapFile));
                }
                finally { server.Kill(); }
            }
        }
    }
}
