/*
 * Loads the AlarmTypeKey and P1 columns of one model's ModelAlertPolicy into a DataTable bound to
 * the grid, and on Save writes each modified row back with a parameterized UPDATE over one pooled
 * connection. The constructor fills the table and the click handler only reads its row states, so
 * nothing is saved unless a row is marked Modified. Each row saved is accepted at once, so a
 * failure stops the loop and leaves that row and the ones after it Modified for the next Save.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Threading;
using System.Windows.Forms;

namespace DetectorThinClient
{
    // the model's ModelAlertPolicy; Save writes the changed P1 values
    public partial class frmAlertPolicyManagerEditor : Form
    {
        private Program owner;
        private string modelname;
        private DataTable policy;

        public frmAlertPolicyManagerEditor(Program obj, string modelName, int modelIndex)
        {
            owner = obj;
            modelname = modelName;
            InitializeComponent();
            this.Text = "Detectors - " + modelName;
            policy = DataForm.ReadTable(owner, modelname, "Select AlarmTypeKey, P1 from ModelAlertPolicy with(nolock) order by AlarmTypeKey");
            // only P1 is edited
            if (policy.Columns.Count > 0) policy.Columns["AlarmTypeKey"].ReadOnly = true;
            dgPolicy.DataSource = policy;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            int conn = -1;
            int rows = 0;
            try
            {
                // the edited row is committed to the table only when its edit ends
                dgPolicy.EndEdit();
                // Commits the binding's current row too, so a value typed into the last row counts
                // as Modified.
                this.BindingContext[policy].EndCurrentEdit();
                conn = owner.myDBManager.GetFreeDBConn("SaveAlertPolicy_" + modelname, modelname);
                foreach (DataRow r in policy.Rows)
                    if (r.RowState == DataRowState.Modified)
                    {
                        // The row's AlarmTypeKey picks the database row, and its P1 value is sent
                        // as is.
                        if (!owner.myDBManager.ExeCmd("UPDATE ModelAlertPolicy SET P1 = @p1 WHERE AlarmTypeKey = @key", conn, ref rows,
                            new SqlParameter("@p1", r["P1"]), new SqlParameter("@key", r["AlarmTypeKey"])))
                        {
                            owner.myDBManager.FreeDBConn(conn);
                            MessageBox.Show("Saving failed");
                            return;
                        }
                        // Marks the row Unchanged, so pressing Save again after a failure resends
                        // only rows not yet written.
                        r.AcceptChanges();
                    }
                owner.myDBManager.FreeDBConn(conn);
                MessageBox.Show("Saved");
            }
            catch (Exception ex)
            {
                // The exception is logged and the user sees no message box.
                owner.myDBManager.FreeDBConn(conn);
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);
            }
        }
    }
}
