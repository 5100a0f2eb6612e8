/*
 * Main window of the client. At construction it checks SQL Server for the optional EDS_Text and
 * SpatialModels databases and uses the result to enable or hide the text-message features. It then
 * writes a Google Maps HTML page to disk, points the WebView2 control at it, and fills the models
 * grid from owner.myDataRepository. The map page is rebuilt by buildHTMLMaoFile from shared
 * fields: SearchLat/SearchLong, searchtext, origin_station/target_station/Delay_Time, msgs,
 * StationsWithMessages and the fts check boxes. The timer, the Refresh menu, the search box, model
 * start/pause, grid clicks and resizing all reach that rebuild, either directly or through ShowMap
 * or OneMinuteAction. Database work follows one pattern: take a connection index from
 * owner.myDBManager, read through it, then hand it back with FreeDBConn. A right-click on the
 * models grid builds a context menu whose handlers resolve the selected model by name and open a
 * per-model form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using DetectorThinClient;
using System.Net;
using System.Xml;
using System.Data.SqlClient;
using System.Reflection;
using Definitions;
using DetectorThinClient.GUI;
using DetectorThinClient.GUI.Messages;
using System.Threading;
using Message = DetectorThinClient.GUI.Messages.Message;


namespace DetectorThinClient
{
    public partial class frmMap : Form
    {

        /// <summary>
        /// The Program object that supplies the database manager, log manager and model repository
        /// used throughout; it is assigned in the constructor before anything else runs.
        /// </summary>
        Program owner;
        private bool leftWasClicked = false;
        /// <summary>
        /// Decides whether buildHTMLMaoFile gives each station marker a visible text label with its
        /// name; it starts true and nothing in this class assigns it afterwards.
        /// </summary>
        private bool Titles = true;
        /// <summary>
        /// Formatted into the status strip by UpdateServerStatus; until something assigns it, it
        /// holds DateTime.MinValue.
        /// </summary>
        public DateTime LastConnection = new DateTime();
        /// <summary>
        /// Last text taken from the search box by searchlocation. When it is non-empty and search
        /// coordinates are also set, buildHTMLMaoFile adds a marker at the searched point as well
        /// as centering the map there.
        /// </summary>
        private string searchtext = "";
        /// <summary>
        /// Longitude of the search center as text, spliced directly into the generated JavaScript;
        /// an empty string means there is no search center.
        /// </summary>
        private string SearchLong = "";
        /// <summary>
        /// Latitude counterpart of SearchLong, with the same empty-means-unset rule;
        /// dgModels_CellClick sets both for one rebuild and clears them right after.
        /// </summary>
        private string SearchLat = "";

        /// <summary>
        /// Comma-separated station names that, with target_station and Delay_Time, describe arrows
        /// drawn on the map. Entry i of each list forms one arrow, so the three lists must line up
        /// by position. The Refresh menu clears origin and target, which switches the map back to
        /// showing every station.
        /// </summary>
        public string origin_station = "";
        /// <summary>
        /// Comma-separated arrow endpoints matched by position with origin_station; when both lists
        /// are non-empty, buildHTMLMaoFile draws only stations named in them.
        /// </summary>
        public string target_station = "";
        /// <summary>
        /// Comma-separated labels written at the midpoint of each arrow; it needs an entry for
        /// every index used from origin_station.
        /// </summary>
        public string Delay_Time = "";
        /// <summary>
        /// Selects the background color of the connection label in UpdateServerStatus: light green
        /// when true, salmon when false.
        /// </summary>
        public bool LastConnectionStatus = false;
        /// <summary>
        /// Passed to getOpenMessages from buildHTMLMaoFile. The value "triggered" selects the path
        /// that collects message ids from triggered text-detector events in each model database.
        /// </summary>
        public string _where = "triggered";

        /// <summary>
        /// Filter dialog whose Modelsbx and Messagesbx check boxes decide which marker layers
        /// buildHTMLMaoFile writes; it must exist before the first map build because the builder
        /// reads those boxes.
        /// </summary>
        public FilterTexts fts;
        /// <summary>
        /// Dialog shown modally by the Messages to Sensors menu handlers; it is built with the same
        /// StationsWithMessages list object this form fills.
        /// </summary>
        public MessagesToStation m2st;
        /// <summary>
        /// Cache of messages drawn on the map. buildHTMLMaoFile only queries again when the cache
        /// is null or empty, and the Refresh menu empties it to force a reload on the next build.
        /// </summary>
        private  List<Message> msgs = new List<Message>();
        /// <summary>
        /// Names of stations found to have open text events, filled by IsTextMessagePresent and
        /// read by buildHTMLMaoFile. The same list object is passed to MessagesToStation, so
        /// Refresh empties it with Clear rather than replacing it, which keeps that dialog seeing
        /// the same contents.
        /// </summary>
        private List<string> StationsWithMessages = new List<string>();
        bool isTextActive = false;
        /// <summary>
        /// PolygonsManager window opened most recently from the menu; every open replaces the
        /// reference with a new window.
        /// </summary>
        public PolygonsManager pman1;
        private bool isSpatialActive = true;
        /// <summary>
        /// Construction order matters here. InitializeComponent creates the controls, fts must
        /// exist before the database checks adjust its Messagesbx, and ShowMap then reads fts. m2st
        /// is created last, after the first map build may already have added stations to
        /// StationsWithMessages.
        /// </summary>
        public frmMap(Program obj)
        {
            try
            {
               
                owner = obj;
                InitializeComponent();
                // Created before the database checks below, because they switch off its
                // Messagesbx, and before ShowMap, because buildHTMLMaoFile reads its check boxes.
                fts = new FilterTexts(owner);
              
                // Without the EDS_Text database, message markers are forced off and greyed out and
                // the EDS Text menu is hidden. The messages layer then stays off unless something
                // else re-enables it.
                if (!checkDatabaseExists("EDS_Text"))
                {
                   
                    fts.Messagesbx.Checked = false;
                    fts.Messagesbx.Enabled = false;
                    toolStripMenuItem3.Visible = false;



                }
                // checkTextExists_rows returns false on any failure as well as on an empty
                // RawMessages table. This disables the message layer both when the database is
                // missing and when it exists but holds no rows.
                if (!checkTextExists_rows())
                {
                   
                    fts.Messagesbx.Checked = false;
                    fts.Messagesbx.Enabled = false;

                }
                // The Spatial Model menu item stays visible but cannot be clicked when the
                // SpatialModels database is not found.
                if(!checkDatabaseExists("SpatialModels"))
                {
                    spatialModelToolStripMenuItem.Enabled = false;
                }
               
                // Form clicks go to OpenMenu, whose body is empty, so clicking the form surface
                // has no visible effect.
                this.Click += OpenMenu;
                // Writes Map.html and points the WebView2 control at it; UpdateModelsGrid then
                // fills the left-hand grid from the same repository.
                ShowMap();
                UpdateModelsGrid();
                // Built after ShowMap, so the list it receives may already contain stations that
                // IsTextMessagePresent found during the first build.
                m2st = new MessagesToStation(owner, StationsWithMessages);

            }
            catch (Exception ex)
            {
             
            }
        }


        /// <summary>
        /// Target of the form's Click event wired in the constructor; it does nothing.
        /// </summary>
        private void OpenMenu(object sender, EventArgs e)
        {  

        }
        /// <summary>
        /// Makes sure the WebView2 core is initialized. As an async void method, callers cannot
        /// wait for it to finish, and the work after the await continues later on the UI thread.
        /// </summary>
        public async void theview()
        {
            // A null CoreWebView2 means the browser environment has not been created yet; after
            // the first successful initialization, later calls skip the await.
            if (web_View.CoreWebView2 == null)
            {
                await web_View.EnsureCoreWebView2Async();

            }
        }


        /// <summary>
        /// Reports whether a SQL Server database with the given name exists. DB_ID returns NULL for
        /// an unknown name, so any non-null first column means the database is present. The query
        /// runs on a connection to DBManager.DefaultCatalog, and any exception yields false after
        /// the connection is freed.
        /// </summary>
        public bool checkDatabaseExists(string dbname)
        {
            // Single quotes in the name are doubled so the name stays inside the N'' literal; for
            // example, the name ab'c becomes N'ab''c'.
            string s = "SELECT DB_ID(N'" + dbname.Replace("'", "''") + "') AS [Database ID];  ";


            // The value -1 means no connection was obtained; the shared exit paths below still
            // pass it to FreeDBConn.
            int conn = -1;
            SqlDataReader dr = null;
            try
            {
                conn = owner.myDBManager.GetFreeDBConn("gettextexists", DBManager.DefaultCatalog);

                if (conn != -1)
                {
                    if (owner.myDBManager.GetDataReader(s, conn, ref dr))
                    {
                        if (dr != null)
                        {
                            if (dr.HasRows)
                            {
                                while (dr.Read())
                                {
                                    if (dr[0] != DBNull.Value)
                                    {
                                        // The connection is handed back before the early return
                                        // because this path skips the common FreeDBConn at the end
                                        // of the try block.
                                        owner.myDBManager.FreeDBConn(conn);

                                        return true;
                                    }
                                }
                            }
                        }
                    }

                }

                // Reached when the connection, reader or row check failed, or when DB_ID came back
                // NULL; in every such case the answer is false.
                owner.myDBManager.FreeDBConn(conn);
                return false;
            }
            catch (Exception ex)
            {
                // The connection is freed here too, so a failed query does not keep a pooled
                // connection index in use.
                owner.myDBManager.FreeDBConn(conn);
                return false;
            }
        }




        /// <summary>
        /// Returns true when the RawMessages table in EDS_Text has at least one row. It selects
        /// every row but only inspects HasRows, without reading any of them.
        /// </summary>
        public bool checkTextExists_rows()
        {
            string s = "select * from RawMessages";


            int conn = -1;
            SqlDataReader dr = null;
            try
            {
                // Opens the connection directly on the EDS_Text catalog, so a missing database
                // makes this method fail and return false.
                conn = owner.myDBManager.GetFreeDBConn("gettextexists_rows", "EDS_Text");

                if (conn != -1)
                {
                    if (owner.myDBManager.GetDataReader(s, conn, ref dr))
                    {
                        if (dr != null)
                        {
                            if (dr.HasRows)
                            {
                                // The connection is released before returning true because the
                                // return skips the shared release below.
                                owner.myDBManager.FreeDBConn(conn);

                                return true;
                            }
                        }
                    }

                }

                owner.myDBManager.FreeDBConn(conn);
                return false;
            }
            catch (Exception ex)
            {
                owner.myDBManager.FreeDBConn(conn);
                return false;
            }


        }
        /// <summary>
        /// Runs after the constructor has already built the map. File.Delete does not throw when
        /// the report file is absent, but it does throw if the folder is missing; the title and
        /// check-box steps below are then skipped and the error is logged.
        /// </summary>
        private void frmMap_Load(object sender, EventArgs e)
        {
            try
            {
                File.Delete("C:\\DetectorThinClient\\Alarms\\Report.html");
                this.Text = "Detector Client Ver " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
               // Checking this box lets the five-minute timer actually refresh, because
               // OneMinuteAction does nothing while it is unchecked; its CheckedChanged handler is
               // empty, so nothing else happens now.
               refreshchk.Checked = true;
            }
            catch (Exception ex)
            {
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);
            }
        }

     

        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {

        }

   

        /// <summary>
        /// Opens a chart window for the model whose index and name were stored on owner beforehand;
        /// those two owner fields must be set before this is called.
        /// </summary>
        public void OpenRequestedChart()
        {
            try
            {
                ChartsForm cf = new ChartsForm(owner, owner.RequestedChartModelIndex, owner.RequestedChartModelName, 0);
                cf.Show();

            }
            catch (Exception ex)
            {
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);

            }
        }
        /// <summary>
        /// Regenerates the map page and makes the embedded browser show it, with a wait cursor
        /// while the file is written. Exceptions from building or navigation are caught and are not
        /// reported from here.
        /// </summary>
        [STAThread]
        public void ShowMap()
        {
          
            WebBrowser webBrowser1 = new WebBrowser();

                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // buildHTMLMaoFile sets the title back to "Map" only when it succeeds; if it
                    // fails, the "Loading..." title stays until the next successful build.
                    maoHolder.Text = "Map - Loading...";
                    buildHTMLMaoFile(maoHolder);
                // A local Windows path given to Uri becomes a file URI, so the browser loads the
                // file just written by buildHTMLMaoFile.
                web_View.Source = new Uri("c:\\DetectorThinClient\\Maps\\Map.html");
                   
                // Reload follows so the rewritten file is shown again even when Source already
                // held this same path.
                web_View.Reload();




            }




            catch (Exception ex)
                {

                }
                // Placed after the try/catch, so the cursor is restored whether or not the build
                // failed.
                Cursor.Current = Cursors.Default;
            



        }
        public void threadfunc(GroupBox maoHolder)
        {

        }

    


        /// <summary>
        /// Builds the list of text messages to draw from the HistoryMessages table in EDS_Text. An
        /// empty wherekey selects messages reported in the last two days. Otherwise, when the
        /// _where field is "triggered", message ids are collected from triggered text-detector
        /// events in every model database and the messages with those ids are selected. Any other
        /// non-empty wherekey is appended to the query verbatim. The result replaces the msgs field
        /// and is also returned.
        /// </summary>
        public List<Message> getOpenMessages(string wherekey)
        {


            string s = "select * from HistoryMessages ";

            SqlDataReader dr = null;
            int conn = -1;
            List<string> messageIds = new List<string>();
            // The cache is reset here, so on an exception the caller gets only the messages
            // gathered up to that point, often an empty list.
            msgs = new List<Message>();
            try
            {
                // The window is 48 hours back from now; with now at 14:30, it runs from 14:30 two
                // days earlier to 14:30 today, formatted as yyyy-MM-dd HH:mm:ss. The branch test
                // below checks the _where field, not the wherekey argument.
                if (wherekey.Equals(string.Empty)) wherekey = " where TimeStamp_Reporting >='" + DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd HH:mm:ss") + "' and TimeStamp_Reporting<='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'";
             else if (_where.Equals("triggered"))
                {
                    // Selects events with EventStatus 2 whose details mention TEXT_DETECTOR. The
                    // query runs once per model, against the database named after that model.
                    s = "select * from ModelEvents where EventStatus = 2 and CAST(EventDetails as nvarchar(max)) LIKE '%TEXT_DETECTOR%'";
                    for (int i = 0; i < owner.myDataRepository.Models.Length; i++)
                    {
                        // A model without a name has no database to query, so it is skipped.
                        if (owner.myDataRepository.Models[i].Name == null) continue;

                            // The model name serves both as part of the connection label and as
                            // the catalog to open.
                            conn = owner.myDBManager.GetFreeDBConn("findtext_open_" + owner.myDataRepository.Models[i].Name , owner.myDataRepository.Models[i].Name );
                        if (conn != -1)
                        {
                            if (owner.myDBManager.GetDataReader(s, conn, ref dr))
                            {
                                if (dr != null)
                                {
                                    if (dr.HasRows)
                                    {
                                        while (dr.Read())
                                        {
                                            // Takes the text from the start of "<MessageId>" up to
                                            // the closing tag, for example "<MessageId>57". The
                                            // next line then drops everything through the first
                                            // '>' to leave "57". If either tag is missing, IndexOf
                                            // returns -1 and Substring throws, which ends the
                                            // whole method through the catch.
                                            string r = dr["EventDetails"].ToString().Substring(dr["EventDetails"].ToString().IndexOf("<MessageId>"), dr["EventDetails"].ToString().IndexOf("</MessageId>") - dr["EventDetails"].ToString().IndexOf("<MessageId>"));
                                            messageIds.Add(r.Substring(r.IndexOf(">") + 1));


                                        }


                                    }
                                }
                            }
                        }
                        // Called on every pass, including when no connection was obtained and conn
                        // is -1.
                        owner.myDBManager.FreeDBConn(conn);

                    } // end for
                    // The second query reads messages from HistoryMessages using the ids just
                    // collected; the trailing space in the table name separates it from the clause
                    // appended below.
                    s = "select * from HistoryMessages ";
                    wherekey = "where id in (";
                    // Builds a quoted IN list with embedded quotes doubled; ids 7 and 9 give
                    // "where id in ('7','9')".
                    for (int i = 0; i < messageIds.Count; i++)
                    {
                        wherekey = wherekey + "'" + messageIds.ElementAt(i).Replace("'", "''") + "'";
                        if (i < messageIds.Count - 1) wherekey += ",";
                    }
                    wherekey += ")";

                }
                // Both built clauses start so that appending them to s gives one statement; the
                // two-day clause carries its own leading space.
                s = s + wherekey;

                // Whichever clause was chosen, the message rows themselves are always read from
                // the EDS_Text database.
                conn = owner.myDBManager.GetFreeDBConn("findtext_open", "EDS_Text");
                if (conn != -1)
                {
                    if (owner.myDBManager.GetDataReader(s, conn, ref dr))
                    {
                        if (dr != null)
                        {
                            if (dr.HasRows)
                            {
                                while (dr.Read())
                                {

                                    // The related-stations document stays empty; nothing from the
                                    // row is loaded into it before it is attached to the message.
                                    XmlDocument relatedStations = new XmlDocument();
                                    Message message = new Message();
                                    // Each column is read through ToString, so a NULL column
                                    // arrives as an empty string rather than failing.
                                    message.setid(dr["Id"].ToString());
                                    message.setLat(dr["Lat"].ToString());
                                    message.setLon(dr["Lon"].ToString());
                                    message.setTimeStamp_Reporting(dr["TimeStamp_Reporting"].ToString());
                                    message.setTimeStamp_Start(dr["TimeStamp_Start"].ToString());
                                    message.setTimeStamp_End(dr["TimeStamp_End"].ToString());
                                    message.setDataSource(dr["DataSource"].ToString());
                                    message.setAddress(dr["Address"].ToString());
                                    message.setEventDescription(dr["EventDescription"].ToString());
                                    message.setRelatedStations(relatedStations);
                                    message.setRelatedTo(dr["RelatedTo"].ToString());
                                    message.setcategory(dr["Category"].ToString());
                                    message.setseverity(dr["Severity"].ToString());

                                    msgs.Add(message);
                                }


                            }
                        }
                    }
                }

                // Frees the EDS_Text connection; any model-database connections were already
                // released inside the loop.
                owner.myDBManager.FreeDBConn(conn);


                return msgs;
            }
            catch (Exception ex)
            {
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);

                // The partially filled msgs list is returned, so buildHTMLMaoFile draws whatever
                // was read before the error.
                return msgs;
            }
        }




        /// <summary>
        /// Checks one station's own database for open text-detector events. The event must have
        /// become pending within the last two days, must have either no trigger time or a trigger
        /// time in the same window, and must not be closed. When any such row exists, the station
        /// name is added to StationsWithMessages and true is returned. Repeated calls for the same
        /// station add it again; buildHTMLMaoFile avoids this by testing Contains first.
        /// </summary>
        public bool IsTextMessagePresent(string stationname)
        {
            bool found = false;


            // Both ends of the window come from DateTime.Now, formatted as yyyy/MM/dd HH:mm:ss;
            // with now at 09:00, pending times from 09:00 two days earlier up to now qualify.
            string query = "select * from ModelEvents where PendingTimeStamp >= '" + DateTime.Now.AddDays(-2).ToString("yyyy/MM/dd HH:mm:ss") +
                "' and PendingTimeStamp <= '" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") +
                "' and(TriggerTimeStamp is null or (TriggerTimeStamp >= '" + DateTime.Now.AddDays(-2).ToString("yyyy/MM/dd HH:mm:ss") +
                "' and TriggerTimeStamp <= '" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "')) and CloseTimeStamp is null and cast(EventDetails as nvarchar(max)) LIKE '%TEXT_DETECTOR%' ";
            int conn = -1;
            SqlDataReader dr = null;

            try
            {
                // The station name doubles as the database name, so it must match a model
                // database.
                conn = owner.myDBManager.GetFreeDBConn("findtextopen_" + stationname, stationname);

                if (conn != -1)
                {
                    if (owner.myDBManager.GetDataReader(query, conn, ref dr))
                    {
                        if (dr != null)
                        {
                            if (dr.HasRows)
                            {
                                    // Only HasRows is tested; the event rows themselves are not
                                    // read.
                                    StationsWithMessages.Add(stationname);
                                    found = true;
                            }
                        }
                    }
                }

                owner.myDBManager.FreeDBConn(conn);

                return found;
            }
            catch (Exception ex)
            {
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);

                return false;

            }
        }
    


        /// <summary>
        /// Maps a numeric station type to the icon subfolder used in marker URLs; 1 through 7 have
        /// their own folder, and any other number, such as 0 or 8, falls back to "Regular Station".
        /// Each returned string is used verbatim as a directory name under the Icons folder, so
        /// changing one needs the matching folder on disk renamed too.
        /// </summary>
        public string  StationTypeFolderName(int num)
        {
            try
            {
                switch (num)
                {
                    case 1: // Regular Station
                        return "Regular Station";
                    case 2: // ResIn
                        return "ResIn";
                    case 3: // ResOut
                        return "ResOut";
                    case 4: // ext pump
                        return "external pump";
                    case 5: // battery op
                        return "Battary Operated";
                    case 6: // rep red
                        return "Pressure Reducer";
                    case 7: // local pump
                        return "local pump";
                    default:
                        return "Regular Station";
                }
            }
            catch (Exception ex)
            {
                return "Regular Station";
            }


        }



        /// <summary>
        /// Prepares text for a double-quoted JavaScript string inside the generated page, with null
        /// treated as empty. HTML encoding runs first, turning a double quote into &amp;quot; and
        /// &lt; into &amp;lt;. Backslashes are then doubled before the line breaks are escaped, so
        /// the backslashes added for \r and \n are not doubled again. Example: a"b followed by a
        /// newline and c becomes a&amp;quot;b\nc. U+2028 and U+2029 are escaped because they also
        /// end a line inside a JavaScript string.
        /// </summary>
        private static string InfoWindowText(string text)
        {
            return WebUtility.HtmlEncode(text ?? "").Replace("\\", "\\\\").Replace("\r", "\\r").Replace("\n", "\\n").Replace("\u2028", "\\u2028").Replace("\u2029", "\\u2029");
        }

        /// <summary>
        /// Writes Map.html with an initMap function that the Maps script calls once it has loaded.
        /// The order inside initMap is: a position variable for each model, the map center and
        /// zoom, any arrows, the message markers, then the station markers with their info windows.
        /// It reads many fields (fts, msgs, StationsWithMessages, the search fields, the arrow
        /// lists and Titles), and it may query databases through getOpenMessages and
        /// IsTextMessagePresent. Failures are logged and the title keeps saying "Loading...".
        /// </summary>
        private void buildHTMLMaoFile(GroupBox _maoHolder)
        {
            // Fixed folders on the C: drive; the marker icon URLs and relative paths below assume
            // this same layout.
            string mapsFolder = "c:\\DetectorThinClient\\Maps\\";
            string iconsFolder = "c:\\DetectorThinClient\\Icons\\";
            DirectoryInfo d = new DirectoryInfo("./");
            DirectoryInfo dr = new DirectoryInfo(iconsFolder);

            FileInfo[] Images = d.GetFiles("*.png");

            double lng;
            double lat;
            double lng2;
            double lat2;

            // Either empty or "/Text_NoWhite". It is added after the station-type folder to switch
            // to the icon set used for stations with open text messages, and it is recomputed per
            // station only while the messages layer is on.
            string textIconFolder = "";
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Creates the Maps and Icons folders on first run so the file write below has a
                // place to go.
                if (!Directory.Exists(mapsFolder)) Directory.CreateDirectory(mapsFolder);
                if (!Directory.Exists(iconsFolder)) Directory.CreateDirectory(iconsFolder);

                string mapFile = mapsFolder + "Map.html";
                // Creates an empty Map.html if none exists; WriteAllText at the end replaces its
                // contents in any case.
                if (!File.Exists(mapFile))
                {
                    File.Delete(mapFile);
                    File.Create(mapFile).Dispose();
                }


                string totalhtml = "<!DOCTYPE html> ";
                totalhtml += "\n<html>";
                totalhtml += "\n<head runat=\"server\">";
                totalhtml += "\n<meta http-equiv = \"X-UA-Compatible\" content = \"IE=11\" />";
                totalhtml += "<meta charset = \"utf-8\">";

                totalhtml += "\n<style>";
                totalhtml += "\n .infomsg {display:none;}";

                totalhtml += "\n#map";
                totalhtml += "\n                { ";
                // The map div is sized to the form's current height in pixels, which is why
                // frmMap_Resize rebuilds the whole page on every resize.
                totalhtml += "\n                height: " + this.Height + "px;  /* The height is 700 pixels */";
                totalhtml += "\n                width: 100 %;  /* The width is the width of the web page */";
                totalhtml += "\n                }";
                totalhtml += "\n</style>";
                totalhtml += "\n</head>";

                totalhtml += "\n<body>";
                totalhtml += "\n   <!--The div element for the map -->";
                totalhtml += "\n";
                totalhtml += "\n<div id =\"map\"></div>";
                //Javascript            
                totalhtml += "\n<script>";




                // Everything written from here to the closing brace becomes the body of initMap,
                // so google.maps is only touched after the loader at the bottom has finished and
                // calls it.
                totalhtml += "\n function initMap(){ ";

                // When the first model has no name yet, the repository is called with index 0 and
                // an empty name before that model's name is read further down.
                if (owner.myDataRepository.Models[0].Name == null) owner.myDataRepository.getVarScemanticName(0, "");
                string tempname = "";

                // Declares a {lat, lng} variable per named model. JavaScript identifiers cannot
                // begin with a digit, so a model named 12 gets the variable A12, and the marker
                // code uses the same rule to refer to it. These variables exist only when the
                // models layer is on, which matches the marker loop below that uses them.
                if (fts.Modelsbx.Checked)
                {

                    foreach (ModelProperties theModel in owner.myDataRepository.Models)
                    {
                        if (theModel.Name != null && theModel.Name != "")
                        {
                            if (Char.IsNumber(theModel.Name.ToCharArray().ElementAt(0)))
                            {
                                totalhtml += "\n var A" + theModel.Name + " = {lat: " + theModel.GIS_Lat + ",lng: " + theModel.GIS_Lon + "};";
                            }
                            else
                            {
                                totalhtml += "\n var " + theModel.Name + " = {lat: " + theModel.GIS_Lat + ",lng: " + theModel.GIS_Lon + "};";
                            }
                        }
                    }
                }

                // find first station

                if (Char.IsNumber(owner.myDataRepository.Models[0].Name.ToCharArray().ElementAt(0))) tempname = "A" + owner.myDataRepository.Models[0].Name; else
                    tempname = owner.myDataRepository.Models[0].Name;

                // Picks the center in priority order. First, a search text with coordinates gives
                // zoom 16 plus a marker there. Second, coordinates alone, as set by a grid click,
                // give zoom 16 without a marker. Third, arrow lists give zoom 16 at the first
                // origin station. Otherwise the map uses zoom 12 on the first model in the
                // repository.
                if (!searchtext.Equals("") && !SearchLong.Equals("") && !SearchLat.Equals(""))
                {

                    totalhtml += "\n var map = new google.maps.Map(document.getElementById('map'), { zoom: 16, center: {lat: " + SearchLat + ",lng: " + SearchLong + "},fullscreen: true});";
                    // The search marker's variable takes the first model's identifier plus
                    // _marker, a name the station loop may declare again later, which JavaScript
                    // var allows.
                    totalhtml += " \n var " + tempname + "_marker = new google.maps.Marker({ position: {lat: " + SearchLat + ",lng: " + SearchLong + "}, map: map});";
                }
                else if (!SearchLong.Equals("") && !SearchLat.Equals(""))
                    totalhtml += "\n var map = new google.maps.Map(document.getElementById('map'), { zoom: 16, center: {lat: " + SearchLat + ",lng: " + SearchLong + "},fullscreen: true});";
                else if (!target_station.Equals("") && !origin_station.Equals(""))
                {
                    // Splitting gives parallel arrays where index i holds one arrow's origin,
                    // target and label. Delay_Time with fewer entries than the indices used makes
                    // the indexing throw, and the build stops in the catch.
                    string[] origin_arr = origin_station.Split(',');
                    string[] target_arr = target_station.Split(',');
                    string[] delay_arr = Delay_Time.Split(',');
                    if (!SearchLong.Equals("") && !SearchLat.Equals(""))
                        totalhtml += "\n var map = new google.maps.Map(document.getElementById('map'), { zoom: 16, center: {lat: " + SearchLat + ",lng: " + SearchLong + "},fullscreen: true});";
                    else totalhtml += "\n var map = new google.maps.Map(document.getElementById('map'), { zoom: 16, center: {lat: " + owner.myDataRepository.Models[owner.myDataRepository.getModelIndex(origin_arr[0])].GIS_Lat + ",lng: " + owner.myDataRepository.Models[owner.myDataRepository.getModelIndex(origin_arr[0])].GIS_Lon + "},fullscreen: true});";

                    // One shared arrowhead symbol for every arrow, placed at offset 100%, which is
                    // the last point of each path.
                    totalhtml += "var lineSymbol = {\n";
                    totalhtml += "path: google.maps.SymbolPath.FORWARD_CLOSED_ARROW \n";
                    totalhtml += "}; \n";
                    for (int i = 0; i < origin_arr.Length; i++)
                    {
                        // Pairs where either end is "*" or empty are skipped, but their index
                        // still counts, so the line and marker names keep the original position
                        // numbers.
                        if (target_arr[i].Equals("*") || target_arr[i].Equals("") || origin_arr[i].Equals("*") || origin_arr[i].Equals("")) continue;
                        totalhtml += "var line" + i + " = new google.maps.Polyline({";
                        totalhtml += "path: [";
                        // Each path starts at the target and ends at the origin, so with the
                        // arrowhead at 100% the arrow points at the origin station.
                        lat = owner.myDataRepository.Models[owner.myDataRepository.getModelIndex(target_arr[i])].GIS_Lat;
                        lng = owner.myDataRepository.Models[owner.myDataRepository.getModelIndex(target_arr[i])].GIS_Lon;
                        totalhtml += "{ lat: " + lat + ", lng:" + lng + " },\n";

                        lng2 = owner.myDataRepository.Models[owner.myDataRepository.getModelIndex(origin_arr[i])].GIS_Lon;
                        lat2 = owner.myDataRepository.Models[owner.myDataRepository.getModelIndex(origin_arr[i])].GIS_Lat;
                        totalhtml += "{ lat: " + lat2 + ", lng: " + lng2 + " }\n";

                        totalhtml += " ],\n";
                        totalhtml += "icons: [\n";
                        totalhtml += "{\n";
                        totalhtml += " icon: lineSymbol,\n";
                        totalhtml += "offset: \"100%\"";
                        totalhtml += "}\n";
                        totalhtml += " ],\n";

                        totalhtml += "map: map,strokeColor: 'gray'\n";
                        totalhtml += "});\n";
                        totalhtml += "\n";

                        // The label marker sits at the midpoint of the two stations; latitudes
                        // 32.0 and 32.2 put it at 32.1. The image path is relative to the Maps
                        // folder, so ../Icons resolves to the Icons folder beside it.
                        totalhtml += " \n var line" + i + "_marker = new google.maps.Marker({ position: {lat: " + ((lat + lat2) / 2) + ",lng: " + ((lng2 + lng) / 2) + "}, map: map,label:{text: '" + delay_arr[i] + "',fontSize: \"26px\" },icon: {url: '../Icons/labelicon.png',scaledSize: new google.maps.Size(78, 40)}});\n";


                    }

                }
                else
                {
                    // Default view when there is neither a search point nor an arrow list: zoom 12
                    // centered on the first repository model.
                    totalhtml += "\n var map = new google.maps.Map(document.getElementById('map'), { zoom: 12, center: {lat: " + owner.myDataRepository.Models[0].GIS_Lat + ",lng: " + owner.myDataRepository.Models[0].GIS_Lon + "},fullscreen: true});";


                }


                // The message layer is drawn only when the filter dialog's Messagesbx is checked;
                // the constructor turns it off when EDS_Text is missing or empty.
                if (fts.Messagesbx.Checked)
                {
                    // Uses the cached list when it has entries, so the database is queried again
                    // only after Refresh empties msgs or an earlier load found nothing.
                    if (msgs == null || msgs.Count == 0) msgs = getOpenMessages(_where);
              

                    foreach (Message theMessage in msgs) // put markers for  messages
                    {
                        // The message id is placed inside JavaScript identifiers (T<id> and
                        // T_<id>_marker), so ids must consist of identifier characters for the
                        // page to run.
                        totalhtml += "\n var T" + theMessage.get_id() + " = {lat: " + theMessage.getLat() + ",lng: " + theMessage.getLon() + "};";
                        
                        // Severities "0", "1" and "2" each have their own 48x48 icon; "3" and any
                        // other value share MessageIcon.png.
                        switch (theMessage.getseverity())
                        {
                            case "0":

                                totalhtml += " \n var T_" + theMessage.get_id() + "_marker = new google.maps.Marker({ position: T" + theMessage.get_id() + ", map: map,label: '', icon: {url: 'c:/DetectorThinClient/Icons/msg0.png',scaledSize: new google.maps.Size(48, 48)}});";
                                break;

                            case "1":

                                totalhtml += " \n var T_" + theMessage.get_id() + "_marker = new google.maps.Marker({ position: T" + theMessage.get_id() + ", map: map,label: '', icon: {url: 'c:/DetectorThinClient/Icons/msg1.png',scaledSize: new google.maps.Size(48, 48)}});";
                                break;
                            case "2":

                                totalhtml += " \n var T_" + theMessage.get_id() + "_marker = new google.maps.Marker({ position: T" + theMessage.get_id() + ", map: map,label: '', icon: {url: 'c:/DetectorThinClient/Icons/msg2.png',scaledSize: new google.maps.Size(48, 48)}});";
                                break;

                            case "3":

                                totalhtml += " \n var T_" + theMessage.get_id() + "_marker = new google.maps.Marker({ position: T" + theMessage.get_id() + ", map: map,label: '', icon: {url: 'c:/DetectorThinClient/Icons/MessageIcon.png',scaledSize: new google.maps.Size(48, 48)}});";
                                break;
                            default:

                                totalhtml += " \n var T_" + theMessage.get_id() + "_marker = new google.maps.Marker({ position: T" + theMessage.get_id() + ", map: map,label: '', icon: {url: 'c:/DetectorThinClient/Icons/MessageIcon.png',scaledSize: new google.maps.Size(48, 48)}});";
                                break;


                        }
                        // The address and event description are passed through InfoWindowText
                        // because they are placed inside a double-quoted JavaScript string.
                        totalhtml += " var infowindow_" + theMessage.get_id() + " = new google.maps.InfoWindow({ ";
                        totalhtml += "  content: \"" + InfoWindowText(theMessage.getAddress()) + " <br /> <br /> Event Details: " + InfoWindowText(theMessage.getEventDescription()) + "\"";
                        totalhtml += "});";
                        // Each marker gets its own click listener that opens the info window built
                        // just above it.
                        totalhtml += "google.maps.event.addListener(T_" + theMessage.get_id() + "_marker, 'click', function()";
                        totalhtml += "{";
                        totalhtml += "  infowindow_" + theMessage.get_id() + ".open(map, T_" + theMessage.get_id() + "_marker);";
                        totalhtml += "});";

                    }
                }

                    // Station markers are written only when the models layer is on, which matches
                    // the position variables declared at the top of initMap.
                    if (fts.Modelsbx.Checked)
                {

                    foreach (ModelProperties theModel in owner.myDataRepository.Models)
                    {
                        // Contains is tested first so stations already known to have messages skip
                        // the database query; stations without messages are queried again on every
                        // build while the messages layer is on.
                        if (fts.Messagesbx.Checked)
                        {
                            if (StationsWithMessages.Contains(theModel.Name) || IsTextMessagePresent(theModel.Name)) textIconFolder = "/Text_NoWhite";
                            else
                                textIconFolder = "";
                        }
                        if (theModel.Name != null && theModel.Name != "")
                        {
                            // In arrow mode, only stations whose names occur in origin_station or
                            // target_station are drawn. This is a substring test, so station 1
                            // also matches a list containing 12. With both lists empty, every
                            // station is drawn.
                            if ((!origin_station.Equals("") && !target_station.Equals("") && (origin_station.Contains(theModel.Name) || target_station.Contains(theModel.Name))) || (origin_station.Equals("") && target_station.Equals("")))
                            {
                                // With Titles on, the marker label shows the station identifier,
                                // including the A prefix for names that start with a digit.
                                if (Titles)
                                {
                                    if (Char.IsNumber(theModel.Name.ToCharArray().ElementAt(0))) tempname = "A" + theModel.Name; else
                                        tempname = theModel.Name;

                                    // Maps AlarmStatus to an icon: 0 poweroff, 1 low, 2 med, 3
                                    // high, 4 comm, 5 ok. For station type 3 with text messages
                                    // and status "2", the URL is
                                    // c:/DetectorThinClient/Icons/ResOut/Text_NoWhite/med.png. Any
                                    // other status uses Regular Station/ok.PNG, whatever the type
                                    // and messages.
                                    switch (theModel.AlarmStatus)
                                    {
                                        case "0":

                                            totalhtml += " \n var " + tempname + "_marker = new google.maps.Marker({ position: " + tempname + ", map: map,label: '" + tempname + "', icon: {url: 'c:/DetectorThinClient/Icons/" + StationTypeFolderName(theModel.StationType) + textIconFolder + "/poweroff.png',scaledSize: new google.maps.Size(48, 70)}});";
                                            break;
                                        case "1":

                                            totalhtml += " \n var " + tempname + "_marker = new google.maps.Marker({ position: " + tempname + ", map: map,label: '" + tempname + "', icon: {url: 'c:/DetectorThinClient/Icons/" + StationTypeFolderName(theModel.StationType) + textIconFolder + "/low.png',scaledSize: new google.maps.Size(48, 70)}});";
                                            break;
                                        case "2":
                                            totalhtml += " \n var " + tempname + "_marker = new google.maps.Marker({ position: " + tempname + ", map: map,label: '" + tempname + "', icon: {url: 'c:/DetectorThinClient/Icons/" + StationTypeFolderName(theModel.StationType) + textIconFolder + "/med.png',scaledSize: new google.maps.Size(48, 70)}});";
                                            break;
                                        case "3":
                                            totalhtml += " \n var " + tempname + "_marker = new google.maps.Marker({ position: " + tempname + ", map: map,label: '" + tempname + "', icon: {url: 'c:/DetectorThinClient/Icons/" + StationTypeFolderName(theModel.StationType) + textIconFolder + "/high.png',scaledSize: new google.maps.Size(48, 70)}});";
                                            break;
                                        case "4":
                                            totalhtml += " \n var " + tempname + "_marker = new google.maps.Marker({ position: " + tempname + ", map: map,label: '" + tempname + "', icon: {url: 'c:/DetectorThinClient/Icons/" + StationTypeFolderName(theModel.StationType) + textIconFolder + "/comm.png',scaledSize: new google.maps.Size(48, 70)}});";
                                            break;
                                        case "5":
                                            totalhtml += " \n var " + tempname + "_marker = new google.maps.Marker({ position: " + tempname + ", map: map,label: '" + tempname + "', icon: {url: 'c:/DetectorThinClient/Icons/" + StationTypeFolderName(theModel.StationType) + textIconFolder + "/ok.PNG',scaledSize: new google.maps.Size(48, 70)}});";
                                            break;
                                        default:
                                            totalhtml += " \n var " + tempname + "_marker = new google.maps.Marker({ position: " + tempname + ", map: map,label: '" + tempname + "', icon: {url: 'c:/DetectorThinClient/Icons/Regular Station/ok.PNG',scaledSize: new google.maps.Size(48, 70)}});";
                                            break;
                                    }
                                }//end true
                                else
                                {
                                    // Same status-to-icon mapping as the labelled branch, but the
                                    // markers carry no label property.
                                    switch (theModel.AlarmStatus)
                                    {
                                        case "0":
                                            totalhtml += " \n var " + tempname + "_marker = new google.maps.Marker({ position: " + tempname + ", map: map, icon: {url: 'c:/DetectorThinClient/Icons/" + StationTypeFolderName(theModel.StationType) + textIconFolder + "/poweroff.png',scaledSize: new google.maps.Size(48, 70)}});";
                                            break;

                                        case "1":

                                            totalhtml += " \n var " + tempname + "_marker = new google.maps.Marker({ position: " + tempname + ", map: map, icon: {url: 'c:/DetectorThinClient/Icons/" + StationTypeFolderName(theModel.StationType) + textIconFolder + "/low.png',scaledSize: new google.maps.Size(48, 70)}});";
                                            break;
                                        case "2":

                                            totalhtml += " \n var " + tempname + "_marker = new google.maps.Marker({ position: " + tempname + ", map: map, icon: {url: 'c:/DetectorThinClient/Icons/" + StationTypeFolderName(theModel.StationType) + textIconFolder + "/med.png',scaledSize: new google.maps.Size(48, 70)}});";
                                            break;
                                        case "3":

                                            totalhtml += " \n var " + tempname + "_marker = new google.maps.Marker({ position: " + tempname + ", map: map, icon: {url: 'c:/DetectorThinClient/Icons/" + StationTypeFolderName(theModel.StationType) + textIconFolder + "/high.png',scaledSize: new google.maps.Size(48, 70)}});";
                                            break;
                                        case "4":

                                            totalhtml += " \n var " + tempname + "_marker = new google.maps.Marker({ position: " + tempname + ", map: map, icon: {url: 'c:/DetectorThinClient/Icons/" + StationTypeFolderName(theModel.StationType) + textIconFolder + "/comm.png',scaledSize: new google.maps.Size(48, 70)}});";
                                            break;
                                        case "5":

                                            totalhtml += " \n var " + tempname + "_marker = new google.maps.Marker({ position: " + tempname + ", map: map, icon: {url: 'c:/DetectorThinClient/Icons/" + StationTypeFolderName(theModel.StationType) + textIconFolder + "/ok.png',scaledSize: new google.maps.Size(48, 70)}});";
                                            break;
                                        default:
                                            totalhtml += " \n var " + tempname + "_marker = new google.maps.Marker({ position: " + tempname + ", map: map, icon: {url: 'c:/DetectorThinClient/Icons/Regular Station/ok.PNG',scaledSize: new google.maps.Size(48, 70)}});";
                                            break;
                                    }
                                }
                                // The info window shows the station photo when
                                // photos/<identifier>.jpg exists on disk, loaded through a path
                                // relative to the Maps folder; otherwise it shows the text "no
                                // image".
                                totalhtml += " var infowindow_" + tempname + " = new google.maps.InfoWindow({ ";
                                if (System.IO.File.Exists("C:\\DetectorThinClient\\photos\\" + tempname + ".jpg")) totalhtml += "  content: '<IMG BORDER=\"0\" height=\"200\" ALIGN=\"Left\" SRC=../photos/" + tempname + ".jpg>' ";
                                else totalhtml += "  content: \"no image\" ";
                                totalhtml += "});";
                                totalhtml += "google.maps.event.addListener(" + tempname + "_marker, 'click', function()";
                                totalhtml += "{";
                                totalhtml += "  infowindow_" + tempname + ".open(map, " + tempname + "_marker);";
                                totalhtml += "});";
                            };// end check if we need to filter the highlight
                        } // end if

                    }

                }
                // Closes initMap and the inline script; the Maps loader script must come after it
                // so that initMap is already defined when the callback fires.
                totalhtml += "\n }";
                totalhtml += "\n </script>";
                totalhtml += "\n <script";
                // Loads the Maps JavaScript API asynchronously with the places library and names
                // initMap as the callback to run once it is ready.
                totalhtml += "\n async defer src = \"https://maps.googleapis.com/maps/api/js?key=YOUR_GOOGLE_MAPS_API_KEY&libraries=places&callback=initMap\" >";
                totalhtml += "\n</script>";
                totalhtml += "\n</body>";
                totalhtml += "\n</html>";

                // The file is written in one call at the very end, so an exception anywhere above
                // leaves the previous Map.html in place.
                File.WriteAllText(mapFile, totalhtml);



                // The title goes back to "Map" only on success; the catch below does not reset it.
                _maoHolder.Text = "Map";

            }




            catch (Exception ex)
            {
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);

            }
            Cursor.Current = Cursors.Default;
        }


        /// <summary>
        /// Resets the map group's caption to "Map", logging any exception.
        /// </summary>
        public void changetitle()
        {
            try
            {
                maoHolder.Text = "Map";

            }
            catch (Exception ex)
            {
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);

            }
        }

        /// <summary>
        /// Every Resize event rebuilds the page and reloads the browser, because the map height is
        /// baked into the HTML; this can include database queries when the message data need
        /// loading.
        /// </summary>
        private void frmMap_Resize(object sender, EventArgs e)
        {
            try
            {
                ShowMap();
            }
            catch (Exception ex)
            {
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);

            }

        }

     

        /// <summary>
        /// Rebuilds the models grid from the repository. Each model that is not Inactive gets a
        /// row, preceded by a grey header row holding the domain name whenever the domain differs
        /// from the previous listed model. j tracks the index of the row just appended so it can be
        /// colored. Example with domains A, A, B: header A, model, model, header B, model, with j
        /// ending at 5.
        /// </summary>
        private void UpdateModelsGrid()
        {
            String currentdomain = "";
            DataGridViewRow row = null;

            int j = 0;
            DataGridViewCell cell = null;
            String[] row1 = new String[5];

            try
            {
                // Clearing first means each call rebuilds the whole list, so a model that turned
                // Inactive disappears from the grid.
                dgModels.Rows.Clear();
                dgModels.Controls.Clear();
                for (int i = 0; i < owner.myDataRepository.Models.Length; i++)
                {
                    // Inactive models get neither a row nor a domain header.
                    if (owner.myDataRepository.Models[i].Status != (int)ModelStatus.Inactive)
                    {
                        // A new array per model, so the header row and the model row do not share
                        // values.
                        row1 = new String[5];
                        // We check for changes in the domain value. We know the models are sorted by domain in the  repository
                        // When domain is changed this means the models are from new domain, so we add a line for the new domain
                        if (currentdomain.Equals(""))
                        {
                            // The first listed model always opens a header row; grouping depends
                            // on models of one domain being adjacent in the repository.
                            currentdomain = owner.myDataRepository.Models[i].Domain;
                            row1[0] = currentdomain;
                            dgModels.Rows.Add(row1);
                            dgModels.Rows[j].DefaultCellStyle.BackColor = Color.LightGray;
                            dgModels.Rows[j].ReadOnly = true;
                            j++;
                          
                        }
                        else
                        {
                            // A header is added only when the domain changes, so a domain that
                            // reappears later in the order gets a second header.
                            if (!(owner.myDataRepository.Models[i].Domain.Equals(currentdomain)))
                            {
                                currentdomain = owner.myDataRepository.Models[i].Domain;
                                row1[0] = currentdomain;
                                dgModels.Rows.Add(row1);
                                dgModels.Rows[j].DefaultCellStyle.BackColor = Color.LightGray;
                              
                                j++;
                            }
                        }
                        // add the new model rows
                        row1[0] = Enum.GetName(typeof(ModelStatus), owner.myDataRepository.Models[i].Status);
                        // A model with a null name makes this line throw; the rebuild stops there
                        // and the grid keeps only the rows added so far.
                        row1[1] = owner.myDataRepository.Models[i].Name.ToString();
                        // Timestamp shown as yyyy/MM/dd HH:mm:ss.
                        row1[2] = owner.myDataRepository.Models[i].LastRecordTimeStamp.ToString("yyyy/MM/dd HH:mm:ss");
                        // Enum.Parse accepts a member name or a numeric string. "3" becomes the
                        // EventSeverityLevel member with value 3, or stays "3" when no member has
                        // that value; text that is neither throws and ends the rebuild.
                        row1[3] = Enum.Parse(typeof(EventSeverityLevel), owner.myDataRepository.Models[i].AlarmStatus.ToString()).ToString();
                        row1[4] = owner.myDataRepository.Models[i].Description;
                        dgModels.Rows.Add(row1);
                        // Alarm statuses 1, 2 and 3 color the row yellow, orange and red; 4, 5 and
                        // anything else keep the default color.
                        switch (owner.myDataRepository.Models[i].AlarmStatus)
                        {
                            case "1":
                              
                                dgModels.Rows[j].DefaultCellStyle.BackColor = Color.Yellow;
                             
                                break;

                            case "2":
                              
                                dgModels.Rows[j].DefaultCellStyle.BackColor = Color.Orange;
                                break;

                            case "3":
                              
                                dgModels.Rows[j].DefaultCellStyle.BackColor = Color.Red;
                                break;
                            case "4":
                              
                                break;
                            case "5":
                              
                                break;
                        }
                        j++;
                     
                    }

                }
            }
            catch (Exception ex)
            {
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);

            }
        }

        /// <summary>
        /// The designer sets the interval to 300000 ms, so this runs every five minutes despite its
        /// name. It remembers the selected row index, refreshes (which clears and refills the
        /// grid), then reselects by position. If rows were added or removed above it, the selection
        /// lands on a different model.
        /// </summary>
        private void tmrOneMinute_Tick(object sender, EventArgs e)
        {
            try
            {
                // -1 marks "nothing selected", so no reselection is attempted after the refresh.
                int index = dgModels.CurrentRow == null ? -1 : dgModels.CurrentRow.Index;
                OneMinuteAction();
                if (index >= 0 && dgModels.Rows.Count > index)
                    dgModels.CurrentCell = dgModels.Rows[index].Cells[0];

            }
            catch (Exception ex)
            {
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);
            }

        }

        /// <summary>
        /// Does nothing unless the refresh check box is checked. The Refresh menu, search and model
        /// start/pause all call this, so with the box cleared none of them rebuilds the map either.
        /// owner.OneMinuteProcess runs first so that the map and grid are built from updated
        /// repository data.
        /// </summary>
        public void OneMinuteAction()
        {
            try
            {
                if (refreshchk.Checked)
                {
                    owner.OneMinuteProcess();
                    maoHolder.Text = "Map - Loading...";
                    buildHTMLMaoFile(maoHolder);
                    UpdateModelsGrid();
                    UpdateServerStatus();
                    // Navigation happens after the file is rewritten and the grid and status are
                    // updated, with Reload to show the new file even when Source was already this
                    // path.
                    web_View.Source = new Uri("c:\\DetectorThinClient\\Maps\\Map.html");
                    web_View.Reload();
                }
            }
            catch (Exception ex)
            {
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);

            }
        }

        /// <summary>
        /// Paints the connection label green or salmon according to LastConnectionStatus and shows
        /// LastConnection as yyyy/MM/dd HH:mm:ss.
        /// </summary>
        private void UpdateServerStatus()
        {
            try
            {
                if (LastConnectionStatus) LastConnectionWithServer.BackColor = Color.LightGreen; else LastConnectionWithServer.BackColor = Color.Salmon;
                LastConnectionWithServer.Text = LastConnection.ToString("yyyy/MM/dd HH:mm:ss");
            }
            catch (Exception ex)
            {
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);
            }
        }

     

        /// <summary>
        /// Rebuilds and reloads the map through ShowMap, logging any exception.
        /// </summary>
        private void mapZoom_Scroll(object sender, EventArgs e)
        {
            try
            {
                ShowMap();
            }
            catch (Exception ex)
            {
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);

            }
        }

      




        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reads the model name from column 1 of the current row, then shows that model's data and
        /// events and recenters the map on it. Domain header rows have no value in column 1, so
        /// clicking one throws here and the error is logged.
        /// </summary>
        private void dgModels_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int i = -1;
            try
            {
                if (dgModels.CurrentRow == null)
                {
                    MessageBox.Show("Please select row.");
                    return;
                }
                int sid = dgModels.CurrentRow.Index;
                string n = dgModels[1, sid].Value.ToString();

                // owner.FromRepo chooses between the in-memory repository and a direct database
                // read for both panels.
                display_model_data(n, owner.myDataRepository.getModelIndex(n), owner.FromRepo);
                display_model_events(n, sid, owner.FromRepo);
                // Linear search by name; only the first match recenters the map, because of the
                // break.
                for (int i1 = 0; i1 < owner.myDataRepository.Models.Length; i1++)
                    if (owner.myDataRepository.Models[i1].Name.Equals(n))
                    {
                        // Coordinates are set just for this one build; if a search text is still
                        // stored from an earlier search, the build also drops the search marker at
                        // this model's position.
                        SearchLat = owner.myDataRepository.Models[i1].GIS_Lat.ToString();
                        SearchLong = owner.myDataRepository.Models[i1].GIS_Lon.ToString();
                        maoHolder.Text = "Map - Loading...";
                        buildHTMLMaoFile(maoHolder);
                        // Cleared right after the build so later rebuilds, such as the timer's, go
                        // back to the default center.
                        SearchLat = "";
                        SearchLong = "";
                        // Navigates directly instead of through OneMinuteAction, so recentering
                        // works even when the refresh box is unchecked.
                        web_View.Source = new Uri("c:\\DetectorThinClient\\Maps\\Map.html");

                        web_View.Reload();

                        break;
                    }

            }
            catch (Exception ex)
            {
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);
                Console.WriteLine(ex.ToString());
            }


        }

        /// <summary>
        /// Fills the events grid for one model. From the repository, it writes one row per alarm in
        /// the model's current event. From the database, it reads the newest-first top row of
        /// ModelEvents with status 1 or 2 from the model's own database and writes one row per
        /// EventDetails/Alarm node. When PendingDetectorsCkb is clear, rows whose TriggerTimeStamp
        /// is null or not later than 2001-01-01 are left out.
        /// </summary>
        private void display_model_events(string modelname, int rowIndex, bool fromrepo)
        {
            int conn = -1;
            string s = "";
            SqlDataReader dr = null;
            bool flag = false;
            string[] row = new String[5];
            try
            {
                modeleventgrid.Rows.Clear();
               if (fromrepo)
                {
                    // An unknown model name gives an index the array lookup below cannot use, and
                    // the resulting exception is logged.
                    int index = owner.myDataRepository.getModelIndex(modelname);

                    for (int i = 0; i < owner.myDataRepository.Models[index].CurrentEvent.EventAlarmDetailsList.Length; i++)
                    {
                        row[0] = owner.myDataRepository.Models[index].CurrentEvent.EventAlarmDetailsList[i].AlarmTypeKey.ToString();
                        row[1] = owner.myDataRepository.Models[index].CurrentEvent.EventAlarmDetailsList[i].Key.ToString();
                        row[2] = owner.myDataRepository.Models[index].CurrentEvent.EventAlarmDetailsList[i].StartTimeStamp.ToString();
                        row[3] = owner.myDataRepository.Models[index].CurrentEvent.EventAlarmDetailsList[i].TriggerTimeStamp.ToString();
                        row[4] = owner.myDataRepository.Models[index].CurrentEvent.EventAlarmDetailsList[i].Description.ToString();

                        modeleventgrid.Rows.Add(row);

                    }
                } else
                {
                    conn = owner.myDBManager.GetFreeDBConn("GetModelCurrentData", modelname);
                    // Records on owner whether a connection to the model database could be
                    // obtained.
                    if (conn == -1) owner.DBIsOpen = false;
                    else owner.DBIsOpen = true;
                    if (PendingDetectorsCkb.Checked)
                        s = "SELECT top 1 EventDetails from ModelEvents with(nolock) where EventStatus = 1 or EventStatus = 2";
                    else
                        s = "SELECT top 1 EventDetails from ModelEvents with(nolock) where (EventStatus = 1 or EventStatus = 2) and TriggerTimeStamp > '2001-01-01 00:00:00'";

                    // A failed query leaves dr unset, so the Read below throws and the catch frees
                    // the connection.
                    flag = owner.myDBManager.GetDataReader(s, conn, ref dr);
                    while (dr.Read())
                    {

                        XmlDocument node = new XmlDocument();
                        node.LoadXml(dr["EventDetails"].ToString());

                        // Child elements are copied into columns by name. The row array is reused
                        // across alarms, so an alarm missing, say, Description shows the previous
                        // alarm's description.
                        foreach (XmlNode x in node.SelectNodes("EventDetails/Alarm"))
                        {
                            foreach (XmlNode x1 in x.ChildNodes)
                            {


                                if (x1.Name.Equals("AlarmTypeKey"))
                                {
                                    row[0] = x1.InnerText.Trim();
                                }
                                if (x1.Name.Equals("Key"))
                                {
                                    row[1] = x1.InnerText.Trim();
                                }
                                if (x1.Name.Equals("StartTimeStamp"))
                                {
                                    row[2] = x1.InnerText.Trim();
                                }
                                if (x1.Name.Equals("TriggerTimeStamp"))
                                {
                                    row[3] = x1.InnerText.Trim();
                                }
                                if (x1.Name.Equals("Description"))
                                {
                                    row[4] = x1.InnerText.Trim();
                                }
                            }
                           // Rows.Add copies the values from the array, so reusing the same array
                           // for the next alarm does not change rows already added.
                           modeleventgrid.Rows.Add(row);
                        }
                    }
                    // Released on the normal path; the catch frees it on the error path, and no
                    // finally covers both.
                    owner.myDBManager.FreeDBConn(conn);

                }
            }
            catch (Exception ex)
            {
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);
                owner.myDBManager.FreeDBConn(conn);

            }
        }
        /// <summary>
        /// Fills the data grid for one model. From the repository, it lists every named variable
        /// with its units and current value to two decimals, so 3.14159 becomes 3.14. From the
        /// database, it takes the latest ModelData row by TimeStamp and shows column 1 raw, then
        /// every non-null column from index 6 onward with units looked up by semantic name. Columns
        /// 2 to 5 are not shown. The finally block always releases the connection, including the
        /// repository path where conn stays -1.
        /// </summary>
        private void display_model_data(string modelname, int modelIndex, bool froprepo)
        {
            int conn = -1;
            string s = "";
            SqlDataReader dr = null;
            bool flag = false;
            string[] row = new String[4];

            try
            {
                try
                {
                    dgModelLastData.Rows.Clear();
                    if (froprepo)
                    {
                        for (int i = 0; i < owner.myDataRepository.Models[modelIndex].Variables.Length; i++)
                        {
                            if (owner.myDataRepository.Models[modelIndex].Variables[i].Name != null)
                            {
                                row[0] = owner.myDataRepository.Models[modelIndex].Variables[i].Name;
                                row[1] = owner.myDataRepository.Models[modelIndex].Variables[i].Units;

                                row[2] = String.Format("{0:0.00}", Convert.ToDouble(owner.myDataRepository.Models[modelIndex].Variables[i].CurrentValue));

                                dgModelLastData.Rows.Add(row);

                            }
                        }

                    }
                   else
                    {
                        // The model name is both part of the connection label and the catalog, the
                        // same per-model database used for events.
                        conn = owner.myDBManager.GetFreeDBConn("GetModelCurrentData" + modelname, modelname);

                        if (conn == -1) owner.DBIsOpen = false;
                        else owner.DBIsOpen = true;
                        // TOP 1 with ORDER BY TimeStamp DESC returns only the most recent sample.
                        s = "SELECT top 1 * from ModelData with(nolock) order by TimeStamp desc";
                        flag = owner.myDBManager.GetDataReader(s, conn, ref dr);
                        while (dr.Read())
                        {

                            if (dr["TimeStamp"] != DBNull.Value) { }
                           
                            if (dr[1] != DBNull.Value)
                            {
                              

                                    row[0] = dr.GetName(1);
                                    // "*" is shown as the units when none are known; for column 1
                                    // no lookup is tried.
                                    row[1] = "*";

                                    row[2] = dr[1].ToString();

                                    dgModelLastData.Rows.Add(row);
                            }
                            // Reading starts at ordinal 6, so the table layout decides which
                            // columns appear; NULL values are skipped.
                            for (int i = 6; i < dr.FieldCount; i++)
                            {
                                // A new array per column so the units placeholder and lookups do
                                // not carry over between columns.
                                row = new String[4];
                                if (dr[i] != DBNull.Value)
                                {
                                    
                                        row[0] = dr.GetName(i);
                                        row[1] = "*";
                                        // A variable matches when its Name or its SemanticName
                                        // equals the semantic name returned for the column; the
                                        // first match supplies the units.
                                        string semanticName = owner.myDataRepository.getVarScemanticName(modelIndex, row[0]);
                                        for (int j = 0; j < owner.myDataRepository.Models[modelIndex].Variables.Length; j++)
                                            if (owner.myDataRepository.Models[modelIndex].Variables[j].Name != null)
                                                if (owner.myDataRepository.Models[modelIndex].Variables[j].SemanticName != null)
                                                    if (semanticName != null)
                                                        if ((owner.myDataRepository.Models[modelIndex].Variables[j].Name.Equals(semanticName)) || (owner.myDataRepository.Models[modelIndex].Variables[j].SemanticName.Equals(semanticName)))
                                                        {
                                                            row[1] = owner.myDataRepository.Models[modelIndex].Variables[j].Units;
                                                            break;

                                                        }
                                        // Values are formatted to two decimals; text that does not
                                        // convert to a number throws and stops the remaining
                                        // columns, with the error logged.
                                        row[2] = String.Format("{0:0.00}", Convert.ToDouble(dr[i].ToString()));

                                        dgModelLastData.Rows.Add(row);
                                }
                            }
                        }

                    }
                }
                catch (Exception ex)
                {
                    owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);

                }
            }
            finally
            {
                // Runs for both sources and after errors, so any connection taken above is
                // released exactly here.
                owner.myDBManager.FreeDBConn(conn);

            }
        }

     

        private void dgModels_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            
        }

      

        #region PopUp menu

        /// <summary>
        /// Handler for the Charts item of the right-click menu. It takes the model name from column
        /// 1 of the current row and finds its index by linear search; with no match, -1 is passed
        /// to the form. The null check on the cell makes clicks on domain header rows return
        /// quietly.
        /// </summary>
        private void Charts_Click(object sender, EventArgs e)
        {
            int index = -1;
            try
            {
                if (dgModels.CurrentRow == null) { MessageBox.Show("Please Select Model for Display"); return; }
                int sid = dgModels.CurrentRow.Index;
                if (dgModels[1, sid].Value == null) return;
                string n = dgModels[1, sid].Value.ToString();
                for (int i = 0; i < owner.myDataRepository.Models.Length; i++)
                    if (owner.myDataRepository.Models[i].Name != null)
                        if (owner.myDataRepository.Models[i].Name.Equals(n))
                        {
                            index = i;
                            break;
                        }
                ChartsForm cf = new ChartsForm(owner, index, n, 0);
                cf.Show();

            }
            catch (Exception ex)
            {
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);

            }
        }

        /// <summary>
        /// Opens the dashboard for the selected model. Unlike Charts, there is no null check, so a
        /// domain header row throws and the error is logged.
        /// </summary>
        private void Dashboard_Click(object sender, EventArgs e)
        {
            int index = -1;
            try
            {
                if (dgModels.CurrentRow == null) { MessageBox.Show("Please Select Model for Display"); return; }
                int sid = dgModels.CurrentRow.Index;
                string n = dgModels[1, sid].Value.ToString();
                for (int i = 0; i < owner.myDataRepository.Models.Length; i++)
                    if (owner.myDataRepository.Models[i].Name != null)
                        if (owner.myDataRepository.Models[i].Name.Equals(n))
                        {
                            index = i;
                            break;
                        }
                GUI.frmDashboard dashboard = new GUI.frmDashboard(owner, n, index);
                dashboard.Show();
            }
            catch (Exception ex)
            {
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);

            }
        }

        /// <summary>
        /// Opens the current-event window for the selected model, resolved by name to a repository
        /// index as in the other menu handlers.
        /// </summary>
        private void Currentevent_Click(object sender, EventArgs e)
        {
            int index = -1;
            try
            {
                if (dgModels.CurrentRow == null) { MessageBox.Show("Please Select Model for Display"); return; }
                int sid = dgModels.CurrentRow.Index;
                string n = dgModels[1, sid].Value.ToString();
                for (int i = 0; i < owner.myDataRepository.Models.Length; i++)
                    if (owner.myDataRepository.Models[i].Name != null)
                        if (owner.myDataRepository.Models[i].Name.Equals(n))
                        {
                            index = i;
                            break;
                        }
                frmCurrentEvent currentEvent = new frmCurrentEvent(owner, n, index);
                currentEvent.Show();

            }
            catch (Exception ex)
            {
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);

            }
        }

        /// <summary>
        /// Opens frmMDDetector for the selected model with final argument 0; Variables_Click opens
        /// the same form class with final argument 1.
        /// </summary>
        private void Rules_Click(object sender, EventArgs e)
        {
            int index = -1;
            try
            {
                if (dgModels.CurrentRow == null) { MessageBox.Show("Please Select Model for Display"); return; }
                int sid = dgModels.CurrentRow.Index;
                string n = dgModels[1, sid].Value.ToString();
                for (int i = 0; i < owner.myDataRepository.Models.Length; i++)
                    if (owner.myDataRepository.Models[i].Name != null)
                        if (owner.myDataRepository.Models[i].Name.Equals(n))
                        {
                            index = i;
                            break;
                        }
                GUI.frmMDDetector mdd = new GUI.frmMDDetector(owner, true, n, index, 0);
                mdd.Show();

            }
            catch (Exception ex)
            {
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);

            }
        }

        /// <summary>
        /// Same lookup as Rules_Click, but passes 1 as the last frmMDDetector argument.
        /// </summary>
        private void Variables_Click(object sender, EventArgs e)
        {
            int index = -1;
            try
            {
                if (dgModels.CurrentRow == null) { MessageBox.Show("Please Select Model for Display"); return; }

                int sid = dgModels.CurrentRow.Index;
                string n = dgModels[1, sid].Value.ToString();
                for (int i = 0; i < owner.myDataRepository.Models.Length; i++)
                    if (owner.myDataRepository.Models[i].Name != null)
                        if (owner.myDataRepository.Models[i].Name.Equals(n))
                        {
                            index = i;
                            break;
                        }
                GUI.frmMDDetector mdd = new GUI.frmMDDetector(owner, true, n, index, 1);
                mdd.Show();

            }
            catch (Exception ex)
            {
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);

            }
        }

        /// <summary>
        /// Opens the alert policy editor for the selected model, passing its name and repository
        /// index (or -1 when the name is not found).
        /// </summary>
        private void Detectors_Click(object sender, EventArgs e)
        {
            int index = -1;
            try
            {
                if (dgModels.CurrentRow == null) { MessageBox.Show("Please Select Model for Display"); return; }
                int sid = dgModels.CurrentRow.Index;
                string n = dgModels[1, sid].Value.ToString();
                for (int i = 0; i < owner.myDataRepository.Models.Length; i++)
                    if (owner.myDataRepository.Models[i].Name != null)
                        if (owner.myDataRepository.Models[i].Name.Equals(n))
                        {
                            index = i;
                            break;
                        }
                frmAlertPolicyManagerEditor apme = new frmAlertPolicyManagerEditor(owner, n, index);
                apme.Show();
            }
            catch (Exception ex)
            {
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);

            }
        }

        /// <summary>
        /// Opens the historical events window for the selected model.
        /// </summary>
        private void HistoricalEvents_Click(object sender, EventArgs e)
        {
            int index = -1;
            try
            {
                if (dgModels.CurrentRow == null) { MessageBox.Show("Please Select Model for Display"); return; }
                int sid = dgModels.CurrentRow.Index;
                string n = dgModels[1, sid].Value.ToString();
                for (int i = 0; i < owner.myDataRepository.Models.Length; i++)
                    if (owner.myDataRepository.Models[i].Name != null)
                        if (owner.myDataRepository.Models[i].Name.Equals(n))
                        {
                            index = i;
                            break;
                        }
                EventsForm eventsform = new EventsForm(owner, n, index);
                eventsform.Show();

            }
            catch (Exception ex)
            {
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);

            }
        }

        /// <summary>
        /// Opens the per-model reports form; note the argument order is (owner, index, name), not
        /// the (owner, name, index) used by several other forms here.
        /// </summary>
        private void reports_Click(object sender, EventArgs e)
        {
            int index = -1;
            try
            {
                if (dgModels.CurrentRow == null) { MessageBox.Show("Please Select Model for Display"); return; }
                int sid = dgModels.CurrentRow.Index;
                string n = dgModels[1, sid].Value.ToString();
                for (int i = 0; i < owner.myDataRepository.Models.Length; i++)
                    if (owner.myDataRepository.Models[i].Name != null)
                        if (owner.myDataRepository.Models[i].Name.Equals(n))
                        {
                            index = i;
                            break;
                        }
                GUI.ReportsForm r = new GUI.ReportsForm(owner, index, n);
                r.Show();

            }
            catch (Exception ex)
            {
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);

            }
        }

        /// <summary>
        /// Opens the data window for the selected model, with arguments ordered (owner, index,
        /// name).
        /// </summary>
        private void Data_Click(object sender, EventArgs e)
        {
            int index = -1;
            try
            {
                if (dgModels.CurrentRow == null) { MessageBox.Show("Please Select Model for Display"); return; }
                int sid = dgModels.CurrentRow.Index;
                string n = dgModels[1, sid].Value.ToString();
                for (int i = 0; i < owner.myDataRepository.Models.Length; i++)
                    if (owner.myDataRepository.Models[i].Name != null)
                        if (owner.myDataRepository.Models[i].Name.Equals(n))
                        {
                            index = i;
                            break;
                        }
                DataForm dataform = new DataForm(owner, index, n);
                dataform.Show();

            }
            catch (Exception ex)
            {
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);

            }
        }

        /// <summary>
        /// Shows the per-model context menu on a right mouse click in the models grid; other
        /// buttons do nothing. A new ContextMenuStrip is built on each right click and replaces
        /// contextMenu1. Every item then works on dgModels.CurrentRow.
        /// </summary>
        private void MyPopupEventHandler(Object sender, MouseEventArgs e)
        {
            MenuStrip ms = new MenuStrip();
            try
            {

                if (e.Button == MouseButtons.Right)
                {
                    contextMenu1 = new ContextMenuStrip();

                    // Each item gets its own Bitmap built from a resource image, its label with an
                    // access key, and the handler that opens the matching window.
                    ToolStripMenuItem toolStripMenuItem_Charts = new ToolStripMenuItem("&Charts", new Bitmap(Properties.Resources.line_chart), new EventHandler(Charts_Click));
                    ToolStripMenuItem toolStripMenuItem_Currentevent = new ToolStripMenuItem("&Current event", new Bitmap(Properties.Resources.alert), new EventHandler(Currentevent_Click));
                    ToolStripMenuItem toolStripMenuItem_Data = new ToolStripMenuItem("&Data", new Bitmap(Properties.Resources.computer), new EventHandler(Data_Click));
                    ToolStripMenuItem toolStripMenuItem_HistoricalEvents = new ToolStripMenuItem("&Historical events", new Bitmap(Properties.Resources.opened_folder), new EventHandler(HistoricalEvents_Click));
                    ToolStripMenuItem toolStripMenuItem_Variables = new ToolStripMenuItem("&Variables", new Bitmap(Properties.Resources.dashboard), new EventHandler(Variables_Click));
                    ToolStripMenuItem toolStripMenuItem_Rules = new ToolStripMenuItem("&Rules", new Bitmap(Properties.Resources.auction), new EventHandler(Rules_Click));
                    ToolStripMenuItem toolStripMenuItem_Detectors = new ToolStripMenuItem("&Detectors", new Bitmap(Properties.Resources.volume_control), new EventHandler(Detectors_Click));
                    ToolStripMenuItem toolStripMenuItem_Reports = new ToolStripMenuItem("&Reports", new Bitmap(Properties.Resources.printer), new EventHandler(reports_Click));
                    ToolStripMenuItem toolStripMenuItem_Dashboard = new ToolStripMenuItem("&Dashboard", new Bitmap(Properties.Resources.dashboard), new EventHandler(Dashboard_Click));
                    ToolStripMenuItem toolStripMenuItem_Start = new ToolStripMenuItem("&Start Model", new Bitmap(Properties.Resources.play), new EventHandler(StartModel));
                    ToolStripMenuItem toolStripMenuItem_Pause = new ToolStripMenuItem("&Pause Model", new Bitmap(Properties.Resources.pause), new EventHandler(PauseModel));
                    ToolStripMenuItem toolStripMenuItem_Parameters = new ToolStripMenuItem("&Parameters", new Bitmap(Properties.Resources.tools), new EventHandler(ParametersModel));
                    // Menu order: the viewing and editing items first, Parameters last among them,
                    // then a separator, then Start and Pause.
                    contextMenu1.Items.Add(toolStripMenuItem_Charts);
                    contextMenu1.Items.Add(toolStripMenuItem_Currentevent);
                    contextMenu1.Items.Add(toolStripMenuItem_Data);
                    contextMenu1.Items.Add(toolStripMenuItem_HistoricalEvents);
                    contextMenu1.Items.Add(toolStripMenuItem_Variables);
                    contextMenu1.Items.Add(toolStripMenuItem_Rules);
                    contextMenu1.Items.Add(toolStripMenuItem_Detectors);
                    contextMenu1.Items.Add(toolStripMenuItem_Reports);
                    contextMenu1.Items.Add(toolStripMenuItem_Dashboard);
                    contextMenu1.Items.Add(toolStripMenuItem_Parameters);
                    contextMenu1.Items.Add(new ToolStripSeparator());
                    contextMenu1.Items.Add(toolStripMenuItem_Start);
                    contextMenu1.Items.Add(toolStripMenuItem_Pause);
                    // The screen cursor position is shifted 100 px left and 200 px up, and the
                    // result is passed to Show as a point relative to dgModels.
                    System.Drawing.Point p = new System.Drawing.Point(Cursor.Position.X - 100, Cursor.Position.Y-200);
                    contextMenu1.Show(dgModels, p);

                }

            }
            catch (Exception ex)
            {
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);

            }

        }

        /// <summary>
        /// Opens the parameters window for the selected model; a domain header row, whose name cell
        /// is null, returns without opening anything.
        /// </summary>
        private void ParametersModel(object sender, EventArgs e)
        {
            int index = -1;
            try
            {
                if (dgModels.CurrentRow == null) { MessageBox.Show("Please Select Model for Display"); return; }

                int sid = dgModels.CurrentRow.Index;
                if (dgModels[1, sid].Value == null) return;
                string n = dgModels[1, sid].Value.ToString();
                for (int i = 0; i < owner.myDataRepository.Models.Length; i++)
                    if (owner.myDataRepository.Models[i].Name != null)
                        if (owner.myDataRepository.Models[i].Name.Equals(n))
                        {
                            index = i;
                            break;
                        }
                frmParameters p = new frmParameters(owner, n, index);
                p.Show();

            }
            catch (Exception ex)
            {
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);

            }
        }

        /// <summary>
        /// Queues a pause command for the selected model by inserting an ExternalCommands row with
        /// CommandCode 4. The confirmation defaults to No. Success means ExeCmd returned true and
        /// inserted at least one row; the map and grid are then refreshed, but only if the refresh
        /// box is checked. With no current row, the first line throws and the error is logged.
        /// </summary>
        private void PauseModel(object sender, EventArgs e)
        {
            int conn = -1;
            int rows = -1;
            try
            {
                int sid = dgModels.CurrentRow.Index;
                string n = dgModels[1, sid].Value.ToString();
                // The model name is placed in a quoted SQL literal with embedded quotes doubled,
                // so a name like ab'c becomes 'ab''c'.
                string cmd = "insert into ExternalCommands(ModelName,CommandCode) values ('" + n.Replace("'", "''") + "',4)";
                DialogResult dialogResult = MessageBox.Show(this, "are you sure you want to pause the model?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (dialogResult == DialogResult.No) return;
                // Uses the one-argument overload, so the catalog is whatever the database manager
                // picks when none is given.
                conn = owner.myDBManager.GetFreeDBConn("pausemodel");
                if (owner.myDBManager.ExeCmd(cmd, conn, ref rows))
                {
                    if (rows == 0)
                    {
                        owner.myDBManager.FreeDBConn(conn);
                        MessageBox.Show("Model Pause failed.");
                        return;
                    }
                    else
                    {
                        owner.myDBManager.FreeDBConn(conn);
                        // Goes through owner.fMap rather than this instance; the refresh happens
                        // only when the refresh box on that form is checked.
                        owner.fMap.OneMinuteAction(); // refresh dgModels status
                    }

                }
                else
                {
                    owner.myDBManager.FreeDBConn(conn);
                    MessageBox.Show("Model Pause failed.");
                    return;
                }


            }
            catch (Exception ex)
            {
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);

            }
        }

        /// <summary>
        /// Same flow as PauseModel but inserts CommandCode 3 and reports "Model start failed." when
        /// the command is not stored.
        /// </summary>
        private void StartModel(object sender, EventArgs e)
        {
            int conn = -1;
            int rows = -1;
            try
            {
                int sid = dgModels.CurrentRow.Index;
                string n = dgModels[1, sid].Value.ToString();
                string cmd = "insert into ExternalCommands(ModelName,CommandCode) values ('" + n.Replace("'", "''") + "',3)";
                DialogResult dialogResult = MessageBox.Show(this, "are you sure you want to start the model?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (dialogResult == DialogResult.No) return;
                conn = owner.myDBManager.GetFreeDBConn("startmodel");
                if (owner.myDBManager.ExeCmd(cmd, conn, ref rows))
                {
                    if (rows == 0)
                    {
                        owner.myDBManager.FreeDBConn(conn);
                        MessageBox.Show("Model start failed.");
                        return;
                    }
                    else
                    {
                        owner.myDBManager.FreeDBConn(conn);
                        owner.fMap.OneMinuteAction(); // refresh dgModels status
                    }

                }
                else
                {
                    owner.myDBManager.FreeDBConn(conn);
                    MessageBox.Show("Model start failed.");
                    return;
                }


            }
            catch (Exception ex)
            {
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);

            }

        }

        #endregion

        /// <summary>
        /// Opens the server reports window. A grid row must be selected even though the row is not
        /// passed to the form.
        /// </summary>
        private void reportsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgModels.CurrentRow == null) { MessageBox.Show("Please Select Model for Display"); return; }
               

                frmServerReports sr = new frmServerReports(owner, 0);
                sr.Show();
            }
            catch (Exception ex)
            {
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);

            }
        }

        /// <summary>
        /// Discards the cached messages, the stations-with-messages list and the arrow lists, then
        /// rebuilds. If the refresh box is unchecked, OneMinuteAction does nothing, so the cleared
        /// state only shows at the next rebuild from another path.
        /// </summary>
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clear empties the same list object that m2st received, so that dialog sees the
            // emptied list too.
            StationsWithMessages.Clear();
            msgs.Clear();
            target_station = "";
            origin_station = "";
            OneMinuteAction();
        }

        /// <summary>
        /// After confirmation, deletes the saved credentials file and ends the process;
        /// Environment.Exit does not return, so the return after it is never reached.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult dr = MessageBox.Show("Are you sure you want to Log out?\nYour credentials will not be saved.", "Question", MessageBoxButtons.YesNo,
