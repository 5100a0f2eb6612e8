/*
 * Lists every row of the SpatialModels catalog's SpatialModel table in a grid when the window is
 * built, and on the button click passes the selected rows to the main map. Both halves depend on
 * the grid's column positions: the loader adds origin, target and delay in that order, and the
 * click handler reads cells 0, 1 and 2. A failure in either half is written to the log and leaves
 * the window open.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading;
using System.Windows.Forms;

namespace DetectorThinClient.GUI
{
    /// <summary>
    /// File > Spatial Model: the rows of SpatialModels.SpatialModel (origin station, target station,
    /// delay). "Show on map" draws the chosen rows on the main map as arrows with their delays.
    /// </summary>
    public partial class frmSpatialModelView : Form
    {
        private Program owner;

        public frmSpatialModelView(Program obj)
        {
            owner = obj;
            InitializeComponent();
            // Runs after InitializeComponent because it adds rows to the grid that the designer
            // code creates.
            fillSpatialModel();
        }

        private void fillSpatialModel()
        {
            int conn = -1;
            SqlDataReader dr = null;
            try
            {
                conn = owner.myDBManager.GetFreeDBConn("SpatialModelView", "SpatialModels");
                // A value of -1 means no connection was free; in that case, or when the query
                // fails, the grid stays empty.
                if (conn != -1 && owner.myDBManager.GetDataReader("SELECT OriginStation, TargetStation, DelayTime from SpatialModel with(nolock)", conn, ref dr))
                {
                    while (dr.Read())
                        dgSpatialModel.Rows.Add(dr["OriginStation"].ToString(), dr["TargetStation"].ToString(), dr["DelayTime"].ToString());
                }
                owner.myDBManager.FreeDBConn(conn);
            }
            catch (Exception ex)
            {
                owner.myDBManager.FreeDBConn(conn);
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);
            }
        }

        /// <summary>Joins the chosen rows, comma-separated, into the map's spatial fields and redraws the map.</summary>
        private void btnShowOnMap_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> origins = new List<string>();
                List<string> targets = new List<string>();
                List<string> delays = new List<string>();
                // The three lists grow together, so their i-th entries form one arrow: selecting
                // (S1, S2, 5) and (S3, S4, 10) gives "S1,S3", "S2,S4" and "5,10".
                foreach (DataGridViewRow row in dgSpatialModel.Rows)
                {
                    if (!row.Selected) continue;
                    origins.Add(row.Cells[0].Value.ToString());
                    targets.Add(row.Cells[1].Value.ToString());
                    delays.Add(row.Cells[2].Value.ToString());
                }
                // With nothing selected, each field becomes an empty string.
                owner.fMap.origin_station = string.Join(",", origins);
                owner.fMap.target_station = string.Join(",", targets);
                owner.fMap.Delay_Time = string.Join(",", delays);
                owner.fMap.ShowMap();
            }
            catch (Exception ex)
            {
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);
            }
        }
    }
}
