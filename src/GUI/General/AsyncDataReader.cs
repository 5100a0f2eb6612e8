/*
 * Pulls alarm statuses and the latest variable values for each configured model from SQL Server
 * into the owner's data repository, either in a single pass or in an endless ten-minute polling
 * loop. Each pass runs the same steps in order: refresh model status through the SQL manager, read
 * the alarm list on a connection from the default catalog, copy each model's newest ModelData row
 * into its variables on a connection requested under that model's name, then rebuild each model's
 * current event from the alarm dictionary. Connections are borrowed by index from the DB manager
 * and handed back after each query.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Data.SqlClient;

namespace DetectorThinClient.GUI.General
{
    public class AsyncDataReader
	{
        /// <summary>
        /// Program whose SQL manager, DB manager, repository and log manager every read and write
        /// goes through; set once by the constructor.
        /// </summary>
        Program owner;
        public AsyncDataReader(Program obj)
		{
            owner = obj;
		}

        /// <summary>
        /// Runs one refresh pass; any exception ends the pass, is logged and does not propagate, so
        /// callers cannot tell success from failure.
        /// </summary>
        public void get_data_once()
		{
            // The code treats -1 as "no connection held" and checks it before every query and
            // release.
            int conn = -1;
            SqlDataReader dReader = null;
			// with(nolock) reads without taking shared locks, so it does not wait on writers but
			// may see uncommitted rows; only models with ModelStatus above 0 are returned.
			string sql = "Select * from ModelsList with(nolock) where ModelStatus > 0 order by Domain asc, modelname asc";
			string temp_modelName, temp_alarm;
            int tempModelIndex = -1;
            string varName = "";
            string varValue = "";
            int i = 0;
            try
			{
                // update models list
                owner.mySQLManager.UpdateModelsStatus();
                // update alarms
                conn = owner.myDBManager.GetFreeDBConn("getModelAlarmsStatus", DBManager.DefaultCatalog);
                if (conn != -1)
                {
                    // GetDataReader hands the reader back through the ref argument; both its bool
                    // result and a null check guard the read.
                    if (owner.myDBManager.GetDataReader(sql, conn, ref dReader))
                    {
                        if (dReader != null)
                        {
                            if (dReader.HasRows)
                            {
                                while (dReader.Read())
                                {
                                    temp_modelName = dReader["ModelName"].ToString();
                                    temp_alarm = dReader["ModelAlarmStatus"].ToString();

                                    tempModelIndex = owner.myDataRepository.getModelIndex(temp_modelName);
                                    // A slot with a null Name has no config entry, so only its
                                    // AlarmStatus is skipped; the alarm dictionary below is still
                                    // updated for it.
                                    if (owner.myDataRepository.Models[tempModelIndex].Name != null)
                                    {// in case the model exist in config file
                                        owner.myDataRepository.Models[tempModelIndex].AlarmStatus = temp_alarm;
                                    }
                                    // Update models alarm statues
                                    if (owner.myDataRepository.ModelsAlarms.ContainsKey(temp_modelName))
                                    {
                                        // Remove followed by Add replaces the entry, because
                                        // Dictionary.Add throws on a duplicate key; if a model
                                        // appears in two rows, the later row's status wins.
                                        owner.myDataRepository.ModelsAlarms.Remove(temp_modelName);
                                    }
                                    owner.myDataRepository.ModelsAlarms.Add(temp_modelName, temp_alarm);
                                }
                            }
                        }
                    }
                    // The connection is released only when one was obtained; on an exception the
                    // catch block releases whichever index conn held last.
                    owner.myDBManager.FreeDBConn(conn);
                }

                // update models data
                sql = "select top 1 * from ModelData order by TimeStamp desc";
                // Every named model gets its own connection, requested with the model name where
                // the alarm query passed the default catalog, and the newest ModelData row by
                // TimeStamp is read from it.
                for (int j = 0; j < owner.myDataRepository.Models.Length; j++)
                {
                    if (owner.myDataRepository.Models[j].Name != null)
                    {// if the model is not found in Models list (there isnt config file), null exception is thrown
                        conn = owner.myDBManager.GetFreeDBConn("GETMODELLASTDATA_" + owner.myDataRepository.Models[j].Name, owner.myDataRepository.Models[j].Name);
                        if (conn != -1)
                        {
                            // Reset so that a reader left over from the alarm query or from the
                            // previous model is not read again when GetDataReader does not assign
                            // a new one.
                            dReader = null;
                            if (owner.myDBManager.GetDataReader(sql, conn, ref dReader))
                            {
                                if (dReader != null)
                                {
                                    if (dReader.HasRows)
                                    {
                                        // Only the newest row comes back; the first six columns
                                        // are skipped, and every later column is treated as a
                                        // variable value matched to the model's variables by
                                        // column name.
                                        while (dReader.Read())
                                        {
                                            // Add Model Variables Values to the current models variables
                                            for (i = 6; i < dReader.FieldCount; i++)
                                            {
                                                // A DBNull column clears the variable's value.
                                                varName = dReader.GetName(i);
                                                varValue = dReader[i] != DBNull.Value ? dReader.GetValue(i).ToString() : null;

                                                // If the model's variable array has not been built
                                                // yet, getVarScemanticName is called to fill it
                                                // before any matching.
                                                if (owner.myDataRepository.Models[j].Variables == null)
                                                {
                                                    owner.myDataRepository.getVarScemanticName(j, "   ");
                                                }

                                                // Linear search by exact, case-sensitive name; the
                                                // first match takes the value, and a column with no
                                                // matching variable is ignored.
                                                for (int k = 0; k < owner.myDataRepository.Models[j].Variables.Length; k++)
                                                {
                                                    if (owner.myDataRepository.Models[j].Variables[k].Name.Equals(varName))
                                                    {
                                                        owner.myDataRepository.Models[j].Variables[k].CurrentValue = varValue;

                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // Released inside the conn != -1 check, so a model whose connection
                            // request failed releases nothing.
                            owner.myDBManager.FreeDBConn(conn);
                        }
                    }
                }

                // add alarms to model class
                foreach (KeyValuePair<string, string> kvp in owner.myDataRepository.ModelsAlarms)
				{// All the active alarms
                    // Every dictionary entry is visited, including entries from earlier passes
                    // that the current query no longer returned, because entries are only ever
                    // replaced and never removed here.
                    tempModelIndex = owner.myDataRepository.getModelIndex(kvp.Key);
					
                    // A new MDEventClient is built on every pass for each non-cancelled alarm,
                    // even if its status has not changed.
                    if (!kvp.Value.Equals("5")) // Not Cancelled
						owner.myDataRepository.Models[tempModelIndex].CurrentEvent = new MDEventClient(owner, kvp.Key, tempModelIndex);
                    else
                        owner.myDataRepository.Models[tempModelIndex].CurrentEvent = null;
				}
            }
			catch (Exception exc)
			{
                owner.myDBManager.FreeDBConn(conn);
                // Only the exception message is logged, together with this class's name, the
                // method name and the current thread's name.
                owner.myLogManager.AddLine2LogFile(exc.Message, GetType().Name, MethodBase.GetCurrentMethod().Name, 4, Thread.CurrentThread.Name);
            }
        }
        /// <summary>
        /// Runs the same pass as get_data_once repeatedly on the calling thread and sleeps 600000
        /// ms between passes; it blocks that thread and returns only when a pass throws.
        /// </summary>
        public void get_data()
		{
            int conn = -1;
            SqlDataReader dReader = null;
			string alarmsQuery = "Select * from ModelsList with(nolock) where ModelStatus > 0 order by Domain asc, modelname asc";
			string temp_modelName, temp_alarm;
            int tempModelIndex = -1;
            string varName = "";
            string varValue = "";
            int i = 0;
            try
			{
                // The only way out of this loop is the catch block, so one exception stops polling
                // until this method is called again.
                while (true)
                {
                    // update models list
                    owner.mySQLManager.UpdateModelsStatus();
                    // update alarms
                    conn = owner.myDBManager.GetFreeDBConn("getModelAlarmsStatus", DBManager.DefaultCatalog);
                    if (conn != -1)
                    {
                        // The same query string is reused on every pass; the reader it fills is
                        // replaced each time GetDataReader assigns one.
                        if (owner.myDBManager.GetDataReader(alarmsQuery, conn, ref dReader))
                        {
                            if (dReader != null)
                            {
                                if (dReader.HasRows)
                                {
                                    while (dReader.Read())
                                    {
                                        temp_modelName = dReader["ModelName"].ToString();
                                        temp_alarm = dReader["ModelAlarmStatus"].ToString();

                                        tempModelIndex = owner.myDataRepository.getModelIndex(temp_modelName);
                                        if (owner.myDataRepository.Models[tempModelIndex].Name != null)
                                        {// in case the model exist in config file
                                            owner.myDataRepository.Models[tempModelIndex].AlarmStatus = temp_alarm;
                                        }
                                        // Update models alarm statues
                                        if (owner.myDataRepository.ModelsAlarms.ContainsKey(temp_modelName))
                                        {
                                            owner.myDataRepository.ModelsAlarms.Remove(temp_modelName);
                                        }
                                        owner.myDataRepository.ModelsAlarms.Add(temp_modelName, temp_alarm);
                                    }
                                }
                            }
                        }
                        // Each connection is handed back before the next one is requested, so a
                        // pass holds at most one connection at a time.
                        owner.myDBManager.FreeDBConn(conn);
                    }

                    // update models data
                    string lastDataQuery = "select top 1 * from ModelData order by TimeStamp desc";
                    for (int j = 0; j < owner.myDataRepository.Models.Length; j++)
                    {
                        if (owner.myDataRepository.Models[j].Name != null)
                        {// if the model is not found in Models list (there isnt config file), null exception is thrown
                            conn = owner.myDBManager.GetFreeDBConn("GETMODELLASTDATA_" + owner.myDataRepository.Models[j].Name, owner.myDataRepository.Models[j].Name);
                            if (conn != -1)
                            {
                                dReader = null;
                                // The reader was reset just above, so a failed call leaves it null
                                // and this model's variables keep their previous values.
                                if (owner.myDBManager.GetDataReader(lastDataQuery, conn, ref dReader))
                                {
                                    if (dReader != null)
                                    {
                                        if (dReader.HasRows)
                                        {
                                            while (dReader.Read())
                                            {
                                                // Add Model Variables Values to the current models variables
                                                for (i = 6; i < dReader.FieldCount; i++)
                                                {
                                                    varName = dReader.GetName(i);
                                                    // A DBNull column sets the matched variable's
                                                    // CurrentValue to null rather than leaving it
                                                    // unchanged.
                                                    varValue = dReader[i] != DBNull.Value ? dReader.GetValue(i).ToString() : null;

                                                    if (owner.myDataRepository.Models[j].Variables == null)
                                                    {
                                                        // Fills the model's variable array when it is still
                                                        // null, so that the name search below has something
                                                        // to search.
                                                        owner.myDataRepository.getVarScemanticName(j, "   ");
                                                    }

                                                    for (int k = 0; k < owner.myDataRepository.Models[j].Variables.Length; k++)
                                                    {
                                                        if (owner.myDataRepository.Models[j].Variables[k].Name.Equals(varName))
                                                        {
                                                            // Each column writes to at most one variable because
                                                            // of the break below; later columns can still update
                                                            // other variables of the same model.
                                                            owner.myDataRepository.Models[j].Variables[k].CurrentValue = varValue;

                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                owner.myDBManager.FreeDBConn(conn);
                            }
                        }
                    }

                    // add alarms to model class
                    foreach (KeyValuePair<string, string> kvp in owner.myDataRepository.ModelsAlarms)
                    {// All the active alarms
                        tempModelIndex = owner.myDataRepository.getModelIndex(kvp.Key);

                        // Status "5" clears CurrentEvent; any other value, including an empty
                        // string, gets a fresh event object.
                        if (!kvp.Value.Equals("5")) // Not Cancelled
                            owner.myDataRepository.Models[tempModelIndex].CurrentEvent = new MDEventClient(owner, kvp.Key, tempModelIndex);
                        else
                            owner.myDataRepository.Models[tempModelIndex].CurrentEvent = null;
                    }

                    // Set on the owner only after a full pass completes, so it turns true after
                    // the first successful pass and stays true until a pass fails.
                    owner.FromRepo = true;
                    // The sleep is inside the try, so the first pass runs at once, and an
                    // interrupt during the wait also lands in the catch and ends polling.
                    Thread.Sleep(600000);//wait 10m
                }
            }
			catch (Exception exc)
			{
                // Cleared because polling has stopped and no further pass will run after this
                // catch.
                owner.FromRepo = false;
                // Releases whichever connection index was obtained last before the failure; it may
                // be -1 if the failure came before any request.
                owner.myDBManager.FreeDBConn(conn);
                owner.myLogManager.AddLine2LogFile(exc.Message, GetType().Name, MethodBase.GetCurrentMethod().Name, 4, Thread.CurrentThread.Name);
            }
        }
	}
}
