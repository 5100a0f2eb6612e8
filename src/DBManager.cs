using System;
using System.Data.SqlClient;
using System.Reflection;
using System.Threading;

namespace DetectorThinClient
{
    /// <summary>
    /// A fixed pool of SQL Server connections. A caller takes a slot with GetFreeDBConn, runs its
    /// statements on it and gives it back with FreeDBConn. The background reader and the windows use
    /// the pool at the same time, so the slots are guarded by a lock.
    /// </summary>
    public class DBManager
    {
        public const string DefaultCatalog = "MindsetDetectorSystem";
        public const int PoolSize = 64;
        /// <summary>A slot held longer than this may be taken back when no slot is free.</summary>
        public static readonly TimeSpan ReclaimAfter = TimeSpan.FromMinutes(1);

        public string ServerName;
        public string UserName;
        public string Password;

        private readonly LogManager myLogManager;
        private readonly object poolLock = new object();
        private readonly SqlConnection[] connections = new SqlConnection[PoolSize];
        private readonly SqlDataReader[] readers = new SqlDataReader[PoolSize];
        private readonly bool[] busy = new bool[PoolSize];
        private readonly DateTime[] takenAt = new DateTime[PoolSize];
        private readonly int[] holders = new int[PoolSize];

        public DBManager(LogManager logManager, string serverName, string userName, string password)
        {
            myLogManager = logManager;
            ServerName = serverName;
            UserName = userName;
            Password = password;
        }

        public int GetFreeDBConn(string callerTag)
        {
            return GetFreeDBConn(callerTag, DefaultCatalog);
        }

        /// <summary>
        /// Opens a connection to the catalog and returns its slot, or -1 (logged) when no slot is
        /// free or the connection can't be opened.
        /// </summary>
        public int GetFreeDBConn(string callerTag, string catalog)
        {
            int slot = -1;
            try
            {
                lock (poolLock)
                {
                    slot = Array.IndexOf(busy, false);
                    if (slot == -1)
                    {
                        // every slot is taken: take back the one held longest, if it was left over
                        for (int i = 0; i < PoolSize; i++)
                            if (DateTime.Now - takenAt[i] > ReclaimAfter && (slot == -1 || takenAt[i] < takenAt[slot]))
                                slot = i;
                        if (slot == -1)
                        {
                            myLogManager.AddLine2LogFile("No free connection for " + callerTag, GetType().Name, MethodBase.GetCurrentMethod().Name, 2, Thread.CurrentThread.Name);
                            return -1;
                        }
                        close(slot);
                    }
                    busy[slot] = true;
                    takenAt[slot] = DateTime.Now;
                    holders[slot] = Thread.CurrentThread.ManagedThreadId;
                }
                SqlConnection conn = new SqlConnection("Server=" + ServerName + ";Initial Catalog=" + catalog + ";User ID=" + UserName + ";Password=" + Password + ";Connection Timeout=15");
                conn.Open();
                connections[slot] = conn;
                return slot;
            }
            catch (Exception exc)
            {
                myLogManager.AddLine2LogFile(callerTag + ": " + exc.Message, GetType().Name, MethodBase.GetCurrentMethod().Name, 2, Thread.CurrentThread.Name);
                FreeDBConn(slot);
                return -1;
            }
        }

        /// <summary>
        /// Runs the query on the slot's connection, closing a reader still open there first.
        /// Returns false (logged) on any error.
        /// </summary>
        public bool GetDataReader(string sql, int connIndex, ref SqlDataReader reader, params SqlParameter[] parameters)
        {
            try
            {
                reader = command(sql, connIndex, parameters).ExecuteReader();
                readers[connIndex] = reader;
                return true;
            }
            catch (Exception exc)
            {
                reader = null;
                myLogManager.AddLine2LogFile(exc.Message + " [" + sql + "]", GetType().Name, MethodBase.GetCurrentMethod().Name, 2, Thread.CurrentThread.Name);
                return false;
            }
        }

        /// <summary>Runs a command on the slot's connection; rowsAffected gets its row count.</summary>
        public bool ExeCmd(string sql, int connIndex, ref int rowsAffected, params SqlParameter[] parameters)
        {
            try
            {
                rowsAffected = command(sql, connIndex, parameters).ExecuteNonQuery();
                return true;
            }
            catch (Exception exc)
            {
                myLogManager.AddLine2LogFile(exc.Message + " [" + sql + "]", GetType().Name, MethodBase.GetCurrentMethod().Name, 2, Thread.CurrentThread.Name);
                return false;
            }
        }

        /// <summary>
        /// Closes the slot's reader and connection; -1, a slot already free and a slot that another
        /// thread has taken since (a second free from a catch block) are ignored.
        /// </summary>
        public void FreeDBConn(int connIndex)
        {
            if (connIndex < 0 || connIndex >= PoolSize) return;
            lock (poolLock)
            {
                if (holders[connIndex] != Thread.CurrentThread.ManagedThreadId) return;
                close(connIndex);
                busy[connIndex] = false;
            }
        }

        private SqlCommand command(string sql, int connIndex, SqlParameter[] parameters)
        {
            if (connIndex < 0 || connIndex >= PoolSize || !busy[connIndex] || connections[connIndex] == null)
                throw new InvalidOperationException("Connection " + connIndex + " is not open.");
            closeReader(connIndex);
            SqlCommand cmd = new SqlCommand(sql, connections[connIndex]);
            cmd.CommandTimeout = 60;
            cmd.Parameters.AddRange(parameters);
            return cmd;
        }

        private void closeReader(int slot)
        {
            SqlDataReader reader = readers[slot];
            readers[slot] = null;
            try
            {
                if (reader != null && !reader.IsClosed) reader.Close();
            }
            catch (Exception) { }
        }

        private void close(int slot)
        {
            closeReader(slot);
            SqlConnection conn = connections[slot];
            connections[slot] = null;
            try
            {
                if (conn != null) conn.Close();
            }
            catch (Exception) { }
        }
    }
}