MessageBoxIcon.Question);


                if (dr == DialogResult.Yes)
                {
                    // If the delete throws, the exit below is skipped and the error is logged,
                    // leaving the application running.
                    File.Delete(Program.CredentialsFile);

                    System.Environment.Exit(0);
                    return;

                }
                else if (dr == DialogResult.No)
                {

                }
            }
            catch (Exception ex)
            {
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);
            }

        }

        /// <summary>
        /// Closing this window ends the whole process with exit code 0, closing every other window
        /// the client has open.
        /// </summary>
        private void frmMap_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
               
                System.Environment.Exit(0);
            }
            catch (Exception ex)
            {
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);

            }
        }

        /// <summary>
        /// Opens the all-measurements window, with a wait cursor while it is constructed.
        /// </summary>
        private void measurmentsToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                frmAllMeasurements measurments = new frmAllMeasurements(owner);
                measurments.Show();
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);
            
            }
        }

        /// <summary>
        /// Opens the errors center window, with a wait cursor during construction.
        /// </summary>
        private void alarmsCenterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                frmErrorsCenter errorsCenter = new frmErrorsCenter(owner);
                errorsCenter.Show();
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);
               
            }
        }

        /// <summary>
        /// Opens the spatial model view; the constructor disables this menu item when the
        /// SpatialModels database is missing.
        /// </summary>
        private void spatialModelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                GUI.frmSpatialModelView spatialModelView = new GUI.frmSpatialModelView(owner);
                spatialModelView.Show();
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);
                
            }
        }

        private void refreshchk_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void splitContainer1_Panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Sets the search center from the text box and then refreshes. Text of the form lat,lng,
        /// with spaces removed first, is parsed directly: "32.08, 34.78" gives lat 32.08 and lng
        /// 34.78. Anything else is sent to the Google Geocoding XML service, and the first lat and
        /// the first lng elements in the response are used. A network or parse error is logged and
        /// the method returns without refreshing.
        /// </summary>
        public void searchlocation()
        {
            searchtext = textsearch_box.Text;
            string latitude = "";
            double lat;
            string longitude = "";
            double lng;
            StreamReader responseReader = null;

            string[] seperateLatLong = new string[2];
            // format:lat,long

            seperateLatLong = searchtext.Replace(" ",string.Empty).Split(',');
            // At least two parts are needed and only the first two are used, so "1,2,3" centers on
            // 1,2. A single number goes to the geocoder. Parsing uses the current culture's number
            // format.
            if (seperateLatLong.Length > 1 && double.TryParse(seperateLatLong[0], out lat) && double.TryParse(seperateLatLong[1], out lng))
            {

                // The parsed numbers are formatted back to text, and that text is what gets
                // written into the generated JavaScript.
                SearchLong = lng.ToString();
                SearchLat = lat.ToString();


            }
            else
            {
                // The raw search text is placed into the address query parameter as it was typed.
                string url = string.Format("https://maps.googleapis.com/maps/api/geocode/xml?address=" + searchtext + "&key=YOUR_GOOGLE_MAPS_API_KEY");


                // The WebClient is disposed when the block ends, after the response reader has
                // been closed in the finally below.
                using (WebClient Client = new WebClient())
                {

                    try
                {

                     // A failure to open the URL is logged and the method returns, so the previous
                     // search coordinates stay in place.
                     responseReader = new StreamReader(Client.OpenRead(url));


                }
                catch (Exception e)
                {
                    owner.myLogManager.AddLine2LogFile(e.Message, this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);
                    return;
                }

                try
                {
                    XmlTextReader xmlReader = new XmlTextReader(responseReader);
                    // With no resolver, the reader does not fetch external resources referenced by
                    // the response.
                    xmlReader.XmlResolver = null;
                    bool firstLat = false;
                    bool firstLon = false;

                    while (xmlReader.Read())
                    {
                        // Moves back to the element if the reader sits on an attribute; the switch
                        // then looks only at element names.
                        xmlReader.MoveToElement();

                        switch (xmlReader.Name)
                        {

                            case "lat":
                                // Only the first lat element is used; later lat elements in the
                                // response are ignored.
                                if (!firstLat)
                                {
                                    // Read steps into the element's text node, whose Value is the
                                    // number as text.
                                    xmlReader.Read();
                                    latitude = xmlReader.Value;
                                    firstLat = true;

                                }

                                break;


                            case "lng":
                                if (!firstLon)
                                {
                                    xmlReader.Read();
                                    longitude = xmlReader.Value;
                                    firstLon = true;


                                }
                                break;

                        }
                    }
                    // If the response contained no lat or lng, both become empty strings, and
                    // buildHTMLMaoFile falls back to its non-search center.
                    SearchLong = longitude;
                    SearchLat = latitude;
                }
                catch (Exception ed)
                {
                    owner.myLogManager.AddLine2LogFile(ed.Message, this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);
                    return;
                }
                finally
                {
                    // Runs even when the catch returns early, so the response stream is closed on
                    // both paths.
                    responseReader.Close();
                }
            }

            }
            // The map is rebuilt only if the refresh box is checked, because that check is inside
            // OneMinuteAction.
            OneMinuteAction();
        }
        /// <summary>
        /// The Go button runs the search with whatever the text box currently holds, including its
        /// placeholder text.
        /// </summary>
        private void gobutton_Click(object sender, EventArgs e)
        {
            searchlocation();
        }

        /// <summary>
        /// The cursor is reset before ShowDialog so the modal About window shows the normal
        /// pointer.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                GUI.frmHelp help = new GUI.frmHelp();

                Cursor.Current = Cursors.Default;
                help.ShowDialog();

                
            }
            catch (Exception ex)
            {
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);
            }
        }

        /// <summary>
        /// Shows the legend modally, resetting the cursor first for the same reason as in the About
        /// handler.
        /// </summary>
        private void legendToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                GUI.LegendGui lgui = new GUI.LegendGui();
                Cursor.Current = Cursors.Default;
                lgui.ShowDialog();
            }
            catch (Exception ex)
            {
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);
            }
        }

        /// <summary>
        /// Re-reads the selected model's events with the new pending filter. With no current row,
        /// or a domain header row whose name cell is null, an exception is thrown and the user is
        /// asked to choose a model.
        /// </summary>
        private void PendingDetectorsCkb_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                int sid = dgModels.CurrentRow.Index;
            
                if (!dgModels[1, sid].Value.Equals(""))
                {
                    
                    string n = dgModels[1, sid].Value.ToString();
                    display_model_events(n, sid, owner.FromRepo);
                }
                else
                {
                    MessageBox.Show("Choose Model");
                }
            }
            catch(Exception ex) 
            { 
                    MessageBox.Show("Choose Model");
            }

        }

        /// <summary>
        /// Opens the spatial model view modally, logging any exception.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                GUI.frmSpatialModelView spatialModelView = new GUI.frmSpatialModelView(owner);
                spatialModelView.ShowDialog();
            }
            catch (Exception ex)
            {
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);

            }
        }

        /// <summary>
        /// Opens the patterns window with a new PatternsManager; the designer hides this menu item.
        /// Any exception here shows "Choose Model".
        /// </summary>
        private void patternsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                PatternsManager PatternsManager = new PatternsManager(owner);
                frmPatterns frmpatterns = new frmPatterns(owner, PatternsManager);
                frmpatterns.Show();
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Choose Model");
            }
        }

        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {

        }

        /// <summary>
        /// Shows the filter dialog modally. The same fts instance is reused, so check-box states
        /// persist between openings, and changes appear at the next map rebuild.
        /// </summary>
        private void filterMapMessagesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                fts.ShowDialog();
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);

            }
        }

        /// <summary>
        /// Shows the messages-to-sensors dialog modally; the m2st instance is reused across
        /// openings.
        /// </summary>
        private void messagesToSensorsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                m2st.ShowDialog();
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);

            }
        }

        /// <summary>
        /// Opens the manual samples window, with a wait cursor during its construction.
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                frmManualSamples manualSamples;
                manualSamples = new frmManualSamples(owner);
                manualSamples.Show();
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);

            }
        }

        private void maintenanceHistoryToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shows the shared filter dialog. Nothing is rebuilt when it closes, so filter changes
        /// appear at the next timer tick, Refresh, search, grid click or resize.
        /// </summary>
        private void mapFiltersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                fts.ShowDialog();
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);

            }
        }

        /// <summary>
        /// Handler wired to the Messages to Sensors item under EDS Text; it shows the m2st dialog
        /// modally.
        /// </summary>
        private void messagesToSensorsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                m2st.ShowDialog();
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);

            }
        }

        /// <summary>
        /// Shows the customer messages window modally; a new CustomerMessages instance is created
        /// each time.
        /// </summary>
        private void messagesToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                GUI.CustomerMessages m2c = new CustomerMessages(owner);
                m2c.ShowDialog();
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);

            }
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens a new polygon manager window and keeps it in pman1, replacing any reference to an
        /// earlier one.
        /// </summary>
        private void polygonManagerToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                pman1 = new GUI.PolygonsManager(owner);
                pman1.Show();
            }
            catch (Exception ex)
            {
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);

            }
        }
    }
}
