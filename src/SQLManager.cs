/*
 * Reads the whole ModelsList table from the default catalog and copies each row's status, alarm
 * status and last record time onto the repository's matching model. Models are found by name
 * through the repository. A read or conversion error is logged and leaves the rows after it
 * unapplied.
 */
using System;
using System.Data.SqlClient;
using System.Reflection;
using System.Threading;

namespace DetectorThinClient
{
    /// <summary>Keeps the repository's models in step with MindsetDetectorSystem.ModelsList.</summary>
    public class SQLManager
    {
        private Program owner;

        public SQLManager(Program obj)
        {
            owner = obj;
        }

        /// <summary>Re-reads ModelsList and updates each known model's status, alarm status and last record time.</summary>
        public void UpdateModelsStatus()
        {
            int conn = -1;
            SqlDataReader dr = null;
            try
            {
                conn = owner.myDBManager.GetFreeDBConn("UpdateModelsStatus", DBManager.DefaultCatalog);
                if (conn != -1 && owner.myDBManager.GetDataReader("Select * from ModelsList with(nolock)", conn, ref dr))
                {
                    while (dr.Read())
                    {
                        int index = owner.myDataRepository.getModelIndex(dr["ModelName"].ToString());
                        ModelProperties model = owner.myDataRepository.Models[index];
                        // A slot without a name is skipped, so rows land only on named models.
                        if (model.Name == null) continue;
                        model.Status = dr["ModelStatus"] == DBNull.Value ? 0 : Convert.ToInt32(dr["ModelStatus"]);
                        // A NULL status becomes "", which Program.alarmLevel treats as 0.
                        model.AlarmStatus = dr["ModelAlarmStatus"].ToString();
                        // A NULL time keeps the value from the previous read.
                        if (dr["LastRecordTimeStamp"] != DBNull.Value) model.LastRecordTimeStamp = (DateTime)dr["LastRecordTimeStamp"];
                    }
                }
                owner.myDBManager.FreeDBConn(conn);
            }
            catch (Exception exc)
            {
                owner.myDBManager.FreeDBConn(conn);
                owner.myLogManager.AddLine2LogFile(exc.Message, GetType().Name, MethodBase.GetCurrentMethod().Name, 4, Thread.CurrentThread.Name);
            }
        }
    }
}
