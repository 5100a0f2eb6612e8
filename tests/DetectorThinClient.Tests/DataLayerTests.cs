/*
 * Checks DBManager's pool of connection slots, DataRepository's sorted model list and
 * MDEventClient's reading of open events, against the shared "db" fixture. GetFreeDBConn hands out
 * an int slot, or -1 when it can't connect. The slot is passed to GetDataReader or ExeCmd and
 * given back with FreeDBConn. Failures write a line tagged with the caller's name to today's log,
 * which the log helper reads so tests can find those lines.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace DetectorThinClient.Tests
{
    /// <summary>The connection pool, the models repository and the reading of open events.</summary>
    [Collection("db")]
    public class DataLayerTests
    {
        private readonly Db db;

        public DataLayerTests(Db db)
        {
            this.db = db;
        }

        internal static string log()
        {
            // The log is one file per day, named yyyy-MM-dd.log in LogManager.LogFolder. With no
            // file yet the helper returns "", so callers can still take Substring(before.Length).
            string file = LogManager.LogFolder + DateTime.Now.ToString("yyyy-MM-dd") + ".log";
            return File.Exists(file) ? File.ReadAllText(file) : "";
        }

        [Fact]
        public void GetFreeDBConn_GivesMinusOneAndALogLine_ForAMissingCatalogOrAWrongLogin()
        {
            DBManager manager = db.NewProgram().myDBManager;
            // The first argument is a tag that appears in the log line as "tag: ", and the second
            // is the catalog to open.
            Assert.Equal(-1, manager.GetFreeDBConn("missingCatalogProbe", "NoSuchCatalog"));
            Assert.Contains("missingCatalogProbe: ", log());
            // A manager built with a bad password for the fixture user.
            DBManager wrong = new DBManager(new LogManager(), db.Server, Db.User, "wrong");
            Assert.Equal(-1, wrong.GetFreeDBConn("wrongLoginProbe"));
            Assert.Contains("wrongLoginProbe: ", log());
        }

        [Fact]
        public void Slots_AreGivenBack_FreeingTwiceOrMinusOneIsHarmless_AndAFullPoolGivesMinusOne()
        {
            DBManager manager = db.NewProgram().myDBManager;
            int slot = manager.GetFreeDBConn("a");
            manager.FreeDBConn(slot);
            // Freeing a slot twice, or freeing -1, must not throw.
            manager.FreeDBConn(slot);
            manager.FreeDBConn(-1);
            // The slot freed above is the one handed out next.
            Assert.Equal(slot, manager.GetFreeDBConn("b"));

            // "b" holds one slot, so PoolSize - 1 more fill the pool and the next request gets -1.
            int[] held = Enumerable.Range(1, DBManager.PoolSize - 1).Select(i => manager.GetFreeDBConn("c" + i)).ToArray();
            Assert.DoesNotContain(-1, held);
            Assert.Equal(-1, manager.GetFreeDBConn("full"));
            manager.FreeDBConn(slot);
            foreach (int h in held) manager.FreeDBConn(h);

            // a second free after another thread has taken the slot leaves that thread's connection open
            int other = -1;
            // With every slot freed, a slot taken on another thread gets the same index back.
            Thread thread = new Thread(() => other = manager.GetFreeDBConn("other", "Alpha"));
            thread.Start();
            thread.Join();
            Assert.Equal(slot, other);
            // This free comes from the test's thread after the other thread took the slot. The
            // reader below must still open on that slot.
            manager.FreeDBConn(slot);
            SqlDataReader reader = null;
            Assert.True(manager.GetDataReader("select * from ModelData", other, ref reader));
        }

        [Fact]
        public void GetDataReader_ClosesTheReaderLeftOnItsSlot_AndFailsOnABadSlotOrStatement()
        {
            DBManager manager = db.NewProgram().myDBManager;
            int slot = manager.GetFreeDBConn("reader", "Alpha");
            SqlDataReader first = null, second = null;
            Assert.True(manager.GetDataReader("select * from ModelData", slot, ref first));
            // A second reader on the same slot closes the first one before running.
            Assert.True(manager.GetDataReader("select count(*) as total from ModelEvents", slot, ref second));
            Assert.True(first.IsClosed);
            Assert.True(second.Read());
            // Alpha's catalog holds three events.
            Assert.Equal(3, second["total"]);

            Assert.False(manager.GetDataReader("select * from NoSuchTable", slot, ref second));
            // A failed statement returns false and sets the ref reader to null.
            Assert.Null(second);
            manager.FreeDBConn(slot);
            // A freed slot and -1 both fail, for readers and for ExeCmd alike.
            Assert.False(manager.GetDataReader("select 1", slot, ref second));
            Assert.False(manager.GetDataReader("select 1", -1, ref second));
            int rows = 0;
            Assert.False(manager.ExeCmd("delete from ModelData", -1, ref rows));
        }

        [Fact]
        public void Models_AreSortedByDomainThenName_WithASpareSlotForUnknownNames()
        {
            // Adds a model in domain West to the system catalog. Its name has no catalog behind
            // it.
            db.Exec("MindsetDetectorSystem", "insert into ModelsList(ModelName,Domain,ModelStatus,ModelAlarmStatus) values ('Aaa','West',1,5)");
            try
            {
                DataRepository repository = db.NewProgram().myDataRepository;
                // Sorted by domain and then by name, which puts Aaa between Beta and Gamma. The
                // trailing null entry is a spare.
                Assert.Equal(new[] { "Alpha", "Beta", "Aaa", "Gamma", null }, repository.Models.Select(m => m.Name));
                // An unknown name maps to the spare, the last index.
                Assert.Equal(4, repository.getModelIndex("Nobody"));
                Assert.Equal(3, repository.getModelIndex("Gamma"));

                Assert.Equal("FreeCL", repository.getVarScemanticName(0, "CL"));
                // An unknown variable gives "".
                Assert.Equal("", repository.getVarScemanticName(0, "Nothing"));
                Assert.Equal("NTU", repository.getvarUnits(3, "TU"));
                Assert.Equal(new[] { "ph > 7.9", "cl < 0.35" }, repository.Models[0].Rules.Select(r => r.Logic));
                // a model whose catalog can't be read still has variables that nothing lists
                Assert.Equal(new[] { "" }, repository.Models[2].Variables.Select(v => v.Name));
            }
            finally { db.Exec("MindsetDetectorSystem", "delete from ModelsList where ModelName = 'Aaa'"); }
        }

        [Fact]
        public void MDEventClient_ReadsTheOpenEventsAlarms_AndNothingWhenThereIsNoneOrItCantBeRead()
        {
            Program program = db.NewProgram();
            EventAlarmDetails[] alarms = new MDEventClient(program, "Alpha", 0).EventAlarmDetailsList;
            // Keys of the alarms in Alpha's open event.
            Assert.Equal(new[] { "CL", "PH" }, alarms.Select(a => a.Key));
            Assert.Equal(new DateTime(2026, 12, 4, 9, 0, 0), alarms[0].TriggerTimeStamp);
            Assert.Equal("CL out of range", alarms[0].Description);
            Assert.Equal(1, alarms[0].AlarmTypeKey);
            Assert.Equal(Db.T0.AddDays(34).AddHours(2), new MDEventClient(program, "Alpha", 0).TriggerTimeStamp);

            Assert.Empty(new MDEventClient(program, "Beta", 1).EventAlarmDetailsList);

            // Truncated XML in Gamma's event yields an empty list rather than an exception. The
            // finally block writes the fixture details back.
            db.Exec("Gamma", "update ModelEvents set EventDetails = '<EventDetails><Alarm>' where Id = 3");
            try
            {
                Assert.Empty(new MDEventClient(program, "Gamma", 2).EventAlarmDetailsList);
            }
            finally { db.Exec("Gamma", "update ModelEvents set EventDetails = @p0 where Id = 3", Db.EventXml("CL", "PH")); }
        }
    }
}
