using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Reflection;
using System.Threading;

namespace DetectorThinClient
{
    /// <summary>
    /// The models of MindsetDetectorSystem.ModelsList with their variables, rules, alarm statuses
    /// and current events.
    /// </summary>
    public class DataRepository
    {
        private Program owner;

        /// <summary>The models sorted by Domain, then name, and one spare slot (Name null) at the end.</summary>
        public ModelProperties[] Models = new ModelProperties[] { new ModelProperties() };

        /// <summary>Model name -> alarm status text ("5" is cancelled).</summary>
        public ModelsAlarmsTable ModelsAlarms = new ModelsAlarmsTable();

        public DataRepository(Program obj)
        {
            owner = obj;
            loadModels();
        }

        /// <summary>The model's slot, or the spare slot for a name that is not a model.</summary>
        public int getModelIndex(string modelName)
        {
            ModelProperties[] models = Models;
            for (int i = 0; i < models.Length - 1; i++)
                if (models[i].Name != null && models[i].Name.Equals(modelName))
                    return i;
            return models.Length - 1;
        }

        /// <summary>
        /// The semantic name of the model's variable, or "" when it has none. Loads the model's
        /// variables and rules on first need, and the model list itself when it is still empty.
        /// </summary>
        public string getVarScemanticName(int modelIndex, string varName)
        {
            ModelVariable variable = findVariable(modelIndex, varName);
            return variable == null || variable.SemanticName == null ? "" : variable.SemanticName;
        }

        /// <summary>The units of the model's variable, or "" when it has none.</summary>
        public string getvarUnits(int modelIndex, string varName)
        {
            ModelVariable variable = findVariable(modelIndex, varName);
            return variable == null || variable.Units == null ? "" : variable.Units;
        }

        private ModelVariable findVariable(int modelIndex, string varName)
        {
            if (Models[0].Name == null) loadModels();
            ModelProperties model = Models[modelIndex];
            if (model.Name != null && (model.Variables == null || model.Rules == null)) loadSemantics(model);
            if (model.Variables == null) return null;
            foreach (ModelVariable v in model.Variables)
                if (v.Name != null && v.Name.Equals(varName)) return v;
            return null;
        }

        private void loadModels()
        {
            int conn = -1;
            SqlDataReader dr = null;
            List<ModelProperties> models = new List<ModelProperties>();
            try
            {
                conn = owner.myDBManager.GetFreeDBConn("loadModels", DBManager.DefaultCatalog);
                if (conn != -1 && owner.myDBManager.GetDataReader("Select * from ModelsList with(nolock) order by Domain asc, ModelName asc", conn, ref dr))
                {
                    while (dr.Read())
                    {
                        ModelProperties model = new ModelProperties();
                        model.Name = dr["ModelName"].ToString();
                        model.Domain = dr["Domain"].ToString();
                        model.Description = dr["Description"].ToString();
                        model.Status = dr["ModelStatus"] == DBNull.Value ? 0 : Convert.ToInt32(dr["ModelStatus"]);
                        model.AlarmStatus = dr["ModelAlarmStatus"].ToString();
                        model.GIS_Lat = dr["GIS_Lat"] == DBNull.Value ? 0 : Convert.ToDouble(dr["GIS_Lat"]);
                        model.GIS_Lon = dr["GIS_Lon"] == DBNull.Value ? 0 : Convert.ToDouble(dr["GIS_Lon"]);
                        model.StationType = dr["StationType"] == DBNull.Value ? 0 : Convert.ToInt32(dr["StationType"]);
                        if (dr["LastRecordTimeStamp"] != DBNull.Value) model.LastRecordTimeStamp = (DateTime)dr["LastRecordTimeStamp"];
                        models.Add(model);
                    }
                }
                owner.myDBManager.FreeDBConn(conn);
            }
            catch (Exception exc)
            {
                owner.myDBManager.FreeDBConn(conn);
                owner.myLogManager.AddLine2LogFile(exc.Message, GetType().Name, MethodBase.GetCurrentMethod().Name, 4, Thread.CurrentThread.Name);
            }
            models.Add(new ModelProperties());
            ModelProperties[] loaded = models.ToArray();
            for (int i = 0; i < loaded.Length - 1; i++) loadSemantics(loaded[i]);
            Models = loaded;
        }

        /// <summary>Reads the model's ModelVariables and ModelRules from its own catalog.</summary>
        private void loadSemantics(ModelProperties model)
        {
            int conn = -1;
            SqlDataReader dr = null;
            List<ModelVariable> variables = new List<ModelVariable>();
            List<ModelRule> rules = new List<ModelRule>();
            try
            {
                conn = owner.myDBManager.GetFreeDBConn("loadSemantics_" + model.Name, model.Name);
                if (conn != -1 && owner.myDBManager.GetDataReader("Select * from ModelVariables with(nolock)", conn, ref dr))
                {
                    while (dr.Read())
                    {
                        ModelVariable v = new ModelVariable();
                        v.Name = dr["Name"].ToString();
                        v.SemanticName = dr["SemanticName"].ToString();
                        v.Units = dr["Units"].ToString();
                        v.VarRole = dr["VarRole"] == DBNull.Value ? 0 : Convert.ToInt32(dr["VarRole"]);
                        v.UserLow = dr["UserLow"] == DBNull.Value ? 0 : Convert.ToDouble(dr["UserLow"]);
                        v.UserHigh = dr["UserHigh"] == DBNull.Value ? 0 : Convert.ToDouble(dr["UserHigh"]);
                        variables.Add(v);
                    }
                }
                if (conn != -1 && owner.myDBManager.GetDataReader("Select * from ModelRules with(nolock)", conn, ref dr))
                {
                    while (dr.Read())
                    {
                        ModelRule r = new ModelRule();
                        r.Logic = dr["Logic"].ToString();
                        r.Tag = model.Name;
                        rules.Add(r);
                    }
                }
                owner.myDBManager.FreeDBConn(conn);
            }
            catch (Exception exc)
            {
                owner.myDBManager.FreeDBConn(conn);
                owner.myLogManager.AddLine2LogFile(exc.Message, GetType().Name, MethodBase.GetCurrentMethod().Name, 4, Thread.CurrentThread.Name);
            }
            // a model without variables still gets one nameless entry, which nothing lists
            if (variables.Count == 0) variables.Add(new ModelVariable { Name = "" });
            model.Variables = variables.ToArray();
            model.Rules = rules.ToArray();
        }
    }

    /// <summary>
    /// Model name -> alarm status text. The background reader and the main window's refresh write
    /// and walk it at the same time: walking it never throws, and Add sets the status of a name
    /// that the other pass has added meanwhile.
    /// </summary>
    public class ModelsAlarmsTable : ConcurrentDictionary<string, string>
    {
        public void Add(string modelName, string alarmStatus)
        {
            this[modelName] = alarmStatus;
        }

        public bool Remove(string modelName)
        {
            string status;
            return TryRemove(modelName, out status);
        }
    }
}
