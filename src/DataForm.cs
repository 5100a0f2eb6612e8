/*
 * Shows a model's ModelData rows, newest first, in a read-only grid. ReadTable, which EventsForm
 * also uses, runs one query on the catalog named after the model and hands back the rows as a
 * DataTable.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Threading;
using System.Windows.Forms;

namespace DetectorThinClient
{
    // the model's ModelData records, newest first
    public partial class DataForm : Form
    {
        private Program owner;

        public DataForm(Program obj, int modelIndex, string modelName)
        {
            owner = obj;
            InitializeComponent();
            this.Text = "Data - " + modelName;
            dgData.DataSource = ReadTable(owner, modelName, "Select * from ModelData with(nolock) order by TimeStamp desc");
        }

        // the rows of a query on the catalog; empty (logged) when the query fails
        internal static DataTable ReadTable(Program owner, string catalog, string sql)
        {
            // Stays -1 when GetFreeDBConn throws, so the catch block then passes -1 to FreeDBConn.
            int conn = -1;
            SqlDataReader dr = null;
            DataTable dt = new DataTable();
            try
            {
                conn = owner.myDBManager.GetFreeDBConn("ReadTable_" + catalog, catalog);
                if (owner.myDBManager.GetDataReader(sql, conn, ref dr))
                    dt.Load(dr);
                // When GetDataReader returns false, the table comes back empty and nothing is
                // logged.
                owner.myDBManager.FreeDBConn(conn);
            }
            catch (Exception ex)
            {
                owner.myDBManager.FreeDBConn(conn);
                owner.myLogManager.AddLine2LogFile(ex.Message, "DataForm", System.Reflection.MethodBase.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);
            }
            // After any exception the table is returned as it stands, empty or partly loaded, and
            // the message is logged at level 5.
            return dt;
        }
    }
}
