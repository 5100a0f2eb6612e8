using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Windows.Forms;
using DetectorThinClient.GUI.General;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("DetectorThinClient.Tests")]

namespace DetectorThinClient
{
    /// <summary>
    /// The program: logs in, loads the models, keeps them fresh on a background thread and runs the
    /// main map window. Every window reaches the managers through it.
    /// </summary>
    public class Program
    {
        public const string RootFolder = "C:\\DetectorThinClient\\";
        public const string CredentialsFile = RootFolder + "Servers\\Connection.bin";
        private static readonly string[] folders = { "Alarms", "Maps", "Icons", "Servers", "Logs" };

        public LogManager myLogManager;
        public DBManager myDBManager;
        public SQLManager mySQLManager;
        public DataRepository myDataRepository;
        public frmMap fMap;

        public bool FromRepo = false;
        public bool DBIsOpen = false;

        // a chart asked for by a new alarm, shown by frmMap.OpenRequestedChart and by an open ChartsViewer
        public bool RequestForChart = false;
        public DateTime RequestForChartDateTime;
        public List<string> AlarmingVars = new List<string>();
        public int RequestedChartModelIndex;
        public string RequestedChartModelName;
        // the alarm statuses that OneMinuteProcess saw at its previous run, whatever the background
        // reader has read since; before its first run, those the models were loaded with
        private Dictionary<string, string> seenAlarms;

        internal Program(Credentials credentials)
        {
            foreach (string folder in folders) Directory.CreateDirectory(RootFolder + folder);
            myLogManager = new LogManager();
            myDBManager = new DBManager(myLogManager, credentials.getServer(), credentials.getUsername(), credentials.getpassword());
            mySQLManager = new SQLManager(this);
            myDataRepository = new DataRepository(this);
            seenAlarms = alarmStatuses();
        }

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Credentials credentials = readCredentials();
            if (credentials == null)
            {
                frmLogin login = new frmLogin();
                if (login.ShowDialog() != DialogResult.OK) return;
                credentials = login.credentials;
                saveCredentials(credentials);
            }
            Program program = new Program(credentials);
            Thread reader = new Thread(new AsyncDataReader(program).get_data);
            reader.IsBackground = true;
            reader.Name = "AsyncDataReader";
            reader.Start();
            program.fMap = new frmMap(program);
            Application.Run(program.fMap);
        }

        /// <summary>The saved login, or null when there is none.</summary>
        internal static Credentials readCredentials()
        {
            if (!File.Exists(CredentialsFile)) return null;
            using (FileStream stream = File.OpenRead(CredentialsFile))
                return (Credentials)new BinaryFormatter().Deserialize(stream);
        }

        internal static void saveCredentials(Credentials credentials)
        {
            Directory.CreateDirectory(RootFolder + "Servers");
            using (FileStream stream = File.Create(CredentialsFile))
                new BinaryFormatter().Serialize(stream, credentials);
        }

        /// <summary>
        /// One refresh pass for the main window's timer: reads the data once, notes when the
        /// database last answered, and asks for a chart of a model whose alarm has risen to 1-3
        /// since its previous run.
        /// </summary>
        public void OneMinuteProcess()
        {
            int conn = -1;
            try
            {
                new AsyncDataReader(this).get_data_once();
                Dictionary<string, string> before = seenAlarms;
                seenAlarms = alarmStatuses();

                conn = myDBManager.GetFreeDBConn("OneMinuteProcess");
                fMap.LastConnectionStatus = conn != -1;
                if (conn != -1) fMap.LastConnection = DateTime.Now;
                myDBManager.FreeDBConn(conn);

                for (int i = 0; i < myDataRepository.Models.Length; i++)
                {
                    ModelProperties model = myDataRepository.Models[i];
                    string old;
                    if (model.Name == null || !before.TryGetValue(model.Name, out old)) continue;
                    if (alarmLevel(seenAlarms[model.Name]) <= alarmLevel(old)) continue;
                    RequestedChartModelName = model.Name;
                    RequestedChartModelIndex = i;
                    RequestForChartDateTime = DateTime.Now;
                    AlarmingVars = new List<string>();
                    if (model.CurrentEvent != null)
                    {
                        if (model.CurrentEvent.TriggerTimeStamp.Year > 1950) RequestForChartDateTime = model.CurrentEvent.TriggerTimeStamp;
                        foreach (EventAlarmDetails alarm in model.CurrentEvent.EventAlarmDetailsList) AlarmingVars.Add(alarm.Key);
                    }
                    RequestForChart = true;
                    fMap.OpenRequestedChart();
                }
            }
            catch (Exception exc)
            {
                myDBManager.FreeDBConn(conn);
                myLogManager.AddLine2LogFile(exc.Message, GetType().Name, MethodBase.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);
            }
        }

        /// <summary>Model name -> the alarm status it holds now.</summary>
        private Dictionary<string, string> alarmStatuses()
        {
            Dictionary<string, string> statuses = new Dictionary<string, string>();
            foreach (ModelProperties model in myDataRepository.Models)
                if (model.Name != null) statuses[model.Name] = model.AlarmStatus;
            return statuses;
        }

        /// <summary>1-3 for an alarm of that severity, 0 for any other status.</summary>
        private static int alarmLevel(string alarmStatus)
        {
            int level;
            return int.TryParse(alarmStatus, out level) && level >= (int)EventSeverityLevel.Low && level <= (int)EventSeverityLevel.High ? level : 0;
        }
    }
}
