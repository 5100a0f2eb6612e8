/*
 * Shows the Name and Points columns of the Polygons table in an editable grid and writes the whole
 * grid back to that table on Save. Each handler borrows one connection from owner.myDBManager and
 * frees it on both the success and the exception path. Exceptions are logged at level 5 and never
 * shown; only a save that completes without one reports its outcome in a message box.
 */
using System;
using System.Data.SqlClient;
using System.Threading;
using System.Windows.Forms;

namespace DetectorThinClient.GUI
{
    /// <summary>Polygon Manager: the polygons of EDS_Text.Polygons, editable; Save writes the grid back.</summary>
    public partial class PolygonsManager : Form
    {
        /// <summary>
        /// Supplies the database manager and the logger that both handlers use.
        /// </summary>
        private Program owner;

        public PolygonsManager(Program obj)
        {
            owner = obj;
            InitializeComponent();
        }

        private void PolygonsManager_Load(object sender, EventArgs e)
        {
            // Starts at -1, so a failure inside GetFreeDBConn still passes a defined value to
            // FreeDBConn in the catch.
            int conn = -1;
            SqlDataReader dr = null;
            try
            {
                conn = owner.myDBManager.GetFreeDBConn("getpolygons", "EDS_Text");
                // Rows are read only when a connection was obtained and GetDataReader returned
                // true; otherwise the grid stays empty. Rows are appended to whatever the grid
                // already holds.
                if (conn != -1 && owner.myDBManager.GetDataReader("select Name,Points from Polygons", conn, ref dr))
                {
                    while (dr.Read())
                        dgPolygons.Rows.Add(dr["Name"].ToString(), dr["Points"].ToString());
                }
                owner.myDBManager.FreeDBConn(conn);
            }
            catch (Exception ex)
            {
                owner.myDBManager.FreeDBConn(conn);
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            int conn = -1;
            int rows = 0;
            try
            {
                conn = owner.myDBManager.GetFreeDBConn("savepolygons", "EDS_Text");
                // Save replaces the table: it deletes every row first, then inserts one row per
                // grid row. Once any command returns false, ok stays false and the loop skips the
                // remaining rows.
                bool ok = conn != -1 && owner.myDBManager.ExeCmd("delete from Polygons", conn, ref rows);
                // IsNewRow skips the grid's blank entry row; null cells are sent as "" through the
                // parameters.
                foreach (DataGridViewRow row in dgPolygons.Rows)
                    if (ok && !row.IsNewRow)
                        ok = owner.myDBManager.ExeCmd("insert into Polygons(Name,Points) values (@name,@points)", conn, ref rows,
                            new SqlParameter("@name", (row.Cells[0].Value ?? "").ToString()), new SqlParameter("@points", (row.Cells[1].Value ?? "").ToString()));
                owner.myDBManager.FreeDBConn(conn);
                MessageBox.Show(ok ? "Polygons saved" : "Polygons were not saved");
            }
            catch (Exception ex)
            {
                owner.myDBManager.FreeDBConn(conn);
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);
            }
        }
    }
}
