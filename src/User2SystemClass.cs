/*
 * Builds a 19-by-19 count matrix across a list of model databases and returns it as a DataTable
 * with summary totals. Models are queued with AddModel. GetData then resets the grids and sums,
 * calls getModelData once per queued model index, and copies scores into rows while adding up the
 * sums. getOpenConnection and getDataReader share the con, com, sqlcmd and dr fields, so a
 * connection must be opened and sqlcmd set before a command runs. Exceptions are logged through
 * the owner's log manager and swallowed.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DetectorThinClient
{
    public partial class User2SystemClass
    {
        private Program owner;

        public System.DateTime FromDate;

        public System.DateTime ToDate;

        private bool isMismatch;

        private string connStr;

        private SqlDataReader dr;

        private SqlConnection con;

        private SqlCommand com;

        private string sqlcmd;

        private string[] modelsList = new string[1];

        private bool isUserOnly;

        public System.Data.DataTable Results = null;

        public User2SystemClass(Program obj, bool _isUserOnly, bool _isMismatch)
        {
            owner = obj;
            isUserOnly = _isUserOnly;
            isMismatch = _isMismatch;
        }

        // add the model to the list
        public void AddModel(string modelName)
        {
            try
            {
                // The list starts with one null slot, so the first model fills slot 0 and each
                // later model grows the array by one; for example, adding "A" then "B" gives a
                // length of 2.
                if (modelsList[0] != null)
                {
                    Array.Resize(ref modelsList, modelsList.Length + 1);
                    modelsList[modelsList.Length - 1] = modelName;
                }
                else
                {
                    modelsList[0] = modelName;
                }
            }
            catch (Exception error)
            {
                // Errors are logged at level 4 with the class and method names, and the model is
                // then left out.
                owner.myLogManager.AddLine2LogFile(error.Message, this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, 4, "");
            }
        }

        public string[,] drilldowngrid;

        /// <summary>
        /// Indexed [row, column] over classes 0 to 18; GetData treats class 0 as not classified.
        /// </summary>
        int[,] scores = new int[19, 19];

        public int diagonalsum = 0;

        public int totalsum = 0;
        public int notclassifiedsum = 0;

        // get the recordset for the user's/system's counting
        public System.Data.DataTable GetData()
        {

            // Twenty cells hold the row label plus 19 counts.
            string[] row = new string[20];
            string strError = "";

            try
            {
                // Both grids are recreated and the sums reset on each call so counts from an
                // earlier run are not carried into this one.
                drilldowngrid = new string[19, 19];
                scores = new int[19, 19];
                diagonalsum = totalsum = notclassifiedsum = 0;

                Results = new DataTable();

                // The first column holds the row's class index, and the columns named "0" to "18"
                // hold the counts.
                Results.Columns.Add("U/S");
                for (int i = 0; i < 19; i++)
                    Results.Columns.Add("" + i);

                // for each model ...
                for (int m = 0; m < modelsList.Length; m++)
                {
                    getModelData(m, ref strError);
                }

                for (int i = 0; i < 19; i++)
                {
                    row = new string[20];
                    row[0] = "" + i;
                    for (int j = 0; j < 19; j++)
                    {
                        row[j + 1] = scores[i, j] + "";

                        // Every cell in row 0 or column 0 counts once as not classified, including
                        // [0,0].
                        if (i == 0 || j == 0) notclassifiedsum += scores[i, j];

                        // For classes 1 to 18, totalsum counts every cell and diagonalsum counts
                        // the cells where the row equals the column; for example, scores[3,3]=5
                        // and scores[3,4]=2 give totalsum 7 and diagonalsum 5.
                        if (i != 0 && j != 0)
                        {
                            totalsum += scores[i, j];
                            if (i == j)
                            {
                                diagonalsum += scores[i, j];
                            }
                        }
                    }
                    Results.Rows.Add(row);

                }

                // return
                return Results;
            }
            catch (Exception error)
            {
                owner.myLogManager.AddLine2LogFile(error.Message, this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, 4, "");
                // On an exception, null is returned, though Results may already hold a partly
                // built table.
                return null;
            }
        }

        // build the connection using a copy of the one in the DBManager of the main, but with a different database
        private void getOpenConnection(string modelName)
        {
            try
            {
                // Server, user and password come from the owner's DBManager, the catalog is the
                // model name, and the timeout is 60 seconds.
                connStr = "Server = " + owner.myDBManager.ServerName.Trim();
                connStr = connStr + "; Initial Catalog =" + modelName.Trim();
                connStr = connStr + ";UID=" + owner.myDBManager.UserName + ";" +
                    "Password=" + owner.myDBManager.Password + ";" +
                    "Connection Timeout=60";

                con = new SqlConnection(connStr);
                con.Open();
            }
            catch (Exception error)
            {
                // A failure is only logged, so con may be unopened or may still be the earlier
                // connection.
                owner.myLogManager.AddLine2LogFile(error.Message, this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, 4, "");
            }
        }

        // execute the command
        private void getDataReader()
        {
            try
            {
                // execute command ...
                com = new SqlCommand(sqlcmd, con);
                // If the command throws, dr keeps its previous value.
                dr = com.ExecuteReader();
            }
            catch (Exception error)
            {
                owner.myLogManager.AddLine2LogFile(error.Message, this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, 4, "");
            }
        }
    }
}
