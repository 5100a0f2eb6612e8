/*
 * Shared fixture for all database tests. It creates a temporary data folder and loads each
 * catalog's schema script, followed by generated data, through a one-shot run of the SqlServer.dll
 * server with --load. It then starts that server listening on a free loopback port for the life of
 * the test collection. Tests reach the data with Exec and Query and get logged-in programs from
 * NewProgram; because the data comes from the deterministic Value function, tests recompute
 * expected numbers rather than hard-code them. Ui drives WinForms: it calls private handlers and
 * reads private fields through reflection, and it answers modal windows from a timer. Parallel
 * runs are switched off for the whole assembly because the tests share one server, the working
 * directory and fixed output files.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DetectorThinClient;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DetectorThinClient.Tests
{
    /// <summary>
    /// xUnit creates one Db for all test classes marked [Collection("db")] and disposes it after
    /// the last of them.
    /// </summary>
    [CollectionDefinition("db")]
    public class DbCollection : ICollectionFixture<Db> { }

    /// <summary>
    /// The SQL Server stand-in on a free loopback port with a temporary data folder holding the
    /// catalogs of db/ and this fixture's data: models Alpha and Beta (domain East) and Gamma
    /// (domain West), hourly rows over 35 days from T0, one open event on Alpha and Gamma.
    /// The working directory is a temporary folder too, so the program's files land there.
    /// </summary>
    public sealed class Db : IDisposable
    {
        public const string User = "tester";
        public const string Password = "Secret1!";
        public static readonly DateTime T0 = new DateTime(2026, 11, 1);
        /// <summary>
        /// 35 days of hourly rows, which is 840 hours. Hours run from 0 to 839.
        /// </summary>
        public const int Hours = 35 * 24;
        /// <summary>
        /// Each name is also the name of the model's own catalog, loaded from the same Model.sql
        /// schema.
        /// </summary>
        public static readonly string[] ModelNames = { "Alpha", "Beta", "Gamma" };

        /// <summary>
        /// The folder that holds DetectorThinClient.sln, found by walking up from the test
        /// binaries. It is null when no ancestor folder has that file.
        /// </summary>
        public readonly string Root = findRoot();
        public readonly string DataDir;
        public readonly string WorkDir;
        public readonly int Port;
        private readonly Process server;

        public Db()
        {
            // A GUID makes the folder unique to each run. Data and work folders sit side by side
            // inside it.
            string temp = Path.Combine(Path.GetTempPath(), "dtc-tests-" + Guid.NewGuid().ToString("N"));
            DataDir = Path.Combine(temp, "data");
            WorkDir = Path.Combine(temp, "work");
            Directory.CreateDirectory(DataDir);
            Directory.CreateDirectory(WorkDir);
            // Changes the current directory for the whole test process, so files the program
            // writes to relative paths end up in WorkDir.
            Environment.CurrentDirectory = WorkDir;

            // Each load runs the schema script first and the data script after it, so the inserts
            // find their tables. Generated scripts are written into DataDir before they are
            // loaded.
            load("MindsetDetectorSystem", "db/MindsetDetectorSystem.sql", write("system.sql", systemData()));
            foreach (string model in ModelNames)
                load(model, "db/Model.sql", write(model + ".sql", modelData(model)));
            load("EDS_Text", "db/EDS_Text.sql", write("text.sql", textData()));
            load("SpatialModels", "db/SpatialModels.sql", write("spatial.sql",
                "insert into SpatialModel(OriginStation,TargetStation,DelayTime) values ('Alpha','Beta','00:20'),('Beta','Gamma','01:30')"));

            Port = freePort();
            // The long-running server uses the same data folder and credentials that the loads
            // prepared.
            server = start("--data \"" + DataDir + "\" --user " + User + " --password " + Password + " --port " + Port);
            string line;
            // Blocks on standard output until the server prints a line starting with "listening".
            // If output ends first, the process has exited, and its standard error goes into the
            // exception.
            while ((line = server.StandardOutput.ReadLine()) != null && !line.StartsWith("listening")) { }
            if (line == null) throw new InvalidOperationException("SQL Server stand-in did not start: " + server.StandardError.ReadToEnd());
        }

        /// <summary>
        /// Uses SQL Server's host,port form, which the connection strings and Credentials both
        /// take.
        /// </summary>
        public string Server { get { return "127.0.0.1," + Port; } }

        /// <summary>A program logged in to the stand-in, as Main makes it after the login.</summary>
        public Program NewProgram()
        {
            return new Program(new Credentials(User, Password, 0, Server));
        }

        /// <summary>Runs a statement on a catalog with values as @p0, @p1, ...; returns its row count.</summary>
        public int Exec(string catalog, string sql, params object[] values)
        {
            // ExecuteNonQuery returns the number of affected rows.
            using (SqlConnection conn = open(catalog))
                return command(conn, sql, values).ExecuteNonQuery();
        }

        /// <summary>The first column of each row of a query.</summary>
        public List<object> Query(string catalog, string sql, params object[] values)
        {
            // Only column 0 of each row is kept, boxed exactly as the reader returns it. The
            // start/pause test, for instance, compares it with ints.
            List<object> result = new List<object>();
            using (SqlConnection conn = open(catalog))
            using (SqlDataReader dr = command(conn, sql, values).ExecuteReader())
                while (dr.Read()) result.Add(dr[0]);
            return result;
        }

        private SqlConnection open(string catalog)
        {
            SqlConnection conn = new SqlConnection("Server=" + Server + ";Initial Catalog=" + catalog + ";User ID=" + User + ";Password=" + Password);
            conn.Open();
            return conn;
        }

        private static SqlCommand command(SqlConnection conn, string sql, object[] values)
        {
            SqlCommand cmd = new SqlCommand(sql, conn);
            // Parameters are named @p0, @p1, ... in argument order. A null value is sent as
            // DBNull, because an ADO.NET parameter whose Value is null counts as not supplied.
            for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
            return cmd;
        }

        public void Dispose()
        {
            // Kills the server only while it still runs. Any exception is swallowed so that
            // disposing the fixture never throws.
            try { if (!server.HasExited) server.Kill(); } catch (Exception) { }
        }

        private static string findRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (dir != null && !File.Exists(Path.Combine(dir, "DetectorThinClient.sln"))) dir = Path.GetDirectoryName(dir);
            return dir;
        }

        private Process start(string arguments)
        {
            // Searches every build output folder under stubs/SqlServer/bin and takes the most
            // recently written SqlServer.dll. It is run through dotnet with its output streams
            // redirected for reading.
            string dll = Directory.GetFiles(Path.Combine(Root, "stubs/SqlServer/bin"), "SqlServer.dll", SearchOption.AllDirectories)
                .OrderByDescending(File.GetLastWriteTimeUtc).First();
            ProcessStartInfo info = new ProcessStartInfo("dotnet", "\"" + dll + "\" " + arguments);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            return Process.Start(info);
        }

        private void load(string catalog, params string[] scripts)
        {
            // Script paths are resolved against Root unless they are already rooted, as the
            // generated ones under DataDir are. Each path is quoted so that spaces survive.
            Process p = start("--data \"" + DataDir + "\" --load " + catalog + " " + string.Join(" ", scripts.Select(s => "\"" + (Path.IsPathRooted(s) ? s : Path.Combine(Root, s)) + "\"")));
            // Standard error is read to its end before WaitForExit, so a full pipe buffer cannot
            // hold the child while this waits on it.
            string error = p.StandardError.ReadToEnd();
            p.WaitForExit();
            if (p.ExitCode != 0) throw new InvalidOperationException("loading " + catalog + " failed: " + error);
        }

        private string write(string name, string sql)
        {
            string path = Path.Combine(DataDir, name);
            File.WriteAllText(path, sql);
            return path;
        }

        private static int freePort()
        {
            // Port 0 asks the system for any free loopback port. The listener is stopped right
            // away so the server can bind that port.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>
        /// D makes a quoted SQL datetime literal. F prints at most four decimals with the invariant
        /// culture, so 0.5 becomes "0.5" and 1.23456 becomes "1.2346". The tests therefore round
        /// expected values to 4 places.
        /// </summary>
        public static string D(DateTime t) { return "'" + t.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'"; }
        private static string F(double v) { return v.ToString("0.####", CultureInfo.InvariantCulture); }

        /// <summary>The value of variable PH, CL, CO or TU, or of RelativeSimilarity, Topology, Distance or BM, at hour h of a model's data.</summary>
        public static double Value(string variable, int h)
        {
            // Any unlisted name, TU among them, takes the default branch. For example, at h = 839
            // Topology is 839 % 7 / 5.0 = 6 / 5.0 = 1.2, and Distance is 1 + 839 % 5 = 5.
            switch (variable)
            {
                case "RelativeSimilarity": return 0.5 + 0.6 * Math.Sin(h / 10.0);
                case "Topology": return h % 7 / 5.0;
                case "Distance": return 1 + h % 5;
                case "BM": return 3 * Math.Abs(Math.Sin(h / 9.0));
                case "PH": return 7.5 + 0.5 * Math.Sin(h / 12.0);
                case "CL": return 0.5 + 0.2 * Math.Cos(h / 8.0);
                case "CO": return 550 + 100 * Math.Sin(h / 24.0);
                default: return 0.8 + 0.6 * Math.Sin(h / 5.0);
            }
        }

        /// <summary>
        /// The timestamp of the last hourly row, T0 plus 839 hours. It is also each model's
        /// LastRecordTimeStamp in ModelsList.
        /// </summary>
        public static DateTime LastRecord { get { return T0.AddHours(Hours - 1); } }

        private static string systemData()
        {
            // The models get ModelAlarmStatus 2, 5 and 1 and StationType 1, 2 and 5. The window
            // tests expect Alpha to show as Medium, Beta as OK and Gamma as Low.
            return "insert into ModelsList(ModelName,Domain,Description,ModelStatus,ModelAlarmStatus,GIS_Lat,GIS_Lon,StationType,LastRecordTimeStamp) values " +
                "('Alpha','East','Alpha station',1,2,32.1,34.8,1," + D(LastRecord) + ")," +
                "('Beta','East','Beta station',1,5,32.2,34.9,2," + D(LastRecord) + ")," +
                "('Gamma','West','Gamma station',1,1,31.5,34.5,5," + D(LastRecord) + ")";
        }

        public static string EventXml(params string[] keys)
        {
            // Adds one Alarm element per key, each with type key 1, the same start and trigger
            // timestamps, and the description "<key> out of range" that the alarm grid and report
            // display.
            StringBuilder xml = new StringBuilder("<EventDetails>");
            foreach (string key in keys)
                xml.Append("<Alarm><AlarmTypeKey>1</AlarmTypeKey><Key>" + key + "</Key><StartTimeStamp>2026-12-04 08:00:00</StartTimeStamp>" +
                    "<TriggerTimeStamp>2026-12-04 09:00:00</TriggerTimeStamp><Description>" + key + " out of range</Description></Alarm>");
            return xml.Append("</EventDetails>").ToString();
        }

        private static string modelData(string model)
        {
            StringBuilder sql = new StringBuilder();
            List<string> data = new List<string>(), multi = new List<string>(), density = new List<string>();
            for (int h = 0; h < Hours; h++)
            {
                // For each hour, ModelData gets one row with AlarmStatus and UserTag set to 0 plus
                // the four variable values. ModelMulti gets a row with Combination '*' and
                // Similarity h % 100.
                DateTime t = T0.AddHours(h);
                // RelativeSimilarity, Topology and Distance, alike in ModelData and ModelMulti
                string scores = F(Value("RelativeSimilarity", h)) + "," + F(Value("Topology", h)) + "," + F(Value("Distance", h));
                data.Add("(" + D(t) + "," + scores + ",0,0," +
                    F(Value("PH", h)) + "," + F(Value("CL", h)) + "," + F(Value("CO", h)) + "," + F(Value("TU", h)) + ")");
                multi.Add("(" + D(t) + ",'*'," + (h % 100) + "," + scores + "," +
                    F(2 + Math.Sin(h / 6.0)) + "," + F(Value("BM", h)) + "," + F(h % 11) + "," + F(h % 13) + ")");
            }
            // Fifty density rows, sampling the variables at every seventh hour (0, 7, ..., 343),
            // with RelativeSimilarity running 0, 2, ..., 98.
            for (int i = 0; i < 50; i++)
                density.Add("(" + F(Value("PH", i * 7)) + "," + F(Value("CL", i * 7)) + "," + F(Value("CO", i * 7)) + "," + F(Value("TU", i * 7)) + "," + F(i * 2) + ")");
            sql.AppendLine("insert into ModelData(TimeStamp,RelativeSimilarity,Topology,Distance,AlarmStatus,UserTag,PH,CL,CO,TU) values " + string.Join(",", data));
            // GO lines split the script into batches, in the manner of SQL Server scripts.
            sql.AppendLine("GO");
            sql.AppendLine("insert into ModelMulti(TimeStamp,Combination,Similarity,RelativeSimilarity,Topology,Distance,BADDistance,BM,PR,LH) values " + string.Join(",", multi));
            sql.AppendLine("GO");
            sql.AppendLine("insert into ModelDensity(PH,CL,CO,TU,RelativeSimilarity) values " + string.Join(",", density));
            sql.AppendLine("GO");
            sql.AppendLine("insert into ModelAlertPolicy(AlarmTypeKey,P1) values (1,1.0),(128,2.5),(256,3.0)");
            sql.AppendLine("GO");
            // Four variables in the order PH, CL, CO, TU, each with units and user limits. This
            // gives the four measurement rows per model.
            sql.AppendLine("insert into ModelVariables(Name,SemanticName,Units,VarRole,UserLow,UserHigh) values " +
                "('PH','pH','pH',1,6.5,8.5),('CL','FreeCL','mg/l',1,0.2,0.8),('CO','Conductivity','uS/cm',1,300,800),('TU','Turbidity','NTU',1,0,1.5)");
            sql.AppendLine("GO");
            sql.AppendLine("insert into ModelRules(Logic) values ('ph > 7.9'),('cl < 0.35')");
            sql.AppendLine("GO");
            // Five samples for i = 0 to 4, on day 30 + i at 10:00 with SampleCount i + 1. For
            // example, i = 4 gives day 34, count 5 and pH 7.8.
            sql.AppendLine("insert into ManualQualitySamples(TimeStamp,SampleCount,FreeCL,TotalCL,Turbidity,pH,Conductivity) values " +
                string.Join(",", Enumerable.Range(0, 5).Select(i => "(" + D(T0.AddDays(30 + i).AddHours(10)) + "," + (i + 1) + "," + F(0.4 + i * 0.05) + "," + F(0.6 + i * 0.05) + "," + F(0.5 + i * 0.1) + "," + F(7.4 + i * 0.1) + "," + F(500 + i * 10) + ")")));
            sql.AppendLine("GO");
            // events: 1 and 2 closed (one classified), 3 open on Alpha and Gamma
            string closed = "insert into ModelEvents(Id,EventStatus,Severity,PendingTimeStamp,TriggerTimeStamp,CloseTimeStamp,LastUpdateTimeStamp,EventDetails,UserClassification,SystemClassification,EventGroupClassification) values " +
                "(1,5,2," + D(T0.AddDays(32)) + "," + D(T0.AddDays(32).AddHours(1)) + "," + D(T0.AddDays(32).AddHours(5)) + "," + D(T0.AddDays(32).AddHours(5)) + ",'" + EventXml("CL") + "',2,2,1)," +
                "(2,7,1," + D(T0.AddDays(33)) + "," + D(T0.AddDays(33).AddHours(1)) + "," + D(T0.AddDays(33).AddHours(3)) + "," + D(T0.AddDays(33).AddHours(3)) + ",'" + EventXml("TU") + "',0,3,0)";
            // Only Alpha (severity 2) and Gamma (severity 1) get event 3. It has a trigger time, a
            // null close time, and CL and PH alarms.
            if (model != "Beta")
                closed += ",(3,2," + (model == "Alpha" ? 2 : 1) + "," + D(T0.AddDays(34)) + "," + D(T0.AddDays(34).AddHours(2)) + ",null," + D(T0.AddDays(34).AddHours(2)) + ",'" + EventXml("CL", "PH") + "',0,0,0)";
            sql.AppendLine(closed);
            return sql.ToString();
        }

        private static string textData()
        {
            // Text data: one raw message, two history messages related to Alpha and Gamma, and one
            // polygon of three points. Batches are separated by GO lines.
            return "insert into RawMessages(Id,TimeStamp,Text) values (1," + D(T0.AddDays(34)) + ",'Brown water reported')\nGO\n" +
                "insert into HistoryMessages(Id,Lat,Lon,TimeStamp_Reporting,TimeStamp_Start,TimeStamp_End,DataSource,Address,EventDescription,RelatedTo,Category,Severity) values " +
                "(1,32.11,34.81," + D(T0.AddDays(34)) + "," + D(T0.AddDays(34)) + ",null,'Call center','1 Main St','Brown water','Alpha','Color',2)," +
                "(2,31.51,34.51," + D(T0.AddDays(34)) + "," + D(T0.AddDays(34)) + ",null,'App','2 Side St','Bad taste','Gamma','Taste',3)\nGO\n" +
                "insert into Polygons(Name,Points) values ('Zone A','32.1 34.8,32.2 34.8,32.2 34.9')";
        }
    }

    /// <summary>
    /// Runs code that may show message boxes or dialogs on this thread. Each message box shown
    /// meanwhile is recorded by its text and answered with the given result; each other modal
    /// window is handed once to onDialog, which must close it (a DialogResult closes it).
    /// </summary>
    public static class Ui
    {
        public static List<string> Messages(Action action, DialogResult answer = DialogResult.OK, Action<Form> onDialog = null)
        {
            List<string> seen = new List<string>();
            HashSet<Form> handled = new HashSet<Form>();
            // A WinForms timer ticks on this thread's message loop. A message box or ShowDialog
            // started by action keeps that loop running, so a tick can answer the window while
            // action is still blocked inside it.
            using (Timer timer = new Timer())
            {
                timer.Interval = 50;
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        // Skips windows that are not modal, not visible, or already answered.
                        // handled ensures each form is answered only once, even if it stays open
                        // over later ticks.
                        if (!form.Modal || !form.Visible || handled.Contains(form)) continue;
                        if (form.GetType().Name.Contains("MessageBox"))
                        {
                            FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                            // Reads the private msgbox_text field when the form type has one;
                            // otherwise it falls back to the window caption.
                            seen.Add(text == null ? form.Text : (string)text.GetValue(form));
                            form.DialogResult = answer;
                        }
                        else if (onDialog != null) onDialog(form);
                        else form.DialogResult = DialogResult.Cancel;
                        handled.Add(form);
                    }
                };
                timer.Start();
                // The timer is disposed when action returns, so no tick runs afterwards. The
                // returned list holds message texts in the order they were seen.
                action();
            }
            return seen;
        }

        /// <summary>Shows a window and lets it handle its pending messages (its Load event among them).</summary>
        public static T Show<T>(T form) where T : Form
        {
            form.Show();
            // DoEvents handles the window's queued messages before returning, so the Load handler
            // and other showing work have finished.
            Application.DoEvents();
            return form;
        }

        /// <summary>Calls a private method of an object, as the window's own event wiring would.</summary>
        public static object Call(object target, string method, params object[] args)
        {
            // Looks the method up by name alone, so an overloaded name would not resolve to one
            // method.
            MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        /// <summary>A private field of an object (a designer control, for instance).</summary>
        public static T Field<T>(object target, string name)
        {
            // A wrong name leaves GetField returning null, so the GetValue call throws.
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }
    }
}
