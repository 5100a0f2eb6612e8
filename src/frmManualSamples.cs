using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading;
using System.Windows.Forms;

namespace DetectorThinClient
{
    /// <summary>File > Manual Samples: the chosen model's ManualQualitySamples, newest first.</summary>
    public partial class frmManualSamples : Form
    {
        private Program owner;

        public frmManualSamples(Program obj)
        {
            owner = obj;
            InitializeComponent();
            foreach (ModelProperties model in owner.myDataRepository.Models)
                if (model.Name != null) cmbModels.Items.Add(model.Name);
        }

        private void cmbModels_SelectedIndexChanged(object sender, EventArgs e)
        {
            int conn = -1;
            SqlDataReader dr = null;
            string name = cmbModels.Text;
            try
            {
                dgSamples.Rows.Clear();
                dgSamples.Columns.Clear();
                conn = owner.myDBManager.GetFreeDBConn("ManualSamples_" + name, name);
                if (conn != -1 && owner.myDBManager.GetDataReader("SELECT * from ManualQualitySamples with(nolock) order by TimeStamp desc", conn, ref dr))
                {
                    for (int i = 0; i < dr.FieldCount; i++) dgSamples.Columns.Add(dr.GetName(i), dr.GetName(i));
                    while (dr.Read())
                    {
                        object[] row = new object[dr.FieldCount];
                        dr.GetValues(row);
                        dgSamples.Rows.Add(row);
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
