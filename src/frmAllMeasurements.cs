/*
 * Fills a read-only grid with the latest measurements of every named model. For each model it
 * takes that model's connection, reads its newest ModelData row and adds one grid row per data
 * column, with the repository's semantic name and units looked up by model index and column name.
 * An error on one model is logged, and the loop goes on to the next model. The grid is filled
 * once, from the constructor.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading;
using System.Windows.Forms;

namespace DetectorThinClient
{
    /// <summary>
    /// File > Measurements: every model's variables with the values of its newest ModelData row
    /// and their units.
    /// </summary>
    public partial class frmAllMeasurements : Form
    {
        private Program owner;

        public frmAllMeasurements(Program obj)
        {
            owner = obj;
            InitializeComponent();
            fillMeasurements();
        }

        private void fillMeasurements()
        {
            int conn = -1;
            SqlDataReader dr = null;
            // Top 1 with descending TimeStamp makes the read loop run at most once per model.
            string s = "SELECT top 1 * from ModelData with(nolock) order by TimeStamp desc";
            for (int m = 0; m < owner.myDataRepository.Models.Length; m++)
            {
                string name = owner.myDataRepository.Models[m].Name;
                // Models without a name are skipped and get no connection.
                if (name == null) continue;
                try
                {
                    conn = owner.myDBManager.GetFreeDBConn("AllMeasurements_" + name, name);
                    if (conn != -1 && owner.myDBManager.GetDataReader(s, conn, ref dr))
                    {
                        while (dr.Read())
                        {
                            // Columns 0 to 5 are not listed; every column from index 6 on is shown
                            // as a variable.
                            for (int i = 6; i < dr.FieldCount; i++)
                            {
                                string var = dr.GetName(i);
                                // A NULL value shows as an empty cell; otherwise it is shown with
                                // two decimals, so 3.14159 becomes "3.14".
                                dgMeasurements.Rows.Add(name, var, owner.myDataRepository.getVarScemanticName(m, var),
                                    dr[i] == DBNull.Value ? "" : String.Format("{0:0.00}", Convert.ToDouble(dr[i])),
                                    owner.myDataRepository.getvarUnits(m, var), ((DateTime)dr["TimeStamp"]).ToString("yyyy/MM/dd HH:mm:ss"));
                            }
                        }
                    }
                    owner.myDBManager.FreeDBConn(conn);
                }
                catch (Exception ex)
                {
                    owner.myDBManager.FreeDBConn(conn);
                    owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);
                }
            }
        }
    }
}
